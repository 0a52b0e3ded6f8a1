using System;
using NodaTime;

namespace Toolkit
{
    public static class ZoneProvider
    {
        /// <summary>
        /// The zone is re-read from the Android default at most every 30 seconds, so a user's zone
        /// change is picked up with some delay. GetZoneOrNull yields null for an ID that Tzdb does
        /// not know, and callers then receive null.
        /// </summary>
        static readonly ExpiringValue<DateTimeZone> TimeZone = new ExpiringValue<DateTimeZone>(
            TimeSpan.FromSeconds(30),
            () => DateTimeZoneProviders.Tzdb.GetZoneOrNull(Java.Util.TimeZone.Default.ID)
        );

        public static void ExecuteWithZone(Action<DateTimeZone> action) => action(TimeZone.Value);

        public static T Evaluate<T>(Func<DateTimeZone, T> func) => func(TimeZone.Value);
    }
}
