/*
 * Converts DateTime values between UTC and the system's local zone with NodaTime, using the zone
 * held in NodaDefaultTimeZoneCache. ToLocalTimeFast treats every non-Local value, including
 * Unspecified, as UTC. ToUniversalTimeFast treats every non-Utc value as local wall-clock time.
 * The comparison helpers convert both sides to UTC first, so a Local and a Utc value are compared
 * as instants.
 */
using System;
using NodaTime;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public static class DateTimeKindExtensions
    {
        public static DateTime ToLocalTimeFast(this DateTime c)
        {
            var dateTime = c;
            // An Unspecified value is read as UTC here, while ToUniversalTimeFast reads the same
            // value as local.
            return dateTime.Kind == DateTimeKind.Local ? dateTime : NodaDefaultTimeZoneCache.GetValueWithCachedTimeZone(DateTimeToZone);

            DateTime DateTimeToZone(DateTimeZone m)
                => DateTime.SpecifyKind(
                    dateTime == DateTime.MinValue
                        ? dateTime
                        : Instant
                            .FromDateTimeUtc(
                                DateTime.SpecifyKind(dateTime, DateTimeKind.Utc)
                            )
                            .InZone(m)
                            .ToDateTimeUnspecified(), DateTimeKind.Local);
        }

        public static DateTime ToUniversalTimeFast(this DateTime c)
        {
            var dateTime = c;
            if (dateTime.Kind == DateTimeKind.Utc)
                return dateTime;

            // default(DateTime) equals MinValue. It is relabelled as Utc without being shifted,
            // which mirrors the MinValue case in ToLocalTimeFast.
            if (dateTime == default(DateTime))
                return DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
            var dateTimeUnspecified = LocalDateTime.FromDateTime(dateTime);

            return NodaDefaultTimeZoneCache.GetValueWithCachedTimeZone(DateTimeToUtc);

            // AtLeniently moves a time inside a skipped hour forward by the gap, so 02:30 in a
            // zone that jumps from 02:00 to 03:00 becomes 03:30. For an ambiguous fall-back time
            // it takes the earlier of the two instants.
            DateTime DateTimeToUtc(DateTimeZone m) => m.AtLeniently(dateTimeUnspecified).ToDateTimeUtc();
        }

        public static DateTime JustDate(this DateTime c) => c.Date;

        public static DateTime JustLocalDate(this DateTime c) => c.ToLocalTimeFast().Date;

        /// <summary>
        /// Keeps Kind and also drops milliseconds, so 10:15:42.500 becomes 10:15:00.000.
        /// </summary>
        public static DateTime NoSeconds(this DateTime c) => new DateTime(c.Year, c.Month, c.Day, c.Hour, c.Minute, 0, c.Kind);

        /// <summary>
        /// Seconds since 1970-01-01 UTC; a local value is converted to UTC first.
        /// </summary>
        public static double ToUnixTimestamp(this DateTime c) => (c.ToUniversalTimeFast() - DateTimeHelper.UnixEpoch).TotalSeconds;

        /// <summary>
        /// The same instant, whatever Kind each value carries.
        /// </summary>
        public static bool IsSameTime(this DateTime c, DateTime other) => c.ToUniversalTimeFast() == other.ToUniversalTimeFast();

        /// <summary>
        /// Two nulls count as the same time. One null and one value never do.
        /// </summary>
        public static bool IsSameTime(this DateTime? c, DateTime? other) => c.HasValue == other.HasValue && (!c.HasValue || c.Value.IsSameTime(other.Value));

        public static bool IsAfter(this DateTime c, DateTime other) => c.ToUniversalTimeFast() > other.ToUniversalTimeFast();

        public static bool IsAfterOrEqual(this DateTime c, DateTime other) => c.ToUniversalTimeFast() >= other.ToUniversalTimeFast();

        public static bool IsBefore(this DateTime c, DateTime other) => c.ToUniversalTimeFast() < other.ToUniversalTimeFast();

        public static bool IsBeforeOrEqual(this DateTime c, DateTime other) => c.ToUniversalTimeFast() <= other.ToUniversalTimeFast();
    }

    public static class DateTimeHelper
    {
        public static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The result has Kind Utc, so 86400 gives 1970-01-02 00:00 UTC.
        /// </summary>
        public static DateTime DateFromUnixTimestamp(double secondsSince1970) => UnixEpoch.AddSeconds(secondsSince1970);
    }
}
