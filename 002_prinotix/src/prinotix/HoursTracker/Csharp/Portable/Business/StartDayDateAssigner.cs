/*
 * Dates an entry by when it started: both methods return the start and ignore the end, so an entry
 * crossing midnight belongs to its first day.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class StartDayDateAssigner : ITimeEntryDateAssignerProtocol
    {
        public DateTime DateToUseAsDateOfEntry(TimeWorkedEntry timeWorkedEntry)
        {
            return timeWorkedEntry.DateTimeStarted;
        }

        public DateTime DateToUseAsDateOfEntryWithStartDate(DateTime startDate, DateTime endDate)
        {
            return startDate;
        }
    }
}
