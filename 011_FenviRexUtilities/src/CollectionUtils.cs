/*
 * Extension method that treats a null list and a list with no items alike.
 */
using System.Collections;

namespace FenviRex.Utilities
{
    public static class CollectionUtils
    {
        public static bool IsNullOrEmptyIList(this IList list) => list == null || list.Count == 0;
    }
}
