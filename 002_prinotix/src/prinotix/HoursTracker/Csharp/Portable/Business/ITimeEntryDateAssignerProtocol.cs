/*
 * Picks the date a time entry is filed under, either from the entry itself or from a start and end
 * pair.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public interface ITimeEntryDateAssignerProtocol
    {
        DateTime DateToUseAsDateOfEntry(TimeWorkedEntry timeWorkedEntry);
        DateTime DateToUseAsDateOfEntryWithStartDate(DateTime startDate, DateTime endDate);
    }

}
