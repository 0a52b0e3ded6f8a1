/*
 * Holds one pay period's summary figures and its time entries behind get-only properties that are
 * set once in the constructor, exposing them through IPaySummary.
 */
using System;
using System.Collections.Generic;

namespace Payroll
{
    public sealed class ReportRow : IPaySummary
    {
        /// <summary>
        /// Stores each argument exactly as given, with no checks or derived values, so TotalPay is
        /// never reconciled against the hours, earnings or Entries; callers must pass figures that
        /// agree.
        /// </summary>
        public ReportRow(OvertimeMode overtimeMode, IEnumerable<ITimeEntryDetail> entries, DateTime periodEnd, int periodNumber, string periodName, decimal totalPay, decimal totalHours, decimal regularHours, decimal overtimeHours, decimal overtimeEarnings, decimal doubleTimeEarnings, decimal adjustedHours, decimal adjustedEarnings)
        {
            OvertimeMode = overtimeMode;
            // Keeps the caller's sequence reference rather than a copy, so later changes to that
            // source show through Entries.
            Entries = entries;
            PeriodEnd = periodEnd;
            PeriodNumber = periodNumber;
            PeriodName = periodName;
            TotalPay = totalPay;
            TotalHours = totalHours;
            RegularHours = regularHours;
            OvertimeHours = overtimeHours;
            OvertimeEarnings = overtimeEarnings;
            DoubleTimeEarnings = doubleTimeEarnings;
            AdjustedHours = adjustedHours;
            AdjustedEarnings = adjustedEarnings;
        }

        public IEnumerable<ITimeEntryDetail> Entries { get; }
        public OvertimeMode OvertimeMode { get; }
        public DateTime PeriodEnd { get; }
        public int PeriodNumber { get; }
        public string PeriodName { get; }
        public decimal TotalPay { get; }
        public decimal TotalHours { get; }
        public decimal RegularHours { get; }
        public decimal OvertimeHours { get; }
        public decimal OvertimeEarnings { get; }
        public decimal DoubleTimeEarnings { get; }
        public decimal AdjustedHours { get; }
        public decimal AdjustedEarnings { get; }
    }
}
