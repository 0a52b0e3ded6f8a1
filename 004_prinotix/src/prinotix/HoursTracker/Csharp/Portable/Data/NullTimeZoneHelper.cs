/*
 * ITimeZoneHelper that does no zone conversion: it reports a null default zone id and a zero
 * adjustment, so TimeZoneDateTimeAdjuster leaves timestamps unshifted.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class NullTimeZoneHelper : ITimeZoneHelper
    {
        public string GetIdForSystemDefaultDateTimeZone()
        {
            return null;
        }

        public DateTime GetLocalDateTimeFromUnixTime(double unixTime)
        {
            var universalTime = DateTimeHelper.DateFromUnixTimestamp(unixTime);
            return universalTime.ToLocalTimeFast();
        }

        public TimeSpan GetTimeIntervalToAdjustDateForTimeZone(double unixTime, string timeZoneId)
        {
            return TimeSpan.Zero;
        }
    }
}
