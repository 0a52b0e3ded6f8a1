using System;
using NodaTime;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public static class NodaDefaultTimeZoneCache
    {
        /// <summary>
        /// The zone is re-read from the system default at most every 30 seconds, so a user's zone
        /// change is picked up with some delay.
        /// </summary>
        static readonly ExpiringValue<DateTimeZone> TimeZone = new ExpiringValue<DateTimeZone>(
            TimeSpan.FromSeconds(30),
            () => DateTimeZoneProviders.Tzdb.GetSystemDefault()
        );

        public static void ExecuteWithZone(Action<DateTimeZone> action) => action(TimeZone.Value);

        public static T GetValueWithCachedTimeZone<T>(Func<DateTimeZone, T> func) => func(TimeZone.Value);
    }
}
