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

            // Returns how far timeZoneId's offset at that instant lies from the default zone's, as
            // a TimeSpan, so an entry kept in the default zone is not shifted; each zone is
            // resolved once and cached. An id unknown to the tz database throws.
            return NodaDefaultTimeZoneCache.GetValueWithCachedTimeZone
                (defaultTz => (instant.InZone(_cache.GetOrAdd(timeZoneId, id => DateTimeZoneProviders.Tzdb[id])).Offset - instant.InZone(defaultTz).Offset).ToTimeSpan());
        }
    }
}
