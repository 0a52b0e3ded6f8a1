using System;
using NodaTime;

namespace Toolkit
{
    public static class DateTimeKindExtensions
    {
        public static DateTime ToUtc(this DateTime c)
        {
            var dateTime = c;
            // A value already marked Local is returned unchanged. Any other value is read as a UTC
            // instant, shifted into the device zone, and then marked Local.
            return dateTime.Kind == DateTimeKind.Local ? dateTime : ZoneProvider.Evaluate(DateTimeToZone);

            DateTime DateTimeToZone(DateTimeZone m)
                => DateTime.SpecifyKind(
                    dateTime == DateTime.MinValue
                        ? dateTime
                        : Instant
                            .FromDateTimeUtc(
                                dateTime
                            )
                            .InZone(m)
                            .ToDateTimeUnspecified(), DateTimeKind.Local);
        }

        public static DateTime ToLocal(this DateTime c)
        {
            var dateTime = c;
            if (dateTime.Kind == DateTimeKind.Utc)
                return dateTime;

            // default(DateTime) is not converted. It is only re-marked Utc, so an unset value
            // stays recognisable after conversion.
            if (dateTime == default(DateTime))
                return DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
            var dateTimeUnspecified = LocalDateTime.FromDateTime(dateTime);

            return ZoneProvider.Evaluate(DateTimeToUtc);

            // AtLeniently resolves daylight-saving edge cases without throwing. A wall time that
            // falls in a spring-forward gap is moved forward. A time that occurs twice in the
            // autumn overlap takes the earlier mapping.
            DateTime DateTimeToUtc(DateTimeZone m) => m.AtLeniently(dateTimeUnspecified).ToDateTimeUtc();
        }
    }
}
