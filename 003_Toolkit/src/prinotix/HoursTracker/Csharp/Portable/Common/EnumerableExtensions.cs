/*
 * Lets callers enumerate a possibly null sequence without a null check, by substituting an empty
 * one.
 */
using System.Collections.Generic;
using System.Linq;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<T> NullToEmpty<T>(this IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }
    }
}
