/*
 * Builds short time strings from the current culture's short time pattern. The 24-hour setting
 * rewrites that pattern to drop the AM/PM designator. The pattern is cached with the culture name
 * and rebuilt when the setting changes or the culture differs.
 */
using System;
using System.Globalization;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	public class TimeStringFormatter
	{
		private bool _is24HourPreferredByUser;
		private string _cultureId;
		private string _shortTimeStringPattern;

		public bool Is24HourPreferredByUser
		{
			get
			{
				return _is24HourPreferredByUser;
			}
			set
			{
				if (_is24HourPreferredByUser != value)
				{
					_is24HourPreferredByUser = value;
					SetShortTimePattern();
				}
			}
		}

		private void SetShortTimePattern ()
		{
			var culture = CultureInfo.CurrentCulture;
			var shortTimePattern = culture.DateTimeFormat.ShortTimePattern;
			if (_is24HourPreferredByUser)
			{
				// Every "h" becomes "H" and every "t" is removed. For example, "h:mm tt" becomes
				// "H:mm " with the trailing space kept.
				shortTimePattern = shortTimePattern.Replace("h", "H").Replace("t", "");
			}
			_cultureId = culture.Name;
			_shortTimeStringPattern = shortTimePattern;
		}

		public string GetShortTimeString (DateTime datetime)
		{
			// The cached culture name starts null, so the first call always builds the pattern.
			if (_cultureId != CultureInfo.CurrentCulture.Name)
			{
				SetShortTimePattern();
			}
			return datetime.ToString(_shortTimeStringPattern);
		}
	}
}
