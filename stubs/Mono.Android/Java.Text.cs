// Plain stand-in for Java.Text (Mono.Android): date formats and symbols, which follow the .NET culture.
using System;
using System.Globalization;

namespace Java.Text {

	public partial class DateFormatSymbols : Java.Lang.Object {
		public string [] GetAmPmStrings () => new [] {
			CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator,
			CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator,
		};
	}

	public partial class SimpleDateFormat : Java.Lang.Object {
		public SimpleDateFormat (string pattern, Java.Util.Locale locale)
		{
			Pattern = pattern;
		}

		public string Pattern { get; }

		/// <summary>Formats with the pattern read as a .NET custom format.</summary>
		public string Format (Java.Util.Date date) => (date?.Value ?? DateTime.Now).ToString (Pattern);

		/// <summary>Formats a Date, or a number of milliseconds since 1970.</summary>
		public string Format (Java.Lang.Object value)
		{
			if (value is Java.Util.Date date)
				return Format (date);
			long millis;
			var local = long.TryParse (value?.ToString (), out millis)
				? new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds (millis).ToLocalTime ()
				: DateTime.Now;
			return local.ToString (Pattern);
		}
	}
}
