/*
 * Splits clocked hours into straight time, time-and-a-half and double time, and recomputes each
 * payroll entry's earnings. The public entry points wrap each input in a PayrollEntry, building a
 * list parallel to the input array. They hand both to ApplyOvertimes, which walks them from last
 * to first and runs each eligible entry through ApplyOvertimeRule twice: once against a per-job
 * running total keyed by start time, then against a per-job total keyed by the week boundary from
 * GetWeekKey. Those totals live only for one ApplyOvertimes call, so separate calls never share
 * hours. ClockedTimeEntry is a plain record of one clocked shift and its pay breakdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Payroll
{
	public sealed class OvertimeCalculator
	{
		public OvertimeCalculator() { }

		public IEnumerable<PayrollEntry> ComputeSourceOvertimes(IEnumerable<IEntrySource> sources, System.Threading.CancellationToken cancellationToken)
		{
			// Reuses the sequence when it is already an array, so it is enumerated only once, and
			// the index pairing with results below holds.
			var sourceArray = sources as IEntrySource[] ?? sources.ToArray();
			List<PayrollEntry> results = new List<PayrollEntry>(sourceArray.Length);
			foreach (var source in sourceArray)
			{
				var entry = new PayrollEntry(source);
				results.Add(entry);
				// The token is checked after the entry is added, and a cancelled run returns an
				// empty sequence rather than a partial list.
				if (cancellationToken.IsCancellationRequested)
				{
					return Enumerable.Empty<PayrollEntry>();
				}
			}
			var entries = results;
			{
				var timeEntries = sourceArray;
				// Entries are adjusted in place, so the returned list holds the overtime-adjusted
				// values.
				ApplyOvertimes(entries, timeEntries, cancellationToken);
				return results;
			}
		}

		public IEnumerable<IAnchoredEntry> ComputeOvertimes(IEnumerable<TimeEntry> timeEntries, Employee employee)
		{
			// Convenience overload that cannot be cancelled.
			return ComputeOvertimes(timeEntries, employee, System.Threading.CancellationToken.None);
		}

		public IEnumerable<IAnchoredEntry> ComputeOvertimes(IEnumerable<TimeEntry> timeEntries, Employee employee, System.Threading.CancellationToken cancellationToken)
		{
			var entryArray = timeEntries as TimeEntry[] ?? timeEntries.ToArray();
			List<PayrollEntry> results = new List<PayrollEntry>(entryArray.Length);
			foreach (var timeEntry in entryArray)
			{
				// Unlike the source overload, cancellation is checked before each entry is built.
				if (cancellationToken.IsCancellationRequested)
				{
					return Enumerable.Empty<IAnchoredEntry>();
				}
				var entry = new PayrollEntry(timeEntry, employee);
				results.Add(entry);
			}
			// results and entryArray have equal length and matching order, which ApplyOvertimes
			// relies on when it indexes both with one counter.
			ApplyOvertimes(results, entryArray, cancellationToken);
			return results;
		}

		private void ApplyOvertimes(List<PayrollEntry> entries, TimeEntry[] timeEntries, System.Threading.CancellationToken cancellationToken)
		{
			// Running hour totals per job id. Inside each job they are keyed by DateTime: daily
			// totals by the entry's exact start value, weekly totals by the value from GetWeekKey.
			Dictionary<int, JobLog> dailyLogs = new Dictionary<int, JobLog>();
			Dictionary<int, JobLog> weeklyLogs = new Dictionary<int, JobLog>();
			// The stored setting is shifted up by one before it becomes the calendar's first
			// weekday.
			var firstWeekday = Convert.ToInt32(AppServices.UserSettingsProvider.GetSetting(StringResources.Get(2119))) + 1;
			WeekCalendar calendar = new WeekCalendar();
			calendar.FirstWeekday = firstWeekday;

			// Runs from the last index to the first. Entries reached early build up the totals, so
			// the thresholds are crossed by entries at lower indexes. Cancelling stops the loop,
			// and any entries not yet reached keep the values set when they were constructed.
			for (var index = timeEntries.Count() - 1; index > -1; index--)
			{
				if (cancellationToken.IsCancellationRequested)
				{
					break;
				}

				var timeEntry = timeEntries[index];
				var entry = entries[index];

				// Starts every entry as all straight time. Entries that skip the rules below keep
				// this split.
				entry.StraightTimeHours = entry.FractionalDuration;
				entry.StraightTimeEarnings = entry.MoneyEarned;

				// Only entries not excluded, and with at least one daily or weekly rate set, take
				// part in the totals.
				if (!timeEntry.ExcludeFromOvertimeCalculations &&
					!(timeEntry.DailyOvertime.Rate1 == OvertimeRate.None &&
						timeEntry.DailyOvertime.Rate2 == OvertimeRate.None &&
						timeEntry.WeeklyOvertime.Rate1 == OvertimeRate.None &&
						timeEntry.WeeklyOvertime.Rate2 == OvertimeRate.None))
				{
					var started = timeEntry.DateTimeStarted;
					var weekKey = GetWeekKey(timeEntry, entry.PayFrequency,
						entry.WeekStartDay, entry.PayPeriodStartDate, calendar);

					DailyEntry dayTotal = GetOrAddDailyEntry(GetJobEntries(dailyLogs, timeEntry.JobId), started);
					decimal dailyOvertimeHours = ApplyOvertimeRule(dayTotal, timeEntry.DailyOvertime, entry, 0);

					DailyEntry weekTotal = GetOrAddDailyEntry(GetJobEntries(weeklyLogs, timeEntry.JobId), weekKey);

					// When the job asks for it, hours already paid as daily overtime are left out
					// of the weekly total, so the same hours are not counted toward weekly
					// overtime again.
					if (timeEntry.JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations)
					{
						decimal weeklyOvertimeHours = ApplyOvertimeRule(weekTotal, timeEntry.WeeklyOvertime, entry, dailyOvertimeHours);
					}
					else
					{
						ApplyOvertimeRule(weekTotal, timeEntry.WeeklyOvertime, entry, 0);
					}
				}
			}
		}

		/// <summary>
		/// Adds this entry's hours, less excludedHours, to the running total and splits them
		/// between Rate2, Rate1 and straight time. It accumulates overtime on the entry, rewrites
		/// the entry's straight time and MoneyEarned, and returns the overtime hours it assigned.
		/// </summary>
		private decimal ApplyOvertimeRule(DailyEntry total, OvertimeRule rule, PayrollEntry entry, decimal excludedHours)
		{
			decimal secondMultiplier;
			switch (rule.Rate2)
			{
				case OvertimeRate.None:
					secondMultiplier = decimal.One;
					break;
				case OvertimeRate.TimeAndAHalf:
					secondMultiplier = 1.5M;
					break;
				case OvertimeRate.DoubleTime:
					secondMultiplier = 2.0M;
					break;
				default:
					// An unknown rate gives a multiplier of zero.
					secondMultiplier = default;
					break;
			}

			decimal firstMultiplier;
			switch (rule.Rate1)
			{
				case OvertimeRate.None:
					firstMultiplier = decimal.One;
					break;
				case OvertimeRate.TimeAndAHalf:
					firstMultiplier = 1.5M;
					break;
				case OvertimeRate.DoubleTime:
					firstMultiplier = 2.0M;
					break;
				default:
					firstMultiplier = default;
					break;
			}

			decimal baseRate = Convert.ToDecimal(entry.BaseHourlyRate);
			decimal hours = entry.FractionalDuration;
			decimal excluded = excludedHours;
			decimal priorHours = Convert.ToDecimal(total.FractionalHours);
			hours -= excluded;

			// Thresholds combine whole hours and minutes, so 7 hours 30 minutes gives 7.5.
			decimal firstThreshold = (decimal)rule.NumberOfMinutesForOvertime1 / 60 + (decimal)rule.NumberOfHoursForOvertime1;
			decimal secondThreshold = (decimal)rule.NumberOfMinutesForOvertime2 / 60 + (decimal)rule.NumberOfHoursForOvertime2;

			decimal totalHours = priorHours + hours;
			decimal overtimeHours = 0;
			// If the total was already past the second threshold before this entry, the whole
			// entry is paid at Rate2.
			if (rule.Rate2 != OvertimeRate.None && priorHours > secondThreshold)
			{
				var rate = baseRate * secondMultiplier;
				var earnings = hours * rate;

				entry.IncludesOvertimePay = entry.IncludesOvertimePay || secondMultiplier > 1.0M;

				overtimeHours += hours;
				AddOvertime(entry, rule.Rate2, earnings, hours);
			}
			else if ((totalHours > secondThreshold && rule.Rate2 != OvertimeRate.None) || (totalHours > firstThreshold && rule.Rate1 != OvertimeRate.None))
			{
				decimal secondRateHours;
				if (rule.Rate2 == OvertimeRate.None)
				{
					secondRateHours = 0;
				}
				else
				{
					secondRateHours = totalHours - secondThreshold;
				}

				// An entry can never contribute more Rate2 hours than its own length.
				if (secondRateHours > hours)
				{
					secondRateHours = hours;
				}

				decimal firstRateHours;
				if (secondRateHours > 0)
				{
					var secondRate = baseRate * secondMultiplier;
					var secondEarnings = secondRateHours * secondRate;

					entry.IncludesOvertimePay = entry.IncludesOvertimePay || secondMultiplier > 1.0M;

					overtimeHours += secondRateHours;
					AddOvertime(entry, rule.Rate2, secondEarnings, secondRateHours);
				}
				// Clamping a negative result here matters: with a total of 10 against a threshold
				// of 12, the -2 would otherwise raise the Rate1 hours by 2 below.
				if (secondRateHours < 0)
				{
					secondRateHours = 0;
				}


				if (rule.Rate1 == OvertimeRate.None)
				{
					firstRateHours = 0;
				}
				else
				{
					firstRateHours = totalHours - firstThreshold;
					firstRateHours -= secondRateHours;

					var remainingHours = hours - secondRateHours;
					if (firstRateHours > remainingHours)
					{
						firstRateHours = remainingHours;
					}
				}

				if (firstRateHours > 0)
				{
					var firstRate = baseRate * firstMultiplier;
					var firstEarnings = firstRateHours * firstRate;

					entry.IncludesOvertimePay = entry.IncludesOvertimePay || firstMultiplier > 1.0M;

					overtimeHours += firstRateHours;
					AddOvertime(entry, rule.Rate1, firstEarnings, firstRateHours);
				}
			}

			// The total grows by the hours after exclusion, whether or not any overtime was found.
			total.FractionalHours += Convert.ToDouble(hours);

			if (overtimeHours > 0)
			{
				// When no overtime is found, straight time keeps whatever value it already had,
				// either the full duration or a previous rule's result.
				entry.StraightTimeHours = hours - overtimeHours;
			}

			// Earnings are rebuilt from the parts and not adjusted incrementally. This way the
			// second call for the same entry (the weekly one) includes overtime that the daily
			// call added.
			var straightEarnings = entry.StraightTimeHours * baseRate;
			entry.StraightTimeEarnings = straightEarnings;
			var totalEarnings = straightEarnings;
			totalEarnings += entry.TimeAndAHalfEarnings;
			totalEarnings += entry.DoubleTimeEarnings;
			totalEarnings += entry.ExtraIncome;

			entry.MoneyEarned = totalEarnings;

			return overtimeHours;
		}

		/// <summary>
		/// Adds to the matching bucket. Rates other than TimeAndAHalf and DoubleTime change
		/// nothing.
		/// </summary>
		private void AddOvertime(PayrollEntry entry, OvertimeRate rate, decimal earnings, decimal hours)
		{
			if (rate == OvertimeRate.TimeAndAHalf)
			{
				var halfHours = entry.TimeAndAHalfHours;
				halfHours += hours;
				entry.TimeAndAHalfHours = halfHours;

				var halfEarnings = entry.TimeAndAHalfEarnings;
				halfEarnings += earnings;
				entry.TimeAndAHalfEarnings = halfEarnings;
			}
			else if (rate == OvertimeRate.DoubleTime)
			{
				var doubleHours = entry.DoubleTimeHours;
				doubleHours += hours;
				entry.DoubleTimeHours = doubleHours;

				var doubleEarnings = entry.DoubleTimeEarnings;
				doubleEarnings += earnings;
				entry.DoubleTimeEarnings = doubleEarnings;
			}
		}

		/// <summary>
		/// Moves the start forward to the next day whose number matches the target day, or keeps it
		/// if it already matches; the time of day is kept. Example: started day 6, target 2 gives 6
		/// - 4 + 7, a shift of +3 days. Started day 3, target 5 gives +2 days.
		/// </summary>
		private DateTime GetWeekKey(TimeEntry timeEntry, PayFrequency frequency, int weekStartDay, DateTime? periodStart, WeekCalendar calendar)
		{
			int targetDay;
			switch (frequency)
			{
				case PayFrequency.Weekly:
					targetDay = weekStartDay + 1;
					break;
				case PayFrequency.BiWeekly:
				case PayFrequency.FourWeekly:
					// Two- and four-week pay periods anchor the week on the period start's
					// weekday. Here periodStart must have a value.
					var periodStartDate = periodStart.Value.Date;
					targetDay = (int)calendar.GetDayOfWeek(periodStartDate) + 1;
					break;
				default:
					targetDay = Convert.ToInt32(AppServices.UserSettingsProvider.GetSetting(StringResources.Get(2119)));
					// A stored 0 is treated as 7.
					if (targetDay == 0)
					{
						targetDay = 7;
					}
					break;
			}

			var weekKey = timeEntry.DateTimeStarted;
			var startedDay = (int)calendar.GetDayOfWeek(timeEntry.DateTimeStarted) + 1;
			if (startedDay < targetDay)
			{
				weekKey = weekKey.AddDays(targetDay - startedDay);
			}
			else if (startedDay > targetDay)
			{
				weekKey = weekKey.AddDays(-1 * (startedDay - targetDay));
				weekKey = weekKey.AddDays(7);
			}
			return weekKey;
		}

		/// <summary>
		/// Creates a zero-hour total the first time a key is seen, so later entries with the same
		/// key add to the same object.
		/// </summary>
		private DailyEntry GetOrAddDailyEntry(Dictionary<DateTime, DailyEntry> dailyEntries, DateTime date)
		{
			DailyEntry existing;
			if (dailyEntries.TryGetValue(date, out existing))
			{
				return existing;
			}

			DailyEntry created = new DailyEntry();
			created.Date = date;
			created.FractionalHours = 0;
			dailyEntries.Add(date, created);
			return created;
		}

		/// <summary>
		/// Creates a JobLog on the first lookup of a job id and hands back its per-date dictionary
		/// for GetOrAddDailyEntry.
		/// </summary>
		private Dictionary<DateTime, DailyEntry> GetJobEntries(Dictionary<int, JobLog> logs, int jobId)
		{
			JobLog existing;
			if (logs.TryGetValue(jobId, out existing))
			{
				return existing.DailyEntries;
			}

			JobLog created = new JobLog();
			created.JobId = jobId;
			logs.Add(jobId, created);
			return created.DailyEntries;
		}
	}

	/// <summary>
	/// One clocked shift with its location flags, anchor times, tags, adjustments and pay
	/// breakdown. Identity and timing fields can only be set through the constructor, while pay
	/// figures, comment, tags and adjustments stay writable.
	/// </summary>
	public sealed class ClockedTimeEntry : IAnchoredEntry, ClockRecord, HoursReportBase, ClockedTimeEntry2
	{
		public ClockedTimeEntry(int timeWorkedEntryId, int jobId, DateTime dateTimeStarted, bool clockedInDueToLocation, DateTime dateTimeEnded, bool clockedOutDueToLocation, DateTime anchorDateTimeUtc, DateTime justAnchorDateLocal, decimal fractionalDuration, decimal moneyEarned, bool includesOvertimePay, decimal straightTimeHours, decimal straightTimeEarnings,
			decimal timeAndAHalfHours, decimal timeAndAHalfEarnings, decimal doubleTimeHours, decimal doubleTimeEarnings, float baseHourlyRate, string comment, string jobName, bool excludeFromOvertimeCalculations, HashSet<string> tagNames, HashSet<string> jobTagNames, IEnumerable<Adjustment2> adjustments,
			AdjustmentDirection durationAdjustmentDirection, AdjustmentDirection earningsAdjustmentDirection)
		{
			// The tag sets and adjustments are stored as the references passed in, so later
			// changes to those collections show through this object.
			this.JobTagNames = jobTagNames;
			this.TagNames = tagNames;
			this.TimeWorkedEntryId = timeWorkedEntryId;
			this.JobId = jobId;
			this.DateTimeStarted = dateTimeStarted;
			this.ClockedInDueToLocation = clockedInDueToLocation;
			this.DateTimeEnded = dateTimeEnded;
			this.ClockedOutDueToLocation = clockedOutDueToLocation;
			this.AnchorDateTimeUtc = anchorDateTimeUtc;
			this.JustAnchorDateLocal = justAnchorDateLocal;
			this.FractionalDuration = fractionalDuration;
			this.MoneyEarned = moneyEarned;
			this.IncludesOvertimePay = includesOvertimePay;
			this.StraightTimeHours = straightTimeHours;
			this.StraightTimeEarnings = straightTimeEarnings;
			this.TimeAndAHalfHours = timeAndAHalfHours;
			this.TimeAndAHalfEarnings = timeAndAHalfEarnings;
			this.DoubleTimeHours = doubleTimeHours;
			this.DoubleTimeEarnings = doubleTimeEarnings;
			this.BaseHourlyRate = baseHourlyRate;
			this.Comment = comment;
			this.JobName = jobName;
			this.ExcludeFromOvertimeCalculations = excludeFromOvertimeCalculations;
			this.Adjustments = adjustments;
			this.DurationAdjustmentDirection = durationAdjustmentDirection;
			this.EarningsAdjustmentDirection = earningsAdjustmentDirection;
		}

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

		public IEnumerable<Adjustment2> Adjustments { get; set; }

		public AdjustmentDirection DurationAdjustmentDirection { get; set; }

		public AdjustmentDirection EarningsAdjustmentDirection { get; set; }

		/// <summary>
		/// Not set by the constructor, so it stays null until assigned.
		/// </summary>
		public HashSet<string> SystemTagNames { get; set; }
	}
}
