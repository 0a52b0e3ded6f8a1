/*
 * Date assigner that always credits an entry to its end, returning DateTimeEnded or the given end
 * date unchanged.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class EndDayDateAssigner : ITimeEntryDateAssignerProtocol
	{
		public DateTime DateToUseAsDateOfEntry(TimeWorkedEntry timeWorkedEntry)
		{
			return timeWorkedEntry.DateTimeEnded;
		}

		public DateTime DateToUseAsDateOfEntryWithStartDate(DateTime startDate, DateTime endDate)
		{
			return endDate;
		}
	}
}
