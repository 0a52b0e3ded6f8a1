/*
 * Shifts a stored start and end pair by an offset from an ITimeZoneHelper, then turns both into
 * DateTime values. The helper is asked once, at the start instant, and the same number of seconds
 * comes off both ends. Any exception from the helper becomes a zero shift.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class TimeZoneDateTimeAdjuster
    {
        private readonly ITimeZoneHelper _timeZoneHelper;

        public TimeZoneDateTimeAdjuster(ITimeZoneHelper timeZoneHelper)
        {
            _timeZoneHelper = timeZoneHelper;
        }

        /// <summary>
        /// Example: if the helper returns 2 hours, 7200 seconds come off both values, so 10000 and
        /// 13600 become 2800 and 6400. The 3600 span is kept even if the zone's offset changes
        /// between start and end.
        /// </summary>
        public void AdjustStartEndForEntryTimeZone(string timeZoneName, double dateTimeStartedSince1970, double dateTimeEndedSince1970,
            out DateTime startDate, out DateTime endDate)
        {
            if (timeZoneName != null)
            {
                var secondsToSubtract = GetTimeIntervalLessThanGmtForTimeZone(dateTimeStartedSince1970, timeZoneName).TotalSeconds;
                dateTimeStartedSince1970 = dateTimeStartedSince1970 - secondsToSubtract;
                dateTimeEndedSince1970 = dateTimeEndedSince1970 - secondsToSubtract;
            }
            startDate = DateTimeHelper.DateFromUnixTimestamp(dateTimeStartedSince1970);
            endDate = DateTimeHelper.DateFromUnixTimestamp(dateTimeEndedSince1970);
        }

        private TimeSpan GetTimeIntervalLessThanGmtForTimeZone(double unixTime, string timeZone)
        {
            try
            {
                return _timeZoneHelper.GetTimeIntervalToAdjustDateForTimeZone(unixTime, timeZone);
            }
            catch (Exception)
            {
                // Any failure, such as an unknown zone id, gives no shift instead of an error.
                return TimeSpan.Zero;
            }
        }
    }
}
