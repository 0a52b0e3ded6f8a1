using System;
using System.Collections.Concurrent;
using prinotix.HoursTracker.Csharp.Portable.Common;
using NodaTime;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    /// <summary>
    /// Time-zone helper backed by NodaTime; zone lookups go through NodaDefaultTimeZoneCache.
    /// </summary>
    public class NodaTimeTimeZoneHelper : ITimeZoneHelper
    {
        private readonly ConcurrentDictionary<string, DateTimeZone> _cache = new ConcurrentDictionary<string, DateTimeZone>();

        public string GetIdForSystemDefaultDateTimeZone()
        {
            return NodaDefaultTimeZoneCache.GetValueWithCachedTimeZone(tz => tz.Id);
        }

        public TimeSpan GetTimeIntervalToAdjustDateForTimeZone(double unixTime, string timeZoneId)
        {
            // Fractions of a millisecond are truncated. For example, 1.0005 s becomes 1000 ms.
            long unixMilliseconds = (long) (unixTime*1000);
            var instant = Instant.FromUnixTimeMilliseconds(unixMilliseconds);

            // Returns the offset for timeZoneId resolved through the cached default zone, as a
            // TimeSpan.
            return NodaDefaultTimeZoneCache.GetValueWithCachedTimeZone
                (defaultTz => defaultTz.GetOffsetsWithCaching(timeZoneId).Offset.ToTimeSpan());
        }
    }
}
