/*
 * Models a break inside a worked time entry as a time adjustment whose length is derived from its
 * start and end. Hours and Minutes are computed lazily: changing either end marks them dirty, and
 * the next read of either recomputes both. AppliedToItem clips the break to the entry it is
 * applied to and returns the overlap as a negative time adjustment, never touching earnings.
 * IsValidForItem accepts only a break with both ends set, a positive length, and both ends inside
 * the entry.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    internal class BreakAdjustment : Adjustment
    {
        public BreakAdjustment(DateTime? breakStart, DateTime? breakEnd)
        {
            base.DateTimeStarted = breakStart;
            base.DateTimeEnded = breakEnd;
            _hoursMinutesDirty = true;
        }

        /// <summary>
        /// Set whenever either end changes and cleared by the first Hours or Minutes read, which
        /// recomputes both; a value written to Hours or Minutes directly stands only until the ends
        /// change again.
        /// </summary>
        private bool _hoursMinutesDirty = false;
        private void CalculateHoursAndMinutes()
        {
            if (DateTimeEnded == null || DateTimeStarted == null)
            {
                Hours = 0;
                Minutes = 0;
                return;
            }

            // An end earlier than the start gives a zero length rather than a negative one.
            var lastDate = DateTimeEnded.LaterDate(DateTimeStarted);
            if (lastDate != DateTimeEnded)
            {
                Hours = 0;
                Minutes = 0;
                return;
            }
            
            var timeSpan = ((DateTime) DateTimeEnded).ToUniversalTimeFast().Subtract(((DateTime) DateTimeStarted).ToUniversalTimeFast());
            var fractionalHours = Convert.ToDecimal(timeSpan.TotalHours);
            var wholeHours = (int) (fractionalHours);
            // The leftover fraction of an hour becomes rounded minutes, e.g. 9:00 to 10:45 gives
            // 1.75 hours, so Hours 1 and Minutes 45.
            var fractionalMinutes = (int) Math.Round((fractionalHours - Convert.ToDecimal(wholeHours))*60M);
            Hours = (ulong) wholeHours;
            Minutes = (ulong) fractionalMinutes;
        }

        public override ulong Hours
        {
            // The flag is cleared before recomputing so Hours and Minutes share one calculation.
            get { if (_hoursMinutesDirty) { _hoursMinutesDirty = false; CalculateHoursAndMinutes();} return base.Hours; }
            set { base.Hours = value; }
        }

        public override ulong Minutes
        {
            get { if (_hoursMinutesDirty) { _hoursMinutesDirty = false; CalculateHoursAndMinutes(); } return base.Minutes; }
            set { base.Minutes = value; }
        }

        public override DateTime? DateTimeStarted
        {
            get { return base.DateTimeStarted; }
            set
            {
                // Only a real change dirties the cached length, so reassigning the same time keeps
                // it.
                if (!DateTimeStarted.IsSameTime(value))
                {
                    _hoursMinutesDirty = true;
                    base.DateTimeStarted = value;
                }
            }
        }

        public override DateTime? DateTimeEnded
        {
            get { return base.DateTimeEnded; }
            set
            {
                if (!DateTimeEnded.IsSameTime(value))
                {
                    _hoursMinutesDirty = true;
                    base.DateTimeEnded = value;
                }
            }
        }

        public override Adjustment Copy()
        {
            return new BreakAdjustment(DateTimeStarted, DateTimeEnded) { Note = Note };
        }

        public override void AppliedToItem(IAdjustableItem timeWorkedEntry, out decimal timeAdjustment, out decimal earningsAdjustment)
        {
            timeAdjustment = 0;
            earningsAdjustment = 0;

            if (DateTimeStarted == null || DateTimeEnded == null)
            {
                return;
            }
            
            // Only the overlap with the entry counts, e.g. a 12:00 to 13:00 break on an entry
            // ending 12:30 uses 12:00 to 12:30, measured unrounded and then negated.
            var start = DateTimeStarted.LaterDate(timeWorkedEntry.DateTimeStarted);
            var end = DateTimeEnded.EarlierDate(timeWorkedEntry.DateTimeEnded);
            if (start == null || end == null)
            {
                return;
            }

            var adjustmentDuration = TimeWorkedCalculator.GetFractionalDurationAsDecimal(
                                                            (DateTime)start,
                                                            (DateTime)end,
                                                            NoneRoundingStrategy.Default);
            // subtract the duration from the work time
            timeAdjustment = -adjustmentDuration;
        }

        public override bool IsValidForItem(TimeWorkedEntry item)
        {
            if (DateTimeStarted == null || DateTimeEnded == null)
            {
                return false;
            }

            if (((DateTime)DateTimeStarted).IsAfterOrEqual((DateTime)DateTimeEnded))
            {
                return false;
            }

            // Rejects a break that reaches outside the entry; the base class checks run only after
            // these pass.
            if (((DateTime)DateTimeStarted).IsBefore(item.DateTimeStarted) || ((DateTime)DateTimeEnded).IsAfter(item.DateTimeEnded))
            {
                return false;
            }

            return base.IsValidForItem(item);
        }

        public override AdjustmentKind Kind { get { return AdjustmentKind.Break; } }
        public override bool AdjustsTime { get { return true; } }
        public override bool AdjustsEarnings { get { return false; } }
    }
}
