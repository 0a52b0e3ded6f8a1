/*
 * Flat, mutable record of one job: pay rate and pay period fields, two overtime tiers, location
 * fields, tags, and the running shift's start time, pause start, clock state and adjustments.
 * Every property is a plain auto-property, so nothing here checks ranges or keeps fields
 * consistent with each other.
 */
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class JobData
    {
        public int JobId { get; set; }
        public string JobName { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Stored as a float, which keeps about seven significant digits, while the rate fields in
        /// TimeWorkedEntryData and TimeWorkedEntryWithJobDetailsData are doubles.
        /// </summary>
        public float HourlyRate { get; set; }
        public double CurrentDateTimeStartedSince1970 { get; set; }
        public string CurrentTagNames { get; set; }
        public int PaymentFrequency { get; set; }
        public int PayPeriodDay { get; set; }
        public int SecondPayPeriodDay { get; set; }
        public double NetPercentage { get; set; }
        public double BiweeklySeedPayPeriodEndDate { get; set; }
        public int DurationIncrement { get; set; }
        public double PayDeductionAmount { get; set; }
        public int DurationRoundingStrategy { get; set; }
        /// <summary>
        /// Overtime has two tiers per period, each with a rate and a threshold split into separate
        /// hour and minute ints; this class does not combine them.
        /// </summary>
        public int DailyOvertimeRate1 { get; set; }
        public int DailyOvertimeRate2 { get; set; }
        public int WeeklyOvertimeRate1 { get; set; }
        public int WeeklyOvertimeRate2 { get; set; }
        public int DailyNumberOfHoursForOvertime1 { get; set; }
        public int DailyNumberOfHoursForOvertime2 { get; set; }
        public int WeeklyNumberOfHoursForOvertime1 { get; set; }
        public int WeeklyNumberOfHoursForOvertime2 { get; set; }
        public int DailyNumberOfMinutesForOvertime1 { get; set; }
        public int DailyNumberOfMinutesForOvertime2 { get; set; }
        public int WeeklyNumberOfMinutesForOvertime1 { get; set; }
        public int WeeklyNumberOfMinutesForOvertime2 { get; set; }
        public int ExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get; set; }
        public double LastActivityDate { get; set; }
        public double LocationLatitude { get; set; }
        public double LocationAccuracy { get; set; }
        public double LocationLongitude { get; set; }
        public int LocationShouldAutoUpdate { get; set; }
        public double LocationRadius { get; set; }
        public int LocationLeaveActionSuppressed { get; set; }
        public int ClockedInDueToLocation { get; set; }
        public string TagNames { get; set; }
        public int ExpectedMinutesWorkedPerDay { get; set; }
        /// <summary>
        /// The running shift's adjustments as raw bytes. This class does not decode them;
        /// AdjustmentsCoder is the code here that reads and writes adjustment byte arrays.
        /// </summary>
        public byte[] CurrentAdjustments { get; set; }
        public JobClockState ClockState { get; set; }
        public double CurrentPauseDateTimeStartedSince1970 { get; set; }
    }
}
