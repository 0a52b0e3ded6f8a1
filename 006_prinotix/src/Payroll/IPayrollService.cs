/*
 * Contract for editing and loading payroll time entries. Dates can be set for everything or per
 * entry id, entries can be moved by index and imported, and loading takes a cancellation token.
 * Single entries are opened as TimeEntry sessions, and summaries are produced for a chosen
 * overtime mode.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace Payroll
{
    public interface IPayrollService
    {
        void SetDate(System.DateTime date);
        void SetDate(int entryId, System.DateTime date);
        void MoveEntry(int fromIndex, int toIndex);
        void ImportEntries(System.Collections.Generic.IEnumerable<IAnchoredEntry> entries);
        System.Collections.Generic.IEnumerable<IAnchoredEntry> LoadEntries(Employee employee, System.Threading.CancellationToken cancellationToken);
        System.Collections.Generic.IEnumerable<ITimeEntryDetail> LoadEntryDetails(System.Threading.CancellationToken cancellationToken);
        /// <summary>
        /// The TimeEntry returned here is the type that CloseSession and SetSessionRange take back.
        /// </summary>
        TimeEntry OpenSession(int entryId);
        void CloseSession(TimeEntry entry);
        /// <summary>
        /// The range is given as two ints, start and end.
        /// </summary>
        void SetSessionRange(TimeEntry entry, int start, int end);
        System.Collections.Generic.IEnumerable<IPaySummary> GetSummaries(OvertimeMode mode, System.Collections.Generic.IEnumerable<ITimeEntryDetail> entries);
        void ResetPayPeriod(Employee employee);
        void Recalculate();
    }
}
