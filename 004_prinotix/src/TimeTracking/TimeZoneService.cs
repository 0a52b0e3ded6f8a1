/*
 * Resolves UTC offsets for IANA zone ids through NodaTime's tzdb provider. Each resolved zone is
 * cached in a concurrent dictionary that all calls on the instance share. Both methods route their
 * work through DateTimeZoneAccessor.GetDateTimeFieldValue.
 */
using System;
using System.Collections.Concurrent;
using NodaTime;

namespace TimeTracking
{
    public sealed class TimeZoneService : ITimeZoneService
    {
        readonly ConcurrentDictionary<string, DateTimeZone> _DateTimeZones = new ConcurrentDictionary<string, DateTimeZone>();

        public TimeZoneService()
        {
        }

        public string GetZoneId()
        {
            return DateTimeZoneAccessor.GetDateTimeFieldValue(x => x.Id);
        }

        public TimeSpan GetOffset(double secondsSinceEpoch, string timeZone)
        {
            // The cast truncates toward zero, so 1.9999 seconds becomes 1999 ms.
            var milliseconds = (long)(secondsSinceEpoch * 1000.0);
            var instant = Instant.FromUnixTimeMilliseconds(milliseconds);

            return DateTimeZoneAccessor.GetDateTimeFieldValue(x =>
            {
                DateTimeZone dateTimeZone;
                // Lookup and insert are separate steps. When two threads miss together, TryAdd
                // keeps the first zone stored, and an unknown id makes the Tzdb indexer throw.
                if (_DateTimeZones.ContainsKey(timeZone))
                    dateTimeZone = _DateTimeZones[timeZone];
                else
                {
                    dateTimeZone = DateTimeZoneProviders.Tzdb[timeZone];
                    _DateTimeZones.TryAdd(timeZone, dateTimeZone);
                }

                return instant.InZone(dateTimeZone).Offset.ToTimeSpan();
            });
        }
    }
}
