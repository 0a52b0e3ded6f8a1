/*
 * Set helpers. AddRange adds items in place, and duplicates are skipped by the set. WithItems
 * returns a new set holding both, leaving c unchanged.
 */
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public static class CollectionExtensions2
    {
        public static void AddRange<T>(this HashSet<T> c, IEnumerable<T> items)
        {
            foreach (var item in items)
                c.Add(item);
        }

        public static HashSet<T> WithItems<T>(this HashSet<T> c, IEnumerable<T> items)
        {
            // The copy is built from c's elements through the IEnumerable constructor.
            var result = new HashSet<T>(c);
            result.AddRange(items);
            return result;
        }
    }
}
