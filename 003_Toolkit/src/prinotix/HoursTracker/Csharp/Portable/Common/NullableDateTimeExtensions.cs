/*
 * A null value maps to 0, which is the same result as the epoch itself, so a caller cannot tell
 * the two apart.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public static class NullableDateTimeExtensions
    {
        public static double ToUnixTimestamp(this DateTime? c)
        {
            if (!c.HasValue)
            {
                return 0d;
            }

            return c.Value.ToUnixTimestamp();
        }
    }
}
