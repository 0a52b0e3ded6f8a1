/*
 * Holds one time-worked entry and the job's pay, rounding, overtime, time zone, location and tag
 * settings that travel with it. Each value sits in a private field behind a get/set property that
 * reads or writes that field directly, with no validation, conversion or derived values. Any
 * holder can read or change any value in any order.
 */
using HoursTrackerApp.GAndroid.Business;
using HoursTrackerApp.GAndroid.Common;
using NodaTime;
using System;

namespace TimeTracking
{
    /// <summary>
    /// The class is sealed and declares no constructor, so a new instance starts with 0 in every
    /// numeric field and null in the string and array fields until callers set them.
    /// </summary>
    public sealed class TimeEntryRecord2
    {
        /// <summary>
        /// Every field has exactly one property below, and no other code in the class touches these
        /// fields.
        /// </summary>
        private int _timeWorkedEntryId;
        private int _jobId;
        /// <summary>
        /// Start and end are stored as separate doubles and never compared here, so an end equal to
        /// or earlier than the start is kept as given.
        /// </summary>
        private double _dateTimeStartedSince1970;
        private double _dateTimeEndedSince1970;
        /// <summary>
        /// This value is a float, so it carries fewer significant digits than the double values
        /// such as NetPercentage and PayDeductionAmount.
        /// </summary>
        private float _effectiveHourlyRate;
        private string _comment;
        private string _jobName;
        /// <summary>
        /// The frequency and pay-period days are raw ints, and no value is mapped or range-checked
        /// here, so any int is accepted.
        /// </summary>
        private int _paymentFrequency;
        private int _payPeriodDay;
        private int _secondPayPeriodDay;
        private double _netPercentage;
        private double _biweeklySeedPayPeriodEndDate;
        private double _payDeductionAmount;
        private int _durationIncrement;
        private int _durationRoundingStrategy;
        /// <summary>
        /// Rates and thresholds come in numbered daily and weekly pairs that are stored
        /// independently, so nothing here enforces any order between the 1 and 2 values.
        /// </summary>
        private int _dailyOvertimeRate1;
        private int _dailyOvertimeRate2;
        private int _weeklyOvertimeRate1;
        private int _weeklyOvertimeRate2;
        private int _dailyNumberOfHoursForOvertime1;
        private int _dailyNumberOfHoursForOvertime2;
        private int _weeklyNumberOfHoursForOvertime1;
        private int _weeklyNumberOfHoursForOvertime2;
        /// <summary>
        /// The time zone is kept as a plain string and is neither parsed nor checked here.
        /// </summary>
        private string _timeZone;
        /// <summary>
        /// The minute thresholds are separate fields from the hour thresholds above, and this class
        /// never adds one to the other.
        /// </summary>
        private int _dailyNumberOfMinutesForOvertime1;
        private int _dailyNumberOfMinutesForOvertime2;
        private int _weeklyNumberOfMinutesForOvertime1;
        private int _weeklyNumberOfMinutesForOvertime2;
        /// <summary>
        /// These settings are ints rather than bools, so values other than 0 and 1 are stored
        /// unchanged.
        /// </summary>
        private int _excludeDailyOvertimeFromWeeklyOvertimeCalculations;
        private int _excludeFromOvertimeCalculations;
        private int _clockedInDueToLocation;
        private int _clockedOutDueToLocation;
        /// <summary>
        /// Both tag lists are single strings, and this class does not split or trim them.
        /// </summary>
        private string _tagNames;
        private string _jobTagNames;
        /// <summary>
        /// The field starts as null and stays null until a caller assigns an array.
        /// </summary>
        private byte[] _adjustments;

        /// <summary>
        /// Each property below uses the same pattern: the getter returns the backing field, and the
        /// setter overwrites it.
        /// </summary>
        public int TimeWorkedEntryId { get => _timeWorkedEntryId; set =>

                       _timeWorkedEntryId = value; }

        public int JobId { get => _jobId; set =>

                       _jobId = value; }

        public double DateTimeStartedSince1970 { get => _dateTimeStartedSince1970; set =>

                       _dateTimeStartedSince1970 = value; }

        public double DateTimeEndedSince1970 { get => _dateTimeEndedSince1970; set =>

                       _dateTimeEndedSince1970 = value; }

        public float EffectiveHourlyRate { get => _effectiveHourlyRate; set =>

                       _effectiveHourlyRate = value; }

