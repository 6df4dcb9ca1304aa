using System.Threading.Tasks;

namespace FenviRex.Common.ValueProviders.Interfaces
{
    public interface IValueProvider<TIn, TOut>
    {
        TOut Provide(TIn input);
    }

    public interface IProvider<T>
    {
        T Provide();
    }

    public interface IProviderAsync<T>
    {
        Task<T> ProvideAsync();
    }
}
