/*
 * Entry row carrying its job's id, name, rounding and overtime settings. Unlike
 * TimeWorkedEntryForPayCalcData, it has no pay period, net percentage or deduction fields.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class TimeWorkedEntryWithJobDetailsData
    {
        public int TimeWorkedEntryId { get; set; }
        public int JobId { get; set; }
        public double DateTimeStartedSince1970 { get; set; }
        public double DateTimeEndedSince1970 { get; set; }
        public double EffectiveHourlyRate { get; set; }
        public string Comment { get; set; }
        public string JobName { get; set; }
        /// <summary>
        /// Named DurationRoundingIncrement here, where JobData and TimeWorkedEntryForPayCalcData
        /// use DurationIncrement, so code copying between them cannot match the fields by name.
        /// </summary>
        public int DurationRoundingIncrement { get; set; }
        public int DurationRoundingStrategy { get; set; }
        public int DailyOvertimeRate1 { get; set; }
        public int DailyOvertimeRate2 { get; set; }
        public int WeeklyOvertimeRate1 { get; set; }
        public int WeeklyOvertimeRate2 { get; set; }
        public int DailyNumberOfHoursForOvertime1 { get; set; }
        public int DailyNumberOfHoursForOvertime2 { get; set; }
        public int WeeklyNumberOfHoursForOvertime1 { get; set; }
        public int WeeklyNumberOfHoursForOvertime2 { get; set; }
        public string TimeZone { get; set; }
        public int DailyNumberOfMinutesForOvertime1 { get; set; }
        public int DailyNumberOfMinutesForOvertime2 { get; set; }
        public int WeeklyNumberOfMinutesForOvertime1 { get; set; }
        public int WeeklyNumberOfMinutesForOvertime2 { get; set; }
        /// <summary>
        /// Two exclusion ints sit side by side, this Job-prefixed one and
        /// ExcludeFromOvertimeCalculations; this class does not relate them.
        /// </summary>
        public int JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get; set; }
        public int ExcludeFromOvertimeCalculations { get; set; }
        public int ClockedInDueToLocation { get; set; }
        public int ClockedOutDueToLocation { get; set; }
        public string TagNames { get; set; }
        public byte[] Adjustments { get; set; }
    }
}
