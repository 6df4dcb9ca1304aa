/*
 * Declares a generic test of whether an item matches criteria of its own type.
 */
namespace FenviRex.Revit.SmartBrowserDock.Common.Searching
{
    public interface ISearchFilter<T>
    {
        bool Belongs(T item, T criteria);
    }
}
