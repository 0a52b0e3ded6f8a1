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
    }
}
