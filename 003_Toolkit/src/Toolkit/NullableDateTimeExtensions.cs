using System;

namespace Toolkit
{
    public static class NullableDateTimeExtensions
    {
        /// <summary>
        /// A missing value yields 0, which is the same as the epoch itself.
        /// </summary>
        public static double ToUnixSeconds(this DateTime? c)
        {
            if (!c.HasValue)
            {
                return 0d;
            }

            return DateTimeExtensions.ToUnixTimeSeconds(c.Value);
        }
    }
}
