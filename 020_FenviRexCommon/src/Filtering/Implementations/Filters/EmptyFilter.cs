/*
 * Implements IFilter with a Passes that returns true for any item, null included.
 */
using FenviRex.Common.Filtering.Interfaces;

namespace FenviRex.Common.Filtering.Implementations.Filters
{
    /// <summary>Lets every item pass.</summary>
    public class EmptyFilter<T> : IFilter<T>
    {
        public bool Passes(T item) => true;
    }
}
