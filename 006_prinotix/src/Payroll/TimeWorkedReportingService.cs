/*
 * Defines the read shapes for worked time. An anchored entry joins three base record interfaces
 * with a job id, anchor dates, clock flags and a pay split into straight time, time-and-a-half and
 * double time. A detail entry extends it with break, overtime and schedule figures. A pay summary
 * groups details under a numbered, named period with totals, regular, overtime and adjusted
 * amounts, and the overtime mode used.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace Payroll
{
    public interface IAnchoredEntry : ClockRecord, HoursReportBase, ClockedTimeEntry2
    {
        int TimeWorkedEntryId { get; }
        int JobId { get; }
        bool ClockedInDueToLocation { get; }
        bool ClockedOutDueToLocation { get; }
        /// <summary>
        /// The anchor comes in two forms, a UTC date-time and a local date; nothing in this
        /// interface converts between them.
        /// </summary>
        DateTime AnchorDateTimeUtc { get; }
        DateTime JustAnchorDateLocal { get; }
        /// <summary>
        /// Earnings and hour splits have setters, unlike most other members, so code holding an
        /// entry can write computed pay values back onto it.
        /// </summary>
        decimal MoneyEarned { get; set; }
        bool IncludesOvertimePay { get; set; }
        decimal StraightTimeHours { get; set; }
        decimal StraightTimeEarnings { get; set; }
        decimal TimeAndAHalfHours { get; set; }
        decimal TimeAndAHalfEarnings { get; set; }
        decimal DoubleTimeHours { get; set; }
        decimal DoubleTimeEarnings { get; set; }
        /// <summary>
        /// The rate is a float while earnings are decimal, so multiplying them needs an explicit
        /// conversion.
        /// </summary>
        float BaseHourlyRate { get; }
        string Comment { get; }
        bool ExcludeFromOvertimeCalculations { get; }
        System.Collections.Generic.IEnumerable<Adjustment2> Adjustments { get; }
        AdjustmentDirection DurationAdjustmentDirection { get; }
        AdjustmentDirection EarningsAdjustmentDirection { get; }
    }
    public interface IPaySummary
    {
        System.Collections.Generic.IEnumerable<ITimeEntryDetail> Entries { get; }
        System.DateTime PeriodEnd { get; }
        int PeriodNumber { get; }
        string PeriodName { get; }
        decimal TotalPay { get; }
        decimal TotalHours { get; }
        decimal RegularHours { get; }
        decimal OvertimeHours { get; }
        decimal OvertimeEarnings { get; }
        decimal DoubleTimeEarnings { get; }
        decimal AdjustedHours { get; }
        decimal AdjustedEarnings { get; }
        OvertimeMode OvertimeMode { get; }
    }
    /// <summary>
    /// Repeats the base interfaces of IAnchoredEntry; this adds no members, since IAnchoredEntry
    /// already inherits all three.
    /// </summary>
    public interface ITimeEntryDetail : IAnchoredEntry, ClockRecord, HoursReportBase, ClockedTimeEntry2
    {
        int BreakMinutes { get; }
        int OvertimeMinutes { get; }
        /// <summary>
        /// Nullable, so an entry may carry no override value.
        /// </summary>
        System.Nullable<System.DateTime> ClockOutOverride { get; }
        double ScheduledHours { get; }
        double ActualHours { get; }
        PayFrequency Shift { get; }
    }
}
