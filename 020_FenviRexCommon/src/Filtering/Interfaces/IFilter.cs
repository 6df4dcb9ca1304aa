/*
 * Declares one predicate, Passes, that decides whether an item is kept; EmptyFilter keeps all.
 */
namespace FenviRex.Common.Filtering.Interfaces
{
    public interface IFilter<T>
    {
        bool Passes(T item);
    }
}
