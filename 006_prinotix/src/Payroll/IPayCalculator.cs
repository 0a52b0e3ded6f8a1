/*
 * Contract for grouping time entry details into earnings summaries and splitting summaries into
 * weekly or biweekly time sheets.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace Payroll
{
    public interface IPayCalculator
    {
        System.Collections.Generic.IEnumerable<JobTimeSheet> CalculatePayPeriods(PayPeriodKind kind, System.Collections.Generic.IEnumerable<EarningsSummary> summaries);
        /// <summary>
        /// Along with the groups, returns an overall total and a last date through out parameters.
        /// </summary>
        System.Collections.Generic.IEnumerable<EarningsSummary> GroupEntries(System.Collections.Generic.IEnumerable<ITimeEntryDetail> entries, out EarningsSummary total, out System.DateTime lastDate);
    }
}
