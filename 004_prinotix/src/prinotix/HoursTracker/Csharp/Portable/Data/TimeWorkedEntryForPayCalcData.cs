/*
 * Flat row joining one time-worked entry with its job's settings in a single object: entry times,
 * rate, comment and flags, plus the job's name, pay period, net percentage, deduction, rounding
 * and overtime settings.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class TimeWorkedEntryForPayCalcData
    {
        public int TimeWorkedEntryId { get; set; }
        public int JobId { get; set; }
        public double DateTimeStartedSince1970 { get; set; }
        public double DateTimeEndedSince1970 { get; set; }
        /// <summary>
        /// EffectiveHourlyRate is a float here but a double in TimeWorkedEntryData and
        /// TimeWorkedEntryWithJobDetailsData, so copying a value between them keeps only about
        /// seven significant digits.
        /// </summary>
        public float EffectiveHourlyRate { get; set; }
        public string Comment { get; set; }
        public string JobName { get; set; }
        public int PaymentFrequency { get; set; }
        public int PayPeriodDay { get; set; }
        public int SecondPayPeriodDay { get; set; }
        public double NetPercentage { get; set; }
        public double BiweeklySeedPayPeriodEndDate { get; set; }
        public double PayDeductionAmount { get; set; }
        public int DurationIncrement { get; set; }
        public int DurationRoundingStrategy { get; set; }
        public int DailyOvertimeRate1 { get; set; }
        public int DailyOvertimeRate2 { get; set; }
        public int WeeklyOvertimeRate1 { get; set; }
        public int WeeklyOvertimeRate2 { get; set; }
        public int DailyNumberOfHoursForOvertime1 { get; set; }
        public int DailyNumberOfHoursForOvertime2 { get; set; }
        public int WeeklyNumberOfHoursForOvertime1 { get; set; }
        public int WeeklyNumberOfHoursForOvertime2 { get; set; }
        /// <summary>
        /// The entry's zone name; a null value, if passed to TimeZoneDateTimeAdjuster, means no
        /// shift is applied.
        /// </summary>
        public string TimeZone { get; set; }
        public int DailyNumberOfMinutesForOvertime1 { get; set; }
        public int DailyNumberOfMinutesForOvertime2 { get; set; }
        public int WeeklyNumberOfMinutesForOvertime1 { get; set; }
        public int WeeklyNumberOfMinutesForOvertime2 { get; set; }
        public int ExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get; set; }
        public int ExcludeFromOvertimeCalculations { get; set; }
        public int ClockedInDueToLocation { get; set; }
        public int ClockedOutDueToLocation { get; set; }
        public string TagNames { get; set; }
        public string JobTagNames { get; set; }
        /// <summary>
        /// Still encoded. AdjustmentsCoder.AdjustmentsFromData also takes a zone name, which it
        /// uses only to shift break times.
        /// </summary>
        public byte[] Adjustments { get; set; }
    }
}
