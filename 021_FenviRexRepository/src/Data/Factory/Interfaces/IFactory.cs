/*
 * Declares two factory contracts, one without input; XmlFullReaderFactory implements the second,
 * taking a path.
 */
namespace FenviRex.Repository.Data.Factory.Interfaces
{
    public interface IFactory<T>
    {
        T Construct();
    }

    public interface IFactory<TResult, TArg>
    {
        TResult Construct(TArg arg);
    }
}
