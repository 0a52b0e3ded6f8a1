/*
 * Models one stretch of work on a job and derives its hours and pay on demand. Start and end
 * times, the hourly rate and a list of adjustments are the inputs. Duration, earnings, adjustment
 * totals and the anchor date are computed lazily and kept in nullable cache fields, where null
 * means recompute, and every setter and list change clears the caches that depend on it. Duration
 * is the unrounded span plus time adjustments, then rounded by the job's strategy. Earnings are
 * that duration times the rate, rounded to cents, plus earnings adjustments, some of which read
 * the duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class TimeWorkedEntry : IAdjustableItem
    {
        /// <summary>
        /// Changed only through the adjustment methods at the end of the class, each of which
        /// clears the dependent caches; editing an adjustment object in place after adding it is
        /// not noticed until some later call clears them.
        /// </summary>
        private readonly List<Adjustment> _adjustments = new List<Adjustment>();
        /// <summary>
        /// Each nullable cache below is filled on first read and set back to null when its inputs
        /// change.
        /// </summary>
        private DateTime? _cachedDate;
        private decimal? _cachedDuration;
        private decimal? _cachedDurationAdjustment;
        private TimeEntryAdjustmentDirection _cachedDurationAdjustmentDirection;
        private decimal? _cachedEarnings;
        private decimal? _cachedEarningsAdjustment;
        private TimeEntryAdjustmentDirection _cachedEarningsAdjustmentDirection;
        private DateTime? _cachedJustDate;
        private decimal? _cachedNonTaxableEarningsAdjustment;
        /// <summary>
        /// The date assigner that produced _cachedDate, compared by reference so that swapping the
        /// shared assigner forces the anchor date to be recomputed.
        /// </summary>
        private ITimeEntryDateAssignerProtocol _cachedTimeEntryDateAssigner;
        private decimal? _cachedUnadjustedFractionalDuration;
        /// <summary>
        /// These flags tell "never assigned" apart from "assigned the default DateTime", so the
        /// first assignment always clears the caches even if it matches the default.
        /// </summary>
        private bool _dateTimeEndedSet;
        private bool _dateTimeStartedSet;
        private DateTime _dateTimeStarted;
        private DateTime _dateTimeEnded;
        private IRoundingStrategy _roundingStrategy;
        private float _effectiveHourlyRate;

        /// <summary>
        /// TagNames starts as an empty set, and the hourly rate stays 0 until EffectiveHourlyRate
        /// is assigned.
        /// </summary>
        public TimeWorkedEntry(int jobId, string jobName, IRoundingStrategy roundingStrategy,
            OvertimeSettings dailyOvertime, OvertimeSettings weeklyOvertime, bool jobExcludeDailyOvertimeFromWeeklyOvertimeCalculations)
        {
            JobId = jobId;
            JobName = jobName;
            _roundingStrategy = roundingStrategy;
            DailyOvertime = dailyOvertime;
            WeeklyOvertime = weeklyOvertime;
            JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations = jobExcludeDailyOvertimeFromWeeklyOvertimeCalculations;
            TagNames = new HashSet<string>();
        }

        public TimeWorkedEntry(Job job)
            : this(job.JobId, job.JobName, job.ElapsedTimeRoundingStrategy, job.DailyOvertime, job.WeeklyOvertime, job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations)
        {
            EffectiveHourlyRate = job.HourlyRate;
        }

        #region Properties

        public int TimeWorkedEntryId { get; set; }

        public int JobId { get; set; }

        public string JobName { get; set; }

        public DateTime DateTimeStarted
        {
            get { return _dateTimeStarted; }
            // Assigning through the property passes knownDueToLocation as false, so a changed
            // start time also clears ClockedInDueToLocation.
            set { SetDateTimeStarted(value); }
        }

        public DateTime DateTimeEnded
        {
            get { return _dateTimeEnded; }
            set { SetDateTimeEnded(value); }
        }

        public decimal FractionalDuration
        {
            get { return GetFractionalDuration(); }
        }

        public IReadOnlyList<Adjustment> Adjustments
        {
            get { return _adjustments; }
        }

        public float EffectiveHourlyRate
        {
            get { return _effectiveHourlyRate; }
            // A new rate clears only the earnings cache; duration and adjustment totals do not
            // depend on the rate.
            set
            {
                _effectiveHourlyRate = value;
                _cachedEarnings = null;
            }
        }

        public string Comment { get; set; }

        public bool Exported { get; set; }

        public OvertimeSettings DailyOvertime { get; set; }

        public OvertimeSettings WeeklyOvertime { get; set; }

        public bool JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get; set; }

        public bool ExcludeFromOvertimeCalculations { get; set; }

        public TimeEntryAdjustmentDirection DurationAdjustmentDirection
        {
            get
            {
                // Forces the duration total to be computed, since the direction is set alongside
                // it.
                EnsureCachedDurationAdjustments();
                return _cachedDurationAdjustmentDirection;
            }
        }

        public TimeEntryAdjustmentDirection EarningsAdjustmentDirection
        {
            get
            {
                EnsureCachedEarningsAdjustments();
                return _cachedEarningsAdjustmentDirection;
            }
        }

        public DateTime AnchorDateTimeUtc
        {
            get
            {
                // Recomputed when nothing is cached or the shared assigner is no longer the one
                // that produced the cached value; clearing _cachedJustDate makes the local date
                // follow. With StartDayDateAssigner the anchor is DateTimeStarted.
                if (!_cachedDate.HasValue || _cachedTimeEntryDateAssigner != HoursTrackerBootstrap.SharedInstance.TimeEntryDateAssigner)
                {
                    _cachedTimeEntryDateAssigner = HoursTrackerBootstrap.SharedInstance.TimeEntryDateAssigner;
                    _cachedJustDate = null;
                    _cachedDate = _cachedTimeEntryDateAssigner.DateToUseAsDateOfEntry(this);
                }
                return _cachedDate.Value;
            }
        }

        public DateTime JustAnchorDateLocal
        {
            get
            {
                // Checks the assigner too, because reading AnchorDateTimeUtc is what refreshes
                // _cachedTimeEntryDateAssigner; the local date is then taken from that anchor.
                if (!_cachedJustDate.HasValue || _cachedTimeEntryDateAssigner != HoursTrackerBootstrap.SharedInstance.TimeEntryDateAssigner)
                {
                    _cachedJustDate = AnchorDateTimeUtc.JustLocalDate();
                }
                return _cachedJustDate.Value;
            }
        }

        public bool ClockedInDueToLocation { get; set; }

        public bool ClockedOutDueToLocation { get; set; }

        public HashSet<string> TagNames { get; set; }

        public decimal NonTaxableEarningsAdjustment
        {
            get
            {
                EnsureCachedEarningsAdjustments();
                // Counts only positive earnings from adjustments whose Taxable is false.
                return _cachedNonTaxableEarningsAdjustment ?? 0;
            }
        }

        public decimal DurationAdjustment
        {
            get
            {
                EnsureCachedDurationAdjustments();
                return _cachedDurationAdjustment ?? 0;
            }
        }

        public decimal EarningsAdjustment
        {
            get
            {
                EnsureCachedEarningsAdjustments();
                return _cachedEarningsAdjustment ?? 0;
            }
        }

        #endregion

        public void SetDateTimeStarted(DateTime dateTime, bool knownDueToLocation = false)
        {
            // Setting the same time again, as judged by IsSameTime, returns early, so the caches
            // and ClockedInDueToLocation are left as they were.
            if (_dateTimeStartedSet && DateTimeStarted.IsSameTime(dateTime))
            {
                return;
            }
            _dateTimeStartedSet = true;
            // Every cache derived from the dates is cleared, including adjustment totals, because
            // per-hour earnings adjustments read the duration.
            _cachedDate = null;
            _cachedJustDate = null;
            _cachedDuration = null;
            _cachedEarnings = null;
            _cachedUnadjustedFractionalDuration = null;
            InvalidateAdjustmentDependentCaches();
            _dateTimeStarted = dateTime;
            ClockedInDueToLocation = knownDueToLocation;
        }

        public void SetDateTimeEnded(DateTime dateTime, bool knownDueToLocation = false)
        {
            if (_dateTimeEndedSet && DateTimeEnded.IsSameTime(dateTime))
            {
                return;
            }
            _dateTimeEndedSet = true;
            _cachedDate = null;
            _cachedJustDate = null;
            _cachedDuration = null;
            _cachedEarnings = null;
            _cachedUnadjustedFractionalDuration = null;
            InvalidateAdjustmentDependentCaches();
            _dateTimeEnded = dateTime;
            ClockedOutDueToLocation = knownDueToLocation;
        }

        private decimal GetUnadjustedFractionalDuration()
        {
            // Measured with NoneRoundingStrategy so the job's rounding applies once, after time
            // adjustments are added, rather than to the raw span as well.
            if (!_cachedUnadjustedFractionalDuration.HasValue)
            {
                _cachedUnadjustedFractionalDuration = TimeWorkedCalculator.GetFractionalDurationAsDecimal(DateTimeStarted,
                    DateTimeEnded, NoneRoundingStrategy.Default);
            }
            return _cachedUnadjustedFractionalDuration.Value;
        }

        public decimal GetFractionalDuration()
        {
            if (!_cachedDuration.HasValue)
            {
                // For 8 hours worked and an added 1 hour 30 minutes, value becomes 9.5 before the
                // job's rounding strategy is applied and the result cached.
                decimal value = GetUnadjustedFractionalDuration();

                EnsureCachedDurationAdjustments();
                value += _cachedDurationAdjustment ?? 0;

                value = _roundingStrategy.Round(value);
                _cachedDuration = value;
            }
            return _cachedDuration.Value;
        }

        private void EnsureCachedDurationAdjustments()
        {
            if (!_cachedDurationAdjustment.HasValue)
            {
                // With no adjustments the total is 0, and the loop and the direction update are
                // skipped.
                if (_adjustments.Count == 0)
                {
                    _cachedDurationAdjustment = 0;
                    return;
                }

                decimal totalDurationAdjustment = 0;
                foreach (Adjustment adjustment in _adjustments)
                {
                    if (adjustment.AdjustsTime)
                    {
                        decimal ignored1;
                        decimal durationAdjustmentOfThisAdjustment;
                        // Only the time output is kept; the earnings output is discarded here and
                        // gathered by EnsureCachedEarningsAdjustments.
                        adjustment.AppliedToItem(this, out durationAdjustmentOfThisAdjustment, out ignored1);

                        totalDurationAdjustment += durationAdjustmentOfThisAdjustment;
                    }
                }
                _cachedDurationAdjustment = totalDurationAdjustment;
                _cachedDurationAdjustmentDirection = GetDirectionFromDecimal(_cachedDurationAdjustment);
            }
        }

        private TimeEntryAdjustmentDirection GetDirectionFromDecimal(decimal? value)
        {
            // Null and zero both map to None; otherwise the sign chooses Adding or Subtracting.
            if (!value.HasValue || value == 0)
            {
                return TimeEntryAdjustmentDirection.None;
            }
            if (value > 0)
            {
                return TimeEntryAdjustmentDirection.Adding;
            }
            return TimeEntryAdjustmentDirection.Subtracting;
        }

        public decimal GetMoneyEarned()
        {
            if (!_cachedEarnings.HasValue)
            {
                // Base pay uses the adjusted, rounded duration and is rounded to cents; earnings
                // adjustments are then added unrounded. 8.5 hours at 20 gives 170.00, and a flat
                // 15 makes 185.00.
                decimal value = TimeWorkedCalculator.GetMoneyEarnedAsDecimal(GetFractionalDuration(),
                    EffectiveHourlyRate);

                EnsureCachedEarningsAdjustments();
                value += _cachedEarningsAdjustment ?? 0;

                _cachedEarnings = value;
            }
            return _cachedEarnings.Value;
        }

        private void EnsureCachedEarningsAdjustments()
        {
            // Duration totals are brought up to date first, so both adjustment caches are current
            // together.
            EnsureCachedDurationAdjustments();
            if (!_cachedEarningsAdjustment.HasValue)
            {
                if (_adjustments.Count == 0)
                {
                    _cachedEarningsAdjustment = 0;
                    _cachedNonTaxableEarningsAdjustment = 0;
                    return;
                }

                decimal totalEarningsAdjustment = 0;
                decimal totalNonTaxableEarningsAdjustment = 0;
                foreach (Adjustment adjustment in _adjustments)
                {
                    if (adjustment.AdjustsEarnings)
                    {
                        decimal ignored1;
                        decimal earningsAdjustmentOfThisAdjustment;
                        adjustment.AppliedToItem(this, out ignored1, out earningsAdjustmentOfThisAdjustment);

                        totalEarningsAdjustment += earningsAdjustmentOfThisAdjustment;
                        // A negative non-taxable adjustment lowers the earnings total but is left
                        // out of the non-taxable total.
                        if (earningsAdjustmentOfThisAdjustment > 0 && !adjustment.Taxable)
                        {
                            totalNonTaxableEarningsAdjustment += earningsAdjustmentOfThisAdjustment;
                        }
                    }
                }
                _cachedEarningsAdjustment = totalEarningsAdjustment;
                _cachedNonTaxableEarningsAdjustment = totalNonTaxableEarningsAdjustment;
                _cachedEarningsAdjustmentDirection = GetDirectionFromDecimal(_cachedEarningsAdjustment);
            }
        }

        public static DateTime GetWeek(DateTime entryDateJustDate, CalendarWrapper calendar, int weekdayWeekStartsOn)
        {
            DateTime week = entryDateJustDate;
            // Weekdays are numbered 1 for Sunday to 7 for Saturday, and weekdayWeekStartsOn uses
            // the same scale.
            int weekday = (int) week.DayOfWeek + 1;
            // Steps back to the most recent week-start day, keeping the time part. A Sunday (1)
            // with weeks starting Monday (2) goes back 7 days and forward 1, landing six days
            // earlier; a Wednesday (4) goes back 2 days to Monday.
            if (weekday < weekdayWeekStartsOn)
            {
                week = week.AddDays(-7);
                week = week.AddDays(weekdayWeekStartsOn - weekday);
            }
            else if (weekday > weekdayWeekStartsOn)
            {
                week = week.AddDays(-1*(weekday - weekdayWeekStartsOn));
            }
            return week;
        }

        /// <summary>
        /// Leaves the anchor date caches and the unadjusted duration alone, since adjustments do
        /// not change the raw span.
        /// </summary>
        private void InvalidateAdjustmentDependentCaches()
        {
            _cachedDuration = null;
            _cachedEarnings = null;
            _cachedDurationAdjustment = null;
            _cachedEarningsAdjustment = null;
            _cachedNonTaxableEarningsAdjustment = null;
        }

        public void AddAdjustment(Adjustment adjustment)
        {
            // The same instance can be added twice and is then counted twice.
            _adjustments.Add(adjustment);
            InvalidateAdjustmentDependentCaches();
        }

        public void RemoveAdjustment(Adjustment adjustment)
        {
            // An adjustment that is not in the list leaves the caches untouched; List.Remove drops
            // only the first matching entry.
            if (_adjustments.Contains(adjustment))
            {
                _adjustments.Remove(adjustment);
                InvalidateAdjustmentDependentCaches();
            }
        }

        public void AddAdjustments(Adjustment[] adjustments)
        {
            _adjustments.AddRange(adjustments);
            InvalidateAdjustmentDependentCaches();
        }

        public void ReplaceAdjustmentAtIndex(int adjustmentIndex, Adjustment newAdjustment)
        {
            // An index outside the list makes the List indexer throw before any cache is cleared.
            _adjustments[adjustmentIndex] = newAdjustment;
            InvalidateAdjustmentDependentCaches();
        }

        public void RemoveAllAdjustments()
        {
            _adjustments.Clear();
            InvalidateAdjustmentDependentCaches();
        }
    }
}
