/*
 * Extension methods used by the screens. Dates go into preferences, bundles and intents as
 * round-trip UTC strings and come back through one shared parser. Nullable ints are written only
 * when they hold a value. Coordinates are stored as latitude-longitude double pairs. Display
 * formats use the current culture. Range checks and JavaScript millisecond conversions build on
 * the app's DateTime helpers.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Payload
{
    public static class BooleanExtensions
    {
        public static ViewStates ToVisibleOrGone(this bool visible)
        {
            return visible ? ViewStates.Visible : ViewStates.Gone;
        }
    }

    /// <summary>
    /// Dates travel through preferences, bundles and intents as round-trip strings of their UTC
    /// time; a missing or unreadable value reads as null.
    /// </summary>
    public static class DateTimeStorageExtensions
    {
        private static string ToStored(DateTime? value)
        {
            // The "o" format keeps full precision and a trailing Z. For example, local 14:30 at
            // UTC+2 is stored as 12:30 with a Z. A null value gives a null string.
            return value?.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture);
        }

        private static DateTime? FromStored(string value)
        {
            DateTime parsed;
            // RoundtripKind reads the Z as UTC, so ToUniversalTime does not shift the time a
            // second time. A string with no offset parses as Unspecified, and ToUniversalTime then
            // treats it as local time. A null or unreadable string makes TryParse fail and gives
            // null.
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out parsed)
                ? parsed.ToUniversalTime()
                : (DateTime?)null;
        }

        public static DateTime? GetDateTime(this ISharedPreferences preferences, string key)
        {
            return FromStored(preferences.GetString(key, null));
        }

        public static ISharedPreferencesEditor PutDateTime(this ISharedPreferencesEditor editor, string key, DateTime? value)
        {
            // A null value removes the key instead of storing an empty string, so GetDateTime
            // falls back to its null default and returns null.
            return value.HasValue ? editor.PutString(key, ToStored(value)) : editor.Remove(key);
        }

        public static DateTime? GetDateTime(this Bundle bundle, string key)
        {
            return FromStored(bundle.GetString(key));
        }

        public static void PutDateTime(this Bundle bundle, string key, DateTime? value)
        {
            // A null value stores a null string, which reads back as null.
            bundle.PutString(key, ToStored(value));
        }

        public static DateTime? GetDateTimeExtra(this Intent intent, string name)
        {
            return FromStored(intent.GetStringExtra(name));
        }

        public static Intent PutExtra(this Intent intent, string name, DateTime? value)
        {
            return intent.PutExtra(name, ToStored(value));
        }
    }

    /// <summary>
    /// A nullable int is kept only when it has a value; a coordinate as its latitude and longitude.
    /// </summary>
    public static class BundleAndIntentExtensions
    {
        public static int? GetNullableInt(this Bundle bundle, string key)
        {
            // ContainsKey is checked because GetInt returns 0 for a missing key, which could not
            // be told apart from a stored 0.
            return bundle.ContainsKey(key) ? bundle.GetInt(key) : (int?)null;
        }

        public static void PutNullableInt(this Bundle bundle, string key, int? value)
        {
            if (value.HasValue)
                bundle.PutInt(key, value.Value);
            else
                bundle.Remove(key);
        }

        public static int? GetNullableIntExtra(this Intent intent, string name)
        {
            // HasExtra is checked for the same reason: the 0 default would otherwise read as a
            // real value.
            return intent.HasExtra(name) ? intent.GetIntExtra(name, 0) : (int?)null;
        }

        public static Intent PutExtra(this Intent intent, string name, int? value)
        {
            if (value.HasValue)
                intent.PutExtra(name, value.Value);
            else
                intent.RemoveExtra(name);
            return intent;
        }

        public static LocationCoordinate2D GetLocationCoordinate2D(this Bundle bundle, string key)
        {
            return ToCoordinate(bundle.GetDoubleArray(key));
        }

        public static void PutLocationCoordinate2D(this Bundle bundle, string key, LocationCoordinate2D coordinate)
        {
            // Latitude comes first, and ToCoordinate receives the array in that order. A missing
            // key gives it a null array.
            bundle.PutDoubleArray(key, new[] { coordinate.Latitude, coordinate.Longitude });
        }

        public static LocationCoordinate2D GetLocationCoordinate2DExtra(this Intent intent, string name)
        {
            return ToCoordinate(intent.GetDoubleArrayExtra(name));
        }

        public static Intent PutExtra(this Intent intent, string name, LocationCoordinate2D coordinate)
        {
            return intent.PutExtra(name, new[] { coordinate.Latitude, coordinate.Longitude });
        }

        private static LocationCoordinate2D ToCoordinate(double[] values)
        {
            return HoursTrackerApp.GAndroid.LocationCoordinate2DFactory.Create(values);
        }
    }

    /// <summary>
    /// The app's display formats for dates and times, in the current culture and local time.
    /// </summary>
    public static class DateTimeDisplayExtensions
    {
        /// <summary>
        /// The time alone for today, the date and time otherwise.
        /// </summary>
        public static string ToHumanToday(this DateTime value)
        {
            var local = value.ToLocalTimeFast();
            // The local date is compared with today's local date. A value from today shows only
            // its short time, and one from yesterday shows its short date and time.
            return local.Date == DateTime.Now.Date ? local.ToString("t") : local.ToString("g");
        }

        public static string ToFormattedApplicationStringFullTime(this DateTime value)
        {
            return value.ToLocalTimeFast().ToString("t");
        }

        public static string ToFormattedApplicationStringWithLongMonthDayYear(this DateTime value)
        {
            // No conversion to local time is made here: the value is formatted as given, with the
            // month name taken from the current culture.
            return value.ToString("MMMM d, yyyy");
        }

        public static string FormattedAsDateTimeWithStackedDateAndTime(this DateTime value)
        {
            var local = value.ToLocalTimeFast();
            // The short date and the short time are placed on separate lines.
            return local.ToString("d") + "\n" + local.ToString("t");
        }

        public static string DayOfWeekAsString(this DayOfWeek dayOfWeek)
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(dayOfWeek);
        }

        /// <summary>
        /// A null bound leaves that side open; inclusive admits values equal to a bound.
        /// </summary>
        public static bool IsInRange(this DateTime value, DateTime? minimum, DateTime? maximum, bool inclusive)
        {
            // When inclusive, a value equal to the minimum passes because it is not before it.
            // When not inclusive, IsBeforeOrEqual rejects that same value.
            if (minimum.HasValue && (inclusive ? value.IsBefore(minimum.Value) : value.IsBeforeOrEqual(minimum.Value)))
                return false;
            // The maximum follows the same rule: with inclusive set, a value equal to it passes.
            if (maximum.HasValue && (inclusive ? value.IsAfter(maximum.Value) : value.IsAfterOrEqual(maximum.Value)))
                return false;
            return true;
        }

        /// <summary>
        /// Milliseconds since 1970, as JavaScript counts time.
        /// </summary>
        public static DateTime FromJavascriptTimestamp(this double milliseconds)
        {
            // The milliseconds are divided by 1000 to give the seconds the helper expects; for
            // example, 1500 ms becomes 1.5 s.
            return DateTimeHelper.DateFromUnixTimestamp(milliseconds / 1000d);
        }
    }
}

namespace Payload
{
    public static class JavascriptTimeExtensions
    {
        /// <summary>
        /// Milliseconds since 1970, as JavaScript counts time.
        /// </summary>
        public static double ToJavascriptTimestamp(this DateTime value)
        {
            // This is the inverse of FromJavascriptTimestamp: Unix seconds times 1000, so 1.5 s
            // becomes 1500 ms.
            return value.ToUnixTimestamp() * 1000d;
        }
    }
}
