/*
 * Declares enums for pay period length, overtime mode and entry kind, a formatter for
 * fractional-hour durations, and a store for jobs, duration and earnings adjustments and
 * position-based bulk insertion.
 */
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace Payroll
{
    public enum PayPeriodKind
    {
        Weekly = 0,
        /// <summary>
        /// Each member is written as its predecessor plus one, so Biweekly is 1.
        /// </summary>
        Biweekly = (Weekly + 1)
    }

    public interface IDurationFormatter
    {
        /// <summary>
        /// Both methods take the same decimal hours, for example 1.5 for ninety minutes.
        /// </summary>
        string StringFromFractionalHoursDuration(decimal fractionalHours);
        string DisplayStringFromFractionalHoursDuration(decimal fractionalHours);
    }

    public enum OvertimeMode
    {
        None = 0,
        Daily = (None + 1),
        /// <summary>
        /// Values run None 0, Daily 1, Weekly 2, so an unset OvertimeMode is None.
        /// </summary>
        Weekly = (Daily + 1)
    }

    public enum EntryKind
    {
        /// <summary>
        /// Unknown is 0 and so the value of an uninitialized EntryKind; then Regular 1, Overtime 2,
        /// Holiday 3.
        /// </summary>
        Unknown = 0,
        Regular = (Unknown + 1),
        Overtime = (Regular + 1),
        Holiday = (Overtime + 1)
    }

    public interface IEntityStore
    {
        void AddJob(ClockRecordLoader job);
        void RemoveJobAt(int index);
        System.Collections.Generic.IEnumerable<ClockRecordLoader> GetJobs();
        void AddDurationAdjustment(Adjustment adjustment);
        void AddEarningsAdjustment(Adjustment adjustment);
        /// <summary>
        /// Removal takes a position rather than an item.
        /// </summary>
        void RemoveDurationAdjustmentAt(int index);
        void RemoveEarningsAdjustmentAt(int index);
        System.Collections.Generic.IEnumerable<Adjustment> GetEarningsAdjustments();
        System.Collections.Generic.IEnumerable<Adjustment> GetDurationAdjustments();
        /// <summary>
        /// Each insert takes a collection and the position at which to place it.
        /// </summary>
        void InsertTimeEntries(prinotix.HoursTracker.Csharp.Portable.Common.ICovariantCollection<HoursReportBase> items, int index);
        void InsertAdjustments(prinotix.HoursTracker.Csharp.Portable.Common.ICovariantCollection<ClockRecord> items, int index);
        void InsertRecords(prinotix.HoursTracker.Csharp.Portable.Common.ICovariantCollection<ClockRecord> items, int index);
        /// <summary>
        /// Generic overloads take a plain ICollection instead of ICovariantCollection; T must be a
        /// reference type implementing HoursReportBase, even in the adjustment and record variants
        /// whose items are ClockRecord.
        /// </summary>
        void InsertTimeEntries<T>(System.Collections.Generic.ICollection<HoursReportBase> items, int index) where T : class, HoursReportBase;
        void InsertAdjustments<T>(System.Collections.Generic.ICollection<ClockRecord> items, int index) where T : class, HoursReportBase;
        void InsertRecords<T>(System.Collections.Generic.ICollection<ClockRecord> items, int index) where T : class, HoursReportBase;
    }
}
