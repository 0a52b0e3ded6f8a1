using System;
using System.Globalization;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	/// <summary>
	/// Week arithmetic for the grouping and overtime code. FirstWeekday counts from 1 = Sunday to
	/// 7 = Saturday.
	/// </summary>
	public class CalendarWrapper
	{
		private readonly Calendar _calendar = CultureInfo.InvariantCulture.Calendar;

		public int FirstWeekday { get; set; }

		public DayOfWeek GetDayOfWeek(DateTime date)
		{
			return _calendar.GetDayOfWeek(date);
		}
	}
}