        public string Comment { get => _comment; set =>

                       _comment = value; }

        public string JobName { get => _jobName; set =>

                       _jobName = value; }

        public int PaymentFrequency { get => _paymentFrequency; set =>

                       _paymentFrequency = value; }

        public int PayPeriodDay { get => _payPeriodDay; set =>

                       _payPeriodDay = value; }

        public int SecondPayPeriodDay { get => _secondPayPeriodDay; set =>

                       _secondPayPeriodDay = value; }

        public double NetPercentage { get => _netPercentage; set =>

                       _netPercentage = value; }

        public double BiweeklySeedPayPeriodEndDate { get => _biweeklySeedPayPeriodEndDate; set =>

                       _biweeklySeedPayPeriodEndDate = value; }

        public double PayDeductionAmount { get => _payDeductionAmount; set =>

                       _payDeductionAmount = value; }

        public int DurationIncrement { get => _durationIncrement; set =>

                       _durationIncrement = value; }

        public int DurationRoundingStrategy { get => _durationRoundingStrategy; set =>

                       _durationRoundingStrategy = value; }

        public int DailyOvertimeRate1 { get => _dailyOvertimeRate1; set =>

                       _dailyOvertimeRate1 = value; }

        public int DailyOvertimeRate2 { get => _dailyOvertimeRate2; set =>

                       _dailyOvertimeRate2 = value; }

        public int WeeklyOvertimeRate1 { get => _weeklyOvertimeRate1; set =>

                       _weeklyOvertimeRate1 = value; }

        public int WeeklyOvertimeRate2 { get => _weeklyOvertimeRate2; set =>

                       _weeklyOvertimeRate2 = value; }

        public int DailyNumberOfHoursForOvertime1 { get => _dailyNumberOfHoursForOvertime1; set =>

                       _dailyNumberOfHoursForOvertime1 = value; }

        public int DailyNumberOfHoursForOvertime2 { get => _dailyNumberOfHoursForOvertime2; set =>

                       _dailyNumberOfHoursForOvertime2 = value; }

        public int WeeklyNumberOfHoursForOvertime1 { get => _weeklyNumberOfHoursForOvertime1; set =>

                       _weeklyNumberOfHoursForOvertime1 = value; }

        public int WeeklyNumberOfHoursForOvertime2 { get => _weeklyNumberOfHoursForOvertime2; set =>

                       _weeklyNumberOfHoursForOvertime2 = value; }

        public string TimeZone { get => _timeZone; set =>

                       _timeZone = value; }

        public int DailyNumberOfMinutesForOvertime1 { get => _dailyNumberOfMinutesForOvertime1; set =>

                       _dailyNumberOfMinutesForOvertime1 = value; }

        public int DailyNumberOfMinutesForOvertime2 { get => _dailyNumberOfMinutesForOvertime2; set =>

                       _dailyNumberOfMinutesForOvertime2 = value; }

        public int WeeklyNumberOfMinutesForOvertime1 { get => _weeklyNumberOfMinutesForOvertime1; set =>

                       _weeklyNumberOfMinutesForOvertime1 = value; }

        public int WeeklyNumberOfMinutesForOvertime2 { get => _weeklyNumberOfMinutesForOvertime2; set =>

                       _weeklyNumberOfMinutesForOvertime2 = value; }

        public int ExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get => _excludeDailyOvertimeFromWeeklyOvertimeCalculations; set =>

                       _excludeDailyOvertimeFromWeeklyOvertimeCalculations = value; }

        public int ExcludeFromOvertimeCalculations { get => _excludeFromOvertimeCalculations; set =>

                       _excludeFromOvertimeCalculations = value; }

        public int ClockedInDueToLocation { get => _clockedInDueToLocation; set =>

                       _clockedInDueToLocation = value; }

        public int ClockedOutDueToLocation { get => _clockedOutDueToLocation; set =>

                       _clockedOutDueToLocation = value; }

        public string TagNames { get => _tagNames; set =>

                       _tagNames = value; }

        public string JobTagNames { get => _jobTagNames; set =>

                       _jobTagNames = value; }

        /// <summary>
        /// The getter returns the stored array reference, not a copy. Writing to its elements
        /// therefore changes this record, and the setter likewise keeps whatever array the caller
        /// passes in.
        /// </summary>
        public byte[] Adjustments { get => _adjustments; set =>

                       _adjustments = value; }
    }
}
