/*
 * Holds one job's settings and live clock state as a mutable record, and supplies a time-zone
 * service that turns epoch-second doubles into local DateTime values. JobSettings does no work of
 * its own: each property reads or writes one private field with no checks, so any value, including
 * zero, negative or null, is stored as given. DateTimeConverter keeps no state; it converts
 * through EpochConverter and LocalTimeConverter, and its zone and offset members return fixed
 * values whatever they are passed.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace TimeTracking
{
    /// <summary>
    /// Sealed and with only the implicit parameterless constructor, so a new instance has every
    /// number at 0, every string and the adjustments array at null and ClockState at its type's
    /// default until callers set them.
    /// </summary>
    public sealed class JobSettings
    {
        private int jobId;

        public int JobId { get => this.jobId; set => this.jobId = value; }

        private string jobName;

        public string JobName { get => this.jobName; set => this.jobName = value; }

        private string comment;

        public string Comment { get => this.comment; set => this.comment = value; }

        /// <summary>
        /// Stored as float while TimeWorkedEntry.EffectiveHourlyRate is double: copying this rate
        /// into an entry widens implicitly, but copying an entry's rate back needs an explicit cast
        /// and can lose digits, for example 25.123456789 becomes about 25.123457.
        /// </summary>
        private float hourlyRate;

        public float HourlyRate { get => this.hourlyRate; set => this.hourlyRate = value; }

        /// <summary>
        /// Times named Since1970 are kept as raw doubles rather than DateTime;
        /// ConvertFromEpochSeconds below turns such a value into a local DateTime.
        /// </summary>
        private double currentDateTimeStartedSince1970;

        public double CurrentDateTimeStartedSince1970 { get => this.currentDateTimeStartedSince1970; set => this.currentDateTimeStartedSince1970 = value; }

        private string currentTagNames;

        public string CurrentTagNames { get => this.currentTagNames; set => this.currentTagNames = value; }

        private int paymentFrequency;

        public int PaymentFrequency { get => this.paymentFrequency; set => this.paymentFrequency = value; }

        private int payPeriodDay;

        public int PayPeriodDay { get => this.payPeriodDay; set => this.payPeriodDay = value; }

        private int secondPayPeriodDay;

        public int SecondPayPeriodDay { get => this.secondPayPeriodDay; set => this.secondPayPeriodDay = value; }

        private double netPercentage;

        public double NetPercentage { get => this.netPercentage; set => this.netPercentage = value; }

        private double biweeklySeedPayPeriodEndDate;

        public double BiweeklySeedPayPeriodEndDate { get => this.biweeklySeedPayPeriodEndDate; set => this.biweeklySeedPayPeriodEndDate = value; }

        private int durationIncrement;

        public int DurationIncrement { get => this.durationIncrement; set => this.durationIncrement = value; }

        private double payDeductionAmount;

        public double PayDeductionAmount { get => this.payDeductionAmount; set => this.payDeductionAmount = value; }

        private int durationRoundingStrategy;

        public int DurationRoundingStrategy { get => this.durationRoundingStrategy; set => this.durationRoundingStrategy = value; }

        private int dailyOvertimeRate1;

        public int DailyOvertimeRate1 { get => this.dailyOvertimeRate1; set => this.dailyOvertimeRate1 = value; }

        private int dailyOvertimeRate2;

        public int DailyOvertimeRate2 { get => this.dailyOvertimeRate2; set => this.dailyOvertimeRate2 = value; }

        private int weeklyOvertimeRate1;

        public int WeeklyOvertimeRate1 { get => this.weeklyOvertimeRate1; set => this.weeklyOvertimeRate1 = value; }

        private int weeklyOvertimeRate2;

        public int WeeklyOvertimeRate2 { get => this.weeklyOvertimeRate2; set => this.weeklyOvertimeRate2 = value; }

        /// <summary>
        /// The settings ending in 1 and 2, and the separate hour and minute counts, are independent
        /// int fields; nothing here links them or checks that the first threshold is below the
        /// second.
        /// </summary>
        private int dailyNumberOfHoursForOvertime1;

        public int DailyNumberOfHoursForOvertime1 { get => this.dailyNumberOfHoursForOvertime1; set => this.dailyNumberOfHoursForOvertime1 = value; }

        private int dailyNumberOfHoursForOvertime2;

        public int DailyNumberOfHoursForOvertime2 { get => this.dailyNumberOfHoursForOvertime2; set => this.dailyNumberOfHoursForOvertime2 = value; }

        private int weeklyNumberOfHoursForOvertime1;

        public int WeeklyNumberOfHoursForOvertime1 { get => this.weeklyNumberOfHoursForOvertime1; set => this.weeklyNumberOfHoursForOvertime1 = value; }

        private int weeklyNumberOfHoursForOvertime2;

        public int WeeklyNumberOfHoursForOvertime2 { get => this.weeklyNumberOfHoursForOvertime2; set => this.weeklyNumberOfHoursForOvertime2 = value; }

        private int dailyNumberOfMinutesForOvertime1;

        public int DailyNumberOfMinutesForOvertime1 { get => this.dailyNumberOfMinutesForOvertime1; set => this.dailyNumberOfMinutesForOvertime1 = value; }

        private int dailyNumberOfMinutesForOvertime2;

        public int DailyNumberOfMinutesForOvertime2 { get => this.dailyNumberOfMinutesForOvertime2; set => this.dailyNumberOfMinutesForOvertime2 = value; }

        private int weeklyNumberOfMinutesForOvertime1;

        public int WeeklyNumberOfMinutesForOvertime1 { get => this.weeklyNumberOfMinutesForOvertime1; set => this.weeklyNumberOfMinutesForOvertime1 = value; }

        private int weeklyNumberOfMinutesForOvertime2;

        public int WeeklyNumberOfMinutesForOvertime2 { get => this.weeklyNumberOfMinutesForOvertime2; set => this.weeklyNumberOfMinutesForOvertime2 = value; }

        /// <summary>
        /// This flag and the Location flags are int rather than bool, so values other than 0 and 1
        /// can be stored, and readers decide what they mean.
        /// </summary>
        private int excludeDailyOvertimeFromWeeklyOvertimeCalculations;

        public int ExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get => this.excludeDailyOvertimeFromWeeklyOvertimeCalculations; set => this.excludeDailyOvertimeFromWeeklyOvertimeCalculations = value; }

        private double lastActivityDate;

        public double LastActivityDate { get => this.lastActivityDate; set => this.lastActivityDate = value; }

        private double locationLatitude;

        public double LocationLatitude { get => this.locationLatitude; set => this.locationLatitude = value; }

        private double locationAccuracy;

        public double LocationAccuracy { get => this.locationAccuracy; set => this.locationAccuracy = value; }

        private double locationLongitude;

        public double LocationLongitude { get => this.locationLongitude; set => this.locationLongitude = value; }

        private int locationShouldAutoUpdate;

        public int LocationShouldAutoUpdate { get => this.locationShouldAutoUpdate; set => this.locationShouldAutoUpdate = value; }

        private double locationRadius;

        public double LocationRadius { get => this.locationRadius; set => this.locationRadius = value; }

        private int locationLeaveActionSuppressed;

        public int LocationLeaveActionSuppressed { get => this.locationLeaveActionSuppressed; set => this.locationLeaveActionSuppressed = value; }

        private int clockedInDueToLocation;

        public int ClockedInDueToLocation { get => this.clockedInDueToLocation; set => this.clockedInDueToLocation = value; }

        private string tagNames;

        public string TagNames { get => this.tagNames; set => this.tagNames = value; }

        private int expectedMinutesWorkedPerDay;

        public int ExpectedMinutesWorkedPerDay { get => this.expectedMinutesWorkedPerDay; set => this.expectedMinutesWorkedPerDay = value; }

        /// <summary>
        /// The getter hands out the stored array and the setter keeps the caller's array, so
        /// changing its bytes from either side changes these adjustments too; assign a new array to
        /// replace them separately.
        /// </summary>
        private byte[] currentAdjustments;

        public byte[] CurrentAdjustments { get => this.currentAdjustments; set => this.currentAdjustments = value; }

        private JobClockState clockState;

        public JobClockState ClockState { get => this.clockState; set => this.clockState = value; }

        private double currentPauseDateTimeStartedSince1970;

        public double CurrentPauseDateTimeStartedSince1970 { get => this.currentPauseDateTimeStartedSince1970; set => this.currentPauseDateTimeStartedSince1970 = value; }
    }

    public sealed class DateTimeConverter : ITimeZoneService
    {
        /// <summary>
        /// Returns default, which for a string is null, on every call.
        /// </summary>
        public string GetZoneId()
        {
            return default;
        }

        /// <summary>
        /// The epoch value becomes a DateTime through EpochConverter first, and only that result is
        /// passed to the local conversion; this class adds no offset of its own.
        /// </summary>
        public DateTime ConvertFromEpochSeconds(double epochSeconds)
        {
            return LocalTimeConverter.ToLocalDateTime(EpochConverter.FromEpochSeconds(epochSeconds));
        }

        /// <summary>
        /// Ignores both arguments and always returns TimeSpan.Zero, so adding this offset leaves
        /// any time unchanged, for example 3600 seconds stays 3600.
        /// </summary>
        public TimeSpan GetOffset(double epochSeconds, string zoneId)
        {
            return TimeSpan.Zero;
        }
    }
}
