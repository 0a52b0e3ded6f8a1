// Plain stand-in for the parts of Java.Util (Mono.Android) that the app calls beyond the binding's:
// the default Locale, taken from the .NET culture, and Calendar, a local date and time that keeps
// what is set.
using System;
using System.Globalization;

namespace Java.Util {

	public sealed partial class Locale {
		readonly CultureInfo culture;

		Locale (CultureInfo culture)
		{
			this.culture = culture;
		}

		public static Locale Default => new Locale (CultureInfo.CurrentCulture);

		/// <summary>
		/// Everything after the first hyphen is returned, so "zh-Hans-CN" gives "Hans-CN" in this
		/// stub, unlike Java, whose country is just the region, "CN".
		/// </summary>
		public string Country => culture.Name.Contains ("-") ? culture.Name.Substring (culture.Name.IndexOf ('-') + 1) : "";

		public override string ToString () => culture.Name.Replace ('-', '_');
	}

	public enum CalendarField {
		Era = 0,
		Year = 1,
		Month = 2,
		DayOfMonth = 5,
		DayOfYear = 6,
		DayOfWeek = 7,
		AmPm = 9,
		Hour = 10,
		HourOfDay = 11,
		Minute = 12,
		Second = 13,
		Millisecond = 14,
	}

	/// <summary>A local date and time; months count from 0 and days of the week from Sunday = 1, as in Java.</summary>
	public partial class Calendar : Java.Lang.Object {
		public const int Sunday = 1;
		public const int Saturday = 7;
		public const int Short = 1;
		public const int Long = 2;
		public const int Am = 0;
		public const int Pm = 1;

		DateTime value = DateTime.Now;

		public static Calendar Instance => new Calendar ();

		public int FirstDayOfWeek { get; set; } = (int) CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 1;

		public long TimeInMillis {
			get => (long) (value.ToUniversalTime () - new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
			set => this.value = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds (value).ToLocalTime ();
		}

		public Date Time => new Date (value);

		public int Get (CalendarField field)
		{
			switch (field) {
			case CalendarField.Year: return value.Year;
			case CalendarField.Month: return value.Month - 1;
			case CalendarField.DayOfMonth: return value.Day;
			case CalendarField.DayOfYear: return value.DayOfYear;
			case CalendarField.DayOfWeek: return (int) value.DayOfWeek + 1;
			case CalendarField.AmPm: return value.Hour < 12 ? Am : Pm;
			case CalendarField.Hour: return value.Hour % 12;
			case CalendarField.HourOfDay: return value.Hour;
			case CalendarField.Minute: return value.Minute;
			case CalendarField.Second: return value.Second;
			case CalendarField.Millisecond: return value.Millisecond;
			default: return 0;
			}
		}

		public void Set (CalendarField field, int v)
		{
			switch (field) {
			case CalendarField.Year: value = value.AddYears (v - value.Year); break;
			// AddMonths clamps the day: setting February on January 31 gives February 28 or 29
			// here, while a lenient Java Calendar rolls over into March.
			case CalendarField.Month: value = value.AddMonths (v - (value.Month - 1)); break;
			case CalendarField.DayOfMonth: value = value.AddDays (v - value.Day); break;
			case CalendarField.DayOfYear: value = value.AddDays (v - value.DayOfYear); break;
			case CalendarField.HourOfDay: value = value.AddHours (v - value.Hour); break;
			case CalendarField.Hour: value = value.AddHours (v - value.Hour % 12); break;
			case CalendarField.AmPm: value = value.AddHours (12 * (v - (value.Hour < 12 ? Am : Pm))); break;
			case CalendarField.Minute: value = value.AddMinutes (v - value.Minute); break;
			case CalendarField.Second: value = value.AddSeconds (v - value.Second); break;
			case CalendarField.Millisecond: value = value.AddMilliseconds (v - value.Millisecond); break;
			}
		}

		/// <summary>
		/// The locale argument is ignored here and the current culture names the day or month. For
		/// other fields the number comes back as text, where Java returns null.
		/// </summary>
		public string GetDisplayName (int field, int style, Locale locale)
		{
			var format = CultureInfo.CurrentCulture.DateTimeFormat;
			switch ((CalendarField) field) {
			case CalendarField.DayOfWeek: return style == Long ? format.GetDayName (value.DayOfWeek) : format.GetAbbreviatedDayName (value.DayOfWeek);
			case CalendarField.Month: return style == Long ? format.GetMonthName (value.Month) : format.GetAbbreviatedMonthName (value.Month);
			default: return Get ((CalendarField) field).ToString ();
			}
		}
	}
}

namespace Java.Util {

	public partial class Date {
		public Date (DateTime value)
		{
			Value = value;
		}

		/// <summary>The local date and time this Date stands for.</summary>
		public DateTime? Value { get; }
	}
}
