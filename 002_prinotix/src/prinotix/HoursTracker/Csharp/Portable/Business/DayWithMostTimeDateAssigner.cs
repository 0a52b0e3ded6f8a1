/*
 * Assigns a time entry to whichever local calendar day holds more of its span. It returns the
 * original start or end DateTime, not a truncated date.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class DayWithMostTimeDateAssigner : ITimeEntryDateAssignerProtocol
	{
		public DateTime DateToUseAsDateOfEntry(TimeWorkedEntry timeWorkedEntry)
		{
			return DateToUseAsDateOfEntryWithStartDate(timeWorkedEntry.DateTimeStarted, timeWorkedEntry.DateTimeEnded);
		}

		public DateTime DateToUseAsDateOfEntryWithStartDate(DateTime startDate, DateTime endDate)
		{
			DateTime localStart = startDate.ToLocalTimeFast();
			DateTime localEnd = endDate.ToLocalTimeFast();

			DateTime start = localStart.JustLocalDate();
			DateTime end = localEnd.JustLocalDate();

			if (start == end)
			{
				return endDate;
			}

			// Compares the time before the end day's midnight with the time after it. E.g. 22:00
			// to 03:00 gives 2 h against 3 h, so endDate wins; whole days in between are not
			// counted.
			double startSeconds = end.Subtract(localStart).TotalSeconds;
			double endSeconds = localEnd.Subtract(end).TotalSeconds;

			// Ties go to the start day.
			if (startSeconds >= endSeconds)
			{
				return startDate;
			}
			return endDate;
		}
	}
}
