using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
	/// <summary>
	/// Applies daily and weekly overtime to entries in place on their views, accumulating hours per
	/// job per day and per job per week so each entry is paid against the hours counted before it.
	/// </summary>
	public class TimeEntryOvertimeApplier {
		/// <summary>
		/// Gets collection of TimeWorkedEntryWithJobPayDetailViews.  
		/// </summary>
		/// <param name="entries"></param>
		/// <param name="cancellationToken"></param>
		/// <remarks>
		/// IMPORTANT ASSUMPTION: the view only needs the Job's Payment Period Frequency, seed date, and the day
        /// value to calculate the anchor date, so the entries are cast to TimeWorkedEntryForPayCalc objects to access
        /// those particular properties but the caller is expected to only have a collection of TimeWorkedEntries.  It
		/// is possible then that a call may have ArgumentNullExceptions because one or more of these properties
		/// are not set.  This was done to provide clarity over arbitrary casting, conversion, or ignoring warnings
		/// in places having to call this method.
		/// </remarks>
		/// <returns>The time entry with job pay details views.</returns>
		public IEnumerable<TimeWorkedEntryWithJobPayDetailsView> GetTimeEntryWithJobPayDetailsViewsWithOvertimeApplied(IEnumerable<TimeWorkedEntryForPayCalc> entries, CancellationToken cancellationToken) {
			// Materialized once so the same array can be indexed in parallel with the view list in
			// Process; the two must stay the same length and order.
			var timeWorkedEntries = entries as TimeWorkedEntryForPayCalc[] ?? entries.ToArray();
			var timeWorkedEntryWithJobPayDetailsViews = new List<TimeWorkedEntryWithJobPayDetailsView>(timeWorkedEntries.Length);
            foreach (var timeWorkedEntry in timeWorkedEntries)
			{
				TimeWorkedEntryWithJobPayDetailsView view = new TimeWorkedEntryWithJobPayDetailsView(timeWorkedEntry);
				timeWorkedEntryWithJobPayDetailsViews.Add(view);
                // On cancellation nothing partial is returned, so callers see an empty result
                // rather than views without overtime applied.
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<TimeWorkedEntryWithJobPayDetailsView>();
                }
			}

			// Process runs after every view exists because it walks the array backwards by index
			// and reads the view at the same index.
			Process(timeWorkedEntryWithJobPayDetailsViews, timeWorkedEntries, cancellationToken);

			return timeWorkedEntryWithJobPayDetailsViews;
		}

        public IEnumerable<ITimeWorkedEntryView> GetTimeEntryViewsWithOvertimeApplied(IEnumerable<TimeWorkedEntry> entries, Job job)
        {
            return GetTimeEntryViewsWithOvertimeApplied(entries, job, CancellationToken.None);
        }

        public IEnumerable<ITimeWorkedEntryView> GetTimeEntryViewsWithOvertimeApplied(IEnumerable<TimeWorkedEntry> entries, Job job, CancellationToken cancellationToken)
        {
            var timeWorkedEntries = entries as TimeWorkedEntry[] ?? entries.ToArray();
            var timeWorkedEntryWithJobPayDetailsViews = new List<TimeWorkedEntryWithJobPayDetailsView>(timeWorkedEntries.Length);
            foreach (var timeWorkedEntry in timeWorkedEntries)
            {
                // Checked before building each view, so cancellation here also returns an empty
                // sequence instead of a partial list.
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<ITimeWorkedEntryView>();
                }

                TimeWorkedEntryWithJobPayDetailsView view = new TimeWorkedEntryWithJobPayDetailsView(timeWorkedEntry, job);
                timeWorkedEntryWithJobPayDetailsViews.Add(view);
            }

            Process(timeWorkedEntryWithJobPayDetailsViews, timeWorkedEntries, cancellationToken);

            return timeWorkedEntryWithJobPayDetailsViews; 
        }

	    /// <summary>
	    /// Mutates the views; the per-job dictionaries carry running hour totals across entries, so
	    /// the order entries are visited in decides which entries receive overtime.
	    /// </summary>
	    private void Process(List<TimeWorkedEntryWithJobPayDetailsView> timeWorkedEntryWithJobPayDetailsViews, TimeWorkedEntry[] timeWorkedEntries, CancellationToken cancellationToken)
	    {
            //we were hoping we could use an composite key of job id and date, but, oddly, the composite key object comparison was failing,
            //so we have gone with the per job per date dictionary approach.

            //also, while in theory we could separate the job Ids into its own grouping, it seems unlikely this would actually be
            //any faster and might actually slow everything down.  Of course it would be preferable to break this apart and use
            //Parallel Extensions, but the methods it calls (and their properties and methods, and the methods they call in turn, and so forth)
            //don't appear to bede designed for parallelization.

            var weeksByJobId = new Dictionary<int, DatesByJobId>();
            var payPeriodsByJobId = new Dictionary<int, DatesByJobId>();

            // The stored setting is shifted by one so it matches the one-based day numbers used
            // when anchoring weeks.
            var weekStartsOn = Convert.ToInt32(UserSettings.UserSettingsProvider.GetSettingValueForName("weekStartsOn")) + 1;
            var calendar = new CalendarWrapper { FirstWeekday = weekStartsOn };

			// Iterates from the last entry to the first; the running totals therefore fill in that
			// order, and overtime lands on entries visited later once a threshold is crossed.
			for (var i = timeWorkedEntries.Count() - 1; i > -1; i--)
			{
                if (cancellationToken.IsCancellationRequested)
                {
                    // Breaking leaves later-visited views with only their straight-time defaults,
                    // since those are assigned per entry inside the loop.
                    break;
                }

				var timeWorkedEntry = timeWorkedEntries[i];
				var view = timeWorkedEntryWithJobPayDetailsViews[i];

				// Every entry starts as all straight time so excluded entries and entries with no
				// overtime rules still carry complete figures.
				view.StraightTimeHours = view.FractionalDuration;
				view.StraightTimeEarnings = view.MoneyEarned;

                // Excluded entries are skipped before the running totals are updated, so their
                // hours never count toward any threshold.
                if (timeWorkedEntry.ExcludeFromOvertimeCalculations)
                {
                    continue;
                }

			    if (timeWorkedEntry.DailyOvertime.Rate1 == OvertimeRate.NoOvertime && timeWorkedEntry.DailyOvertime.Rate2 == OvertimeRate.NoOvertime
			        && timeWorkedEntry.WeeklyOvertime.Rate1 == OvertimeRate.NoOvertime && timeWorkedEntry.WeeklyOvertime.Rate2 == OvertimeRate.NoOvertime)
			    {
			        // With all four rates off there is nothing to apply and the entry's hours are
			        // likewise kept out of the totals.
			        continue;
			    }

                //for the daily overtime calculations, we need to group the entries by date.
                //in the case of the daily calculations, we group by the date of the entry itself
				var anchorDateForDailyOvertime = timeWorkedEntry.JustAnchorDateLocal;

                //for the weekly overtime calculations, we need to group the entries by week.
                //in the case of the weekly calculations, the date we use for grouping will depend
                //on the pay period configuration
                var anchorDateForWeeklyOvertime = GetWeekByPayPeriodConfiguration(
                    timeWorkedEntry,
                    view.PaymentFrequency,
                    view.PayPeriodDay,
                    view.SeedPayPeriodEndDate,
                    calendar);

                // Weekly totals are keyed by job and by the week-end anchor date, so entries from
                // different jobs never share a weekly threshold.
                var hoursByDateForWeek = GetHoursByDate(GetDatesByJobId(weeksByJobId, timeWorkedEntry.JobId), anchorDateForWeeklyOvertime);
                // Daily totals are keyed by job and by the entry's own local date, despite the
                // pay-period name.
                var hoursByDateForPayPeriod = GetHoursByDate(GetDatesByJobId(payPeriodsByJobId, timeWorkedEntry.JobId), anchorDateForDailyOvertime);

                //we group by the week by pay period so we correctly add theoriginal hours to it.
                //now, we track these sorts of overtime rules by day
                //for example, if people have overtime rules for if they work 10 hours in a day
                //they get overtime because they worked 10 hours in a day, so we need to retain the 
                //daily hours if we don't want to unintentionally screw that person.

                decimal hoursUsedByConsecutiveDailyOvertime = ProcessOvertimeForDate(hoursByDateForPayPeriod, timeWorkedEntry.DailyOvertime, view, Decimal.Zero);

				// Hours already paid as daily overtime are subtracted from this entry's duration
				// before the weekly rules run, so they are not paid twice. When set, they are also
				// left out of the weekly total.
				if(timeWorkedEntry.JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations)
				{
					ProcessOvertimeForDate(hoursByDateForWeek, timeWorkedEntry.WeeklyOvertime, view, hoursUsedByConsecutiveDailyOvertime);
				}
				else
				{
					ProcessOvertimeForDate(hoursByDateForWeek, timeWorkedEntry.WeeklyOvertime, view, hoursUsedByConsecutiveDailyOvertime);
					// The daily overtime hours still count toward the weekly total for later entries.
					hoursByDateForWeek.FractionalHours += Convert.ToDouble(hoursUsedByConsecutiveDailyOvertime);
				}
			}
	    }

		/// <summary>
		/// Splits one entry's duration into threshold 2, threshold 1 and straight portions given
		/// the hours already recorded for the same day or week, then adds the entry's counted
		/// duration to that running total. Returns the overtime hours found. Example: threshold1
		/// 8h, thresholds2 12h, 7h already recorded, 6h entry gives 1h straight, 4h at rate 1 and
		/// 1h at rate 2.
		/// </summary>
		private decimal ProcessOvertimeForDate(HoursByDate hoursByDate, OvertimeSettings overtimeSettings, TimeWorkedEntryWithJobPayDetailsView view, decimal hoursToExclude)
		{

			decimal overtimeRate1 = Decimal.Zero;
            switch (overtimeSettings.Rate1)
            {
                case OvertimeRate.NoOvertime:
                    overtimeRate1 = 1.0m;
                    break;
                case OvertimeRate.TimeAndAHalf:
                    overtimeRate1 = 1.5m;
                    break;
                case OvertimeRate.DoubleTime:
                    overtimeRate1 = 2.0m;
                    break;
            }
            decimal overtimeRate2 = default(decimal);
            switch (overtimeSettings.Rate2)
            {
                case OvertimeRate.NoOvertime:
                    overtimeRate2 = 1.0m;
                    break;
                case OvertimeRate.TimeAndAHalf:
                    overtimeRate2 = 1.5m;
                    break;
                case OvertimeRate.DoubleTime:
                    overtimeRate2 = 2.0m;
                    break;
            }
			// BaseHourlyRate is a float, so it is converted to decimal before any earnings
			// arithmetic.
			var baseHourlyRate = Convert.ToDecimal(view.BaseHourlyRate);

			var duration = view.FractionalDuration;
			var durationExcludeHours = hoursToExclude;
			var dateHours = Convert.ToDecimal(hoursByDate.FractionalHours);

			// The excluded daily overtime hours shrink both what this entry adds to the weekly
			// total and what it can be paid for.
			duration -= durationExcludeHours;

            // A threshold is its hours plus minutes as a fraction; 7 hours 30 minutes gives 7.5.
            var threshold1 = decimal.Zero + (overtimeSettings.NumberOfMinutesForOvertime1 / 60m) + overtimeSettings.NumberOfHoursForOvertime1;
            var threshold2 = decimal.Zero + (overtimeSettings.NumberOfMinutesForOvertime2 / 60m) + overtimeSettings.NumberOfHoursForOvertime2;
            var totalHoursForDate = dateHours + duration;

            decimal overtimeHours = default(decimal);
            //case 1, when easy math to grab as much as possible of the threshold 2 overtime requirement that isn't there already
            if (overtimeSettings.Rate2 != OvertimeRate.NoOvertime
                && dateHours > threshold2)
            {
                //case 1 is where I assume that we are already at our highest threshold from the threshold 1 effort.
                //that if the day is less than threshold2 hours we won't end up with any higher threshold overtime
                //on this entry, because we are over threshold 1

                var rate = overtimeRate2;

                var overtimeAdjustmentRate = baseHourlyRate * rate;
                var overtimeAdjustmentAmount = duration * overtimeAdjustmentRate;

                // The flag only ever turns on; a rate of exactly 1.0 never sets it.
                view.IncludesOvertimePay = view.IncludesOvertimePay || rate > 1.0m;

                overtimeHours += duration;

                RecordOvertimePortionForEntryView(view, overtimeSettings.Rate2, overtimeAdjustmentAmount, duration);
            }
			//threshold 1 and 2 but threshold 1 hasn't been reached yet and/or we want threshold 2 rate for threshold 1 overtime
            else if (totalHoursForDate > threshold2 && overtimeSettings.Rate2 != OvertimeRate.NoOvertime || totalHoursForDate > threshold1 && overtimeSettings.Rate1 != OvertimeRate.NoOvertime)
            {
                decimal overtimeAmountTrailingThreshold2;
                if ((overtimeSettings.Rate2 == OvertimeRate.NoOvertime))
                {
                    overtimeAmountTrailingThreshold2 = default(decimal);
                }
                else
                {
                    overtimeAmountTrailingThreshold2 = totalHoursForDate - threshold2;
                }

                // Capped at this entry's duration so hours recorded before the entry are never
                // paid again here.
                if (overtimeAmountTrailingThreshold2 > duration)
                {
                    overtimeAmountTrailingThreshold2 = duration;
                }

                if (overtimeAmountTrailingThreshold2 > decimal.Zero)
                {
                    //we want the entire difference for the portion of the time that exceeds the total threshold 2 time
                    var rate = overtimeRate2;

                    var overtimeAdjustmentRate = baseHourlyRate * rate;
                    var overtimeAdjustmentAmount = overtimeAmountTrailingThreshold2 * overtimeAdjustmentRate;

                    view.IncludesOvertimePay = view.IncludesOvertimePay || rate > 1.0m;

                    overtimeHours += overtimeAmountTrailingThreshold2;

                    RecordOvertimePortionForEntryView(view, overtimeSettings.Rate2, overtimeAdjustmentAmount, overtimeAmountTrailingThreshold2);
                }

                // Clamped to zero before the threshold 1 step so a total still below threshold 2
                // does not raise the threshold 1 share.
                if (overtimeAmountTrailingThreshold2 < decimal.Zero)
                {
                    overtimeAmountTrailingThreshold2 = default(decimal);
                }

                decimal overtimeAmountTrailingThreshold1;
                if (overtimeSettings.Rate1 == OvertimeRate.NoOvertime)
                {
                    overtimeAmountTrailingThreshold1 = default(decimal);
                }
                else
                {
                    overtimeAmountTrailingThreshold1 = totalHoursForDate - threshold1;

                    // Hours past threshold 2 are taken out so the band between the two thresholds
                    // is not paid twice.
                    overtimeAmountTrailingThreshold1 -= overtimeAmountTrailingThreshold2;

                    var maxOvertime1Hours = duration - overtimeAmountTrailingThreshold2;

                    if (overtimeAmountTrailingThreshold1 > maxOvertime1Hours)
                    {
                        overtimeAmountTrailingThreshold1 = maxOvertime1Hours;
                    }

                    if (overtimeAmountTrailingThreshold1 > decimal.Zero)
                    {
                        //the portion between threshold 1 and threshold 2 is paid at the threshold 1 rate
                        var rate = overtimeRate1;

                        var overtimeAdjustmentRate = baseHourlyRate * rate;
                        var overtimeAdjustmentAmount = overtimeAmountTrailingThreshold1 * overtimeAdjustmentRate;

                        view.IncludesOvertimePay = view.IncludesOvertimePay || rate > 1.0m;

                        overtimeHours += overtimeAmountTrailingThreshold1;

                        RecordOvertimePortionForEntryView(view, overtimeSettings.Rate1, overtimeAdjustmentAmount, overtimeAmountTrailingThreshold1);
                    }
                }
            }


            // The running total grows by the counted duration whether or not overtime applied, so
            // later entries see these hours.
            hoursByDate.FractionalHours += Convert.ToDouble(duration);

			//if any overtime applied, the straight hours are the duration less the overtime hours
            if (overtimeHours > Decimal.Zero)
			{
                // Only overwritten when overtime was found; otherwise the straight hours set
                // earlier are kept. For weekly rules this also replaces the daily result set by
                // the earlier call.
                view.StraightTimeHours = duration - overtimeHours;
			}

            decimal straightTimeEarnings = view.StraightTimeHours * baseHourlyRate;
            view.StraightTimeEarnings = straightTimeEarnings;

            decimal moneyEarned = straightTimeEarnings;
            moneyEarned += view.TimeAndAHalfEarnings;
            moneyEarned += view.DoubleTimeEarnings;
            // Total pay is rebuilt from the split parts plus the entry's earnings adjustment,
            // replacing the value derived from the entry.
            moneyEarned += view.EarningsAdjustment;

            view.MoneyEarned = moneyEarned;

		    return overtimeHours;
		}

	    /// <summary>
	    /// Adds to the running time-and-a-half or double-time totals; any other rate records
	    /// nothing.
	    /// </summary>
	    private void RecordOvertimePortionForEntryView(TimeWorkedEntryWithJobPayDetailsView view, OvertimeRate overtimeRate, decimal overtimeEarnings, decimal overtimeDuration)
	    {
            if(overtimeRate == OvertimeRate.TimeAndAHalf)
            {
                decimal hours = view.TimeAndAHalfHours;
                decimal earnings = view.TimeAndAHalfEarnings;

                hours += overtimeDuration;
                earnings += overtimeEarnings;

                view.TimeAndAHalfHours = hours;
                view.TimeAndAHalfEarnings = earnings;
            }
            else if(overtimeRate == OvertimeRate.DoubleTime)
            {
                decimal hours = view.DoubleTimeHours;
                decimal earnings = view.DoubleTimeEarnings;

                hours += overtimeDuration;
                earnings += overtimeEarnings;

                view.DoubleTimeHours = hours;
                view.DoubleTimeEarnings = earnings;
            }
	    }

		/// <summary>
		/// Returns the last day of the week holding the entry, that is the next date, counting the
		/// entry's own date, whose one-based day number equals the chosen week boundary day.
		/// </summary>
		private DateTime GetWeekByPayPeriodConfiguration(TimeWorkedEntry entry, JobPaymentFrequency paymentFrequency,
            int payPeriodDay, DateTime? seedPayPeriodEndDate, CalendarWrapper calendar)
		{
            int weekStartDayNumber;
            switch (paymentFrequency)
            {
                case JobPaymentFrequency.Weekly:

                    // Weekly pay uses the job's pay period day, shifted to one-based.
                    weekStartDayNumber = payPeriodDay + 1;

                    break;
                case JobPaymentFrequency.BiWeekly:
                case JobPaymentFrequency.EveryFourWeeks:
                    
                    // Bi-weekly kinds take the weekday of the seed pay period end date, so a
                    // missing seed date throws here.
                    DateTime biWeeklyWeekEnd = seedPayPeriodEndDate.Value.Date;
                    weekStartDayNumber = ((int)calendar.GetDayOfWeek(biWeeklyWeekEnd))+1;

                    break;
                default:

                    weekStartDayNumber = Convert.ToInt32(UserSettings.UserSettingsProvider.GetSettingValueForName("weekStartsOn"));
			        // A stored zero is mapped to 7 so it falls in the one-based range of 1 to 7.
			        if (weekStartDayNumber == 0) 
                    { 
                        weekStartDayNumber = 7; 
                    }
                    
                    break;
            }

            DateTime jobDate = entry.JustAnchorDateLocal;

            var dayNumber = ((int) calendar.GetDayOfWeek(entry.JustAnchorDateLocal))+1;
			if (dayNumber < weekStartDayNumber) 
            {
                 // Example: entry on day 3 with boundary day 5 moves forward 2 days.
                 jobDate = jobDate.AddDays(weekStartDayNumber - dayNumber);
             }
             else if (dayNumber > weekStartDayNumber) 
             {
                 jobDate = jobDate.AddDays(-1*(dayNumber - weekStartDayNumber));
                 // Past the boundary day, the date goes back to that week's boundary day and then
                 // forward a week; day 6 with boundary 5 moves forward 6 days.
                 jobDate = jobDate.AddDays(7);
             }

            return jobDate;
		}

		/// <summary>
		/// Returns the running total for the date, creating a zero total on first use so callers
		/// can add to it in place.
		/// </summary>
		private HoursByDate GetHoursByDate(Dictionary<DateTime, HoursByDate> hoursByDate, DateTime date)
		{
			HoursByDate result;
			if (hoursByDate.TryGetValue(date, out result))
			{
				return result;
			}

			var entry = new HoursByDate { Date = date, FractionalHours = 0 };
			hoursByDate.Add(date, entry);

			return entry;
		}

        /// <summary>
        /// Returns the per-date totals for a job, creating an empty set on first use.
        /// </summary>
        private Dictionary<DateTime, HoursByDate> GetDatesByJobId(Dictionary<int, DatesByJobId> datesByJobId, int jobId)
        {
            DatesByJobId result;
            if (datesByJobId.TryGetValue(jobId, out result))
            {
                return result.Dates;
            }

            var entriesByDateByJobId = new DatesByJobId { JobId = jobId };
            datesByJobId.Add(jobId, entriesByDateByJobId);

            return entriesByDateByJobId.Dates;
        }
	}

    /// <summary>
    /// An immutable-by-default snapshot of an entry view built from values; pay figures stay
    /// settable.
    /// </summary>
    public class TimeWorkedEntryViewFromValues : ITimeWorkedEntryView
    {
        public int TimeWorkedEntryId { get; private set; }
        public int JobId { get; private set; }
        public DateTime DateTimeStarted { get; private set; }
        public bool ClockedInDueToLocation { get; private set; }
        public DateTime DateTimeEnded { get; private set; }
        public bool ClockedOutDueToLocation { get; private set; }
        public DateTime AnchorDateTimeUtc { get; private set; }
        public DateTime JustAnchorDateLocal { get; private set; }
        public decimal FractionalDuration { get; set; }
        public decimal MoneyEarned { get; set; }
        public bool IncludesOvertimePay { get; set; }
        public decimal StraightTimeHours { get; set; }
        public decimal StraightTimeEarnings { get; set; }
        public decimal TimeAndAHalfHours { get; set; }
        public decimal TimeAndAHalfEarnings { get; set; }
        public decimal DoubleTimeHours { get; set; }
        public decimal DoubleTimeEarnings { get; set; }
        public float BaseHourlyRate { get; private set; }
        public string Comment { get; set; }
        public string JobName { get; private set; }
        public bool ExcludeFromOvertimeCalculations { get; private set; }
		public HashSet<string> TagNames { get; set; }
		public HashSet<string> JobTagNames { get; set; }
		public IEnumerable<Adjustment> Adjustments { get; set; }
		public TimeEntryAdjustmentDirection DurationAdjustmentDirection { get; set; }
		public TimeEntryAdjustmentDirection EarningsAdjustmentDirection { get; set; }

        public HashSet<string> SystemTagNames { get; set; } 

        public TimeWorkedEntryViewFromValues(int timeWorkedEntryId, int jobId, DateTime dateTimeStarted, bool clockedInDueToLocation, DateTime dateTimeEnded, bool clockedOutDueToLocation, DateTime date, DateTime justDate, decimal fractionalDuration,
			decimal moneyEarned, bool includesOvertimePay, decimal straightTimeHours, decimal straightTimeEarnings, decimal timeAndAHalfHours, decimal timeAndAHalfEarnings, decimal doubleTimeHours,
			decimal doubleTimeEarnings, float baseHourlyRate, string comment, string jobName, bool excludeFromOvertimeCalculations, HashSet<string> tagNames, HashSet<string> jobTagNames,
			IEnumerable<Adjustment> adjustments, TimeEntryAdjustmentDirection durationAdjustmentDirection, TimeEntryAdjustmentDirection earningsAdjustmentDirection)
        {
			JobTagNames = jobTagNames;
			TagNames = tagNames;
            TimeWorkedEntryId = timeWorkedEntryId;
            JobId = jobId;
            DateTimeStarted = dateTimeStarted;
            DateTimeEnded = dateTimeEnded;
            ClockedInDueToLocation = clockedInDueToLocation;
            ClockedOutDueToLocation = clockedOutDueToLocation;
            AnchorDateTimeUtc = date;
            JustAnchorDateLocal = justDate;
            FractionalDuration = fractionalDuration;
            MoneyEarned = moneyEarned;
            IncludesOvertimePay = includesOvertimePay;
            StraightTimeHours = straightTimeHours;
            StraightTimeEarnings = straightTimeEarnings;
            TimeAndAHalfHours = timeAndAHalfHours;
            TimeAndAHalfEarnings = timeAndAHalfEarnings;
            DoubleTimeHours = doubleTimeHours;
            DoubleTimeEarnings = doubleTimeEarnings;
            BaseHourlyRate = baseHourlyRate;
            Comment = comment;
            JobName = jobName;
            ExcludeFromOvertimeCalculations = excludeFromOvertimeCalculations;
			Adjustments = adjustments;
			DurationAdjustmentDirection = durationAdjustmentDirection;
			EarningsAdjustmentDirection = earningsAdjustmentDirection;
        }
    }

    /// <remarks>
    /// IMPORTANT ASSUMPTION: the view only needs the Job's Payment Period Frequency, seed date, and the day
    /// value to calculate the anchor date, so the entries are cast to TimeWorkedEntryForPayCalc objects to access
    /// those particular properties but the caller is expected to only have a collection of TimeWorkedEntries.  It
    /// is possible then that a call may have ArgumentNullExceptions because one or more of these properties
    /// are not set.  This was done to provide clarity over arbitrary casting, conversion, 
    /// or ignoring warnings in places having to call this method.
    /// </remarks>
    public class TimeWorkedEntryWithJobPayDetailsView : ITimeWorkedEntryWithJobPayDetailsView
    {
        private static readonly SystemTagsCalculator _systemTagsCalculator = new SystemTagsCalculator();

        private readonly TimeWorkedEntry _timeWorkedEntry;
        private readonly double _netPercentage;
        private readonly double _payDeductionAmount;

        private readonly JobPaymentFrequency _paymentFrequency;
        private readonly int _payPeriodDay;
        private readonly int _secondPayPeriodDay;
        private readonly DateTime? _seedPayPeriodEndDate;

        private SystemTagsResult _cachedSystemTagsResult;

        /// <summary>
        /// Pay period settings are copied from the pay-calc entry and may be unset, which shows up
        /// later when they are read.
        /// </summary>
        public TimeWorkedEntryWithJobPayDetailsView(TimeWorkedEntryForPayCalc timeWorkedEntry)
        {
            _timeWorkedEntry = timeWorkedEntry;

            IncludesOvertimePay = false;

            _paymentFrequency = timeWorkedEntry.PaymentFrequency;
            _payPeriodDay = timeWorkedEntry.PayPeriodDay;
            _secondPayPeriodDay = timeWorkedEntry.SecondPayPeriodDay;
            _seedPayPeriodEndDate = timeWorkedEntry.SeedPayPeriodEndDate;

            _netPercentage = timeWorkedEntry.NetPercentage;
            _payDeductionAmount = timeWorkedEntry.PayDeductionAmount;

            JobTagNames = timeWorkedEntry.JobTagNames;
        }

        /// <summary>
        /// Pay period settings come from the single job passed in, applied to every entry.
        /// </summary>
        public TimeWorkedEntryWithJobPayDetailsView(TimeWorkedEntry timeWorkedEntry, Job job)
        {
            _timeWorkedEntry = timeWorkedEntry;

            IncludesOvertimePay = false;

            _paymentFrequency = job.PaymentFrequency;
            _payPeriodDay = job.PayPeriodDay;
            _secondPayPeriodDay = job.SecondPayPeriodDay;
            _seedPayPeriodEndDate = job.SeedPayPeriodEndDate;

            _netPercentage = job.NetPercentage;
            _payDeductionAmount = job.PayDeductionAmount;
        }

        private decimal _fractionalDuration;
        private bool _fractionalDurationInitialized;

        /// <summary>
        /// Read lazily from the entry once, then kept; once set, the entry is no longer consulted.
        /// </summary>
        public decimal FractionalDuration
        {
            get
            {
                if (!_fractionalDurationInitialized)
                {
                    _fractionalDurationInitialized = true;
                    _fractionalDuration = _timeWorkedEntry.GetFractionalDuration();
                }
                return _fractionalDuration;
            }
            set
            {
                _fractionalDurationInitialized = true;
                _fractionalDuration = value;
            }
        }


        private decimal _moneyEarned;
        private bool _moneyEarnedInitialized;

        /// <summary>
        /// Same lazy-once rule as the duration; the overtime applier replaces it with the rebuilt
        /// total.
        /// </summary>
        public decimal MoneyEarned
        {
            get
            {
                if (!_moneyEarnedInitialized)
                {
                    _moneyEarnedInitialized = true;
                    _moneyEarned = _timeWorkedEntry.GetMoneyEarned();
                }
                return _moneyEarned;
            }
            set
            {
                _moneyEarnedInitialized = true;
                _moneyEarned = value;
            }
        }

        public bool IncludesOvertimePay { get; set; }
        public decimal StraightTimeHours { get; set; }
        public decimal StraightTimeEarnings { get; set; }
        public decimal TimeAndAHalfHours { get; set; }
        public decimal TimeAndAHalfEarnings { get; set; }
        public decimal DoubleTimeHours { get; set; }
        public decimal DoubleTimeEarnings { get; set; }

        public bool ClockedInDueToLocation
        {
            get { return _timeWorkedEntry.ClockedInDueToLocation; }
        }

        public bool ClockedOutDueToLocation
        {
            get { return _timeWorkedEntry.ClockedOutDueToLocation; }
        }

        public HashSet<string> TagNames { get { return _timeWorkedEntry.TagNames; } set { _timeWorkedEntry.TagNames = value; } }
		public HashSet<string> JobTagNames { get; set; }

        public JobPaymentFrequency PaymentFrequency
        {
            get { return _paymentFrequency; }
        }
        public int PayPeriodDay
        {
            get { return _payPeriodDay; }
        }

        public int SecondPayPeriodDay
        {
            get { return _secondPayPeriodDay; }
        }

        public DateTime? SeedPayPeriodEndDate
        {
            get { return _seedPayPeriodEndDate; }
        }

        public double NetPercentage
        {
            get { return _netPercentage; }
        }

        public double PayDeductionAmount
        {
            get { return _payDeductionAmount; }
        }

        public int TimeWorkedEntryId
        {
            get { return _timeWorkedEntry.TimeWorkedEntryId; }
        }

        public int JobId
        {
            get { return _timeWorkedEntry.JobId; }
        }

        public DateTime DateTimeStarted
        {
            get { return _timeWorkedEntry.DateTimeStarted; }
        }

        public DateTime DateTimeEnded
        {
            get { return _timeWorkedEntry.DateTimeEnded; }
        }

        public DateTime AnchorDateTimeUtc
        {
            get
            {
                return _timeWorkedEntry.AnchorDateTimeUtc;
            }
        }

        public DateTime JustAnchorDateLocal
        {
            get
            {
                return _timeWorkedEntry.JustAnchorDateLocal;
            }
        }

        public float BaseHourlyRate
        {
            get
            {
                return _timeWorkedEntry.EffectiveHourlyRate;
            }
        }

        public string Comment
        {
            get
            {
                return _timeWorkedEntry.Comment;
            }
        }

        public string JobName
        {
            get
            {
                return _timeWorkedEntry.JobName;
            }
        }

        public bool ExcludeFromOvertimeCalculations
        {
            get
            {
                return _timeWorkedEntry.ExcludeFromOvertimeCalculations;
            }
        }

		public IEnumerable<Adjustment> Adjustments
		{
			get { return _timeWorkedEntry.Adjustments; }
		}

		public TimeEntryAdjustmentDirection DurationAdjustmentDirection
		{
			get { return _timeWorkedEntry.DurationAdjustmentDirection; }
		}

		public TimeEntryAdjustmentDirection EarningsAdjustmentDirection
		{
			get { return _timeWorkedEntry.EarningsAdjustmentDirection; }
		}

        public HashSet<string> SystemTagNames
        {
            get
            {
                // The cached result is reused only while it reports itself valid; otherwise tags
                // are recomputed from this view.
                if (_cachedSystemTagsResult != null && _cachedSystemTagsResult.IsValidNow)
                {
                    return _cachedSystemTagsResult.TagNames;
                }

                _cachedSystemTagsResult = _systemTagsCalculator.GetSystemTagNames(this);
                    
                return _cachedSystemTagsResult.TagNames;
            }

        }

        public decimal DurationAdjustment
        {
            get { return _timeWorkedEntry.DurationAdjustment; }
        }

        public decimal EarningsAdjustment
        {
            get { return _timeWorkedEntry.EarningsAdjustment; }
        }

        public decimal NonTaxableEarningsAdjustment
        {
            get { return _timeWorkedEntry.NonTaxableEarningsAdjustment; }
        }
    }
}
