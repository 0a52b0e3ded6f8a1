using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Converts to local time first, then formats with the shared time string formatter.
        /// </summary>
        public static string ToLocalShortTimeString(this DateTime date)
        {
            var localTime = date.ToLocalTimeFast();
            return HoursTrackerBootstrap.SharedInstance.TimeStringFormatter.GetShortTimeString(localTime);
        }

        /// <summary>
        /// The later of the two instants; a missing value yields the other.
        /// </summary>
        public static DateTime? LaterDate(this DateTime? date, DateTime? other)
        {
            if (!date.HasValue) return other;
            if (!other.HasValue) return date;
            return other.Value.IsAfter(date.Value) ? other : date;
        }

        /// <summary>
        /// The earlier of the two instants; a missing value yields the other.
        /// </summary>
        public static DateTime? EarlierDate(this DateTime? date, DateTime? other)
        {
            if (!date.HasValue) return other;
            if (!other.HasValue) return date;
            return other.Value.IsBefore(date.Value) ? other : date;
        }
    }
}
