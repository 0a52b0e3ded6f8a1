/*
 * Tracks a start and an end time and derives whole hours and minutes from them lazily. A real
 * change to either end through the setters marks the duration stale, and the next read of Hours or
 * Minutes recomputes both. Calculate clips the range to the interval and reports the negated
 * PayCalculator.CalculateOvertimePay result as hours. IsApplicableTo accepts only entries that the
 * range encloses.
 */
using System;
namespace TimeTracking
{
    internal sealed class DateRangeEntry : TimeEntry2
    {
        /// <summary>
        /// Set by the constructor and by any real change of an end time, and cleared by the first
        /// Hours or Minutes read that recomputes.
        /// </summary>
        private bool needsRecalculation;

        public DateRangeEntry(DateTime? started, DateTime? ended)
        {
            base.DateTimeStarted = started;
            base.DateTimeEnded = ended;
            needsRecalculation = true;
        }

        private void RecalculateDuration()
        {
            TimeSpan span;
            int wholeHours, wholeMinutes;
            if ((null == DateTimeEnded) || (null == DateTimeStarted))
            {
                Hours = 0; Minutes = 0;
                return;
            }
            // An end earlier than the start, as judged by DateHelper.Max, gives a zero duration
            // rather than a negative one.
            if (DateHelper.Max(DateTimeEnded, DateTimeStarted) != DateTimeEnded) { Hours = 0; Minutes = 0; return; }
            DateTime ended = DateTimeHelper.TruncateToMinute(DateTimeEnded.Value);
            span = ended.Subtract(DateTimeHelper.TruncateToMinute(DateTimeStarted.Value));
            decimal totalHours = Convert.ToDecimal(span.TotalHours);
            wholeHours = (int)totalHours;
            // Example: 9:00 to 11:45 gives TotalHours 2.75, so 2 hours and round(0.75 × 60) = 45
            // minutes. The rounding absorbs any tiny error left by converting the double
            // TotalHours.
            wholeMinutes = (int)Math.Round((totalHours - Convert.ToDecimal(wholeHours)) * 60m, 0);
            Hours = (ulong)wholeHours;
            Minutes = (ulong)wholeMinutes;
        }

        public override ulong Hours
        {
            get
            {
                if (needsRecalculation)
                {
                    // The flag is cleared before recomputing. RecalculateDuration fills both
                    // fields through the setters, which leave the flag alone, so the other getter
                    // then returns the cached value.
                    needsRecalculation = false;
                    RecalculateDuration();
                }
                return base.Hours;
            }
            set
            {
                // A value written here lasts only until a pending recalculation overwrites it on
                // the next read.
                base.Hours = value;
            }
        }

        public override ulong Minutes
        {
            get
            {
                if (needsRecalculation)
                {
                    needsRecalculation = false;
                    RecalculateDuration();
                }
                return base.Minutes;
            }
            set
            {
                base.Minutes = value;
            }
        }

        public override DateTime? DateTimeStarted
        {
            get { return base.DateTimeStarted; }
            set
            {
                // Assigning an equal value keeps the cached duration.
                if (false == DateHelper.AreEqual(DateTimeStarted, value))
                {
                    needsRecalculation = true;
                    base.DateTimeStarted = value;
                }
            }
        }
        public override DateTime? DateTimeEnded
        {
            get { return base.DateTimeEnded; }
            set
            {
                if (false == DateHelper.AreEqual(DateTimeEnded, value))
                {
                    needsRecalculation = true;
                    base.DateTimeEnded = value;
                }
            }
        }
        public override TimeEntry2 Clone()
        {
            return new DateRangeEntry(DateTimeStarted, DateTimeEnded) { Note = Note };
        }

        public override void Calculate(ITimeInterval interval, out decimal hours, out decimal amount)
        {
            hours = 0;
            amount = 0;
            if (null == DateTimeStarted || null == DateTimeEnded) return;

            DateTime? start = DateHelper.Max(DateTimeStarted, new DateTime?(interval.DateTimeStarted));
            DateTime? end = DateHelper.Min(DateTimeEnded, new DateTime?(interval.DateTimeEnded));
            if (null == start || null == end) return;

            // Only the overlap of the range and the interval is passed on. Hours gets the negated
            // result and amount stays zero.
            decimal pay = PayCalculator.CalculateOvertimePay(start.Value, end.Value, NoRounding.Instance);
            hours = -pay;
        }

        public override bool IsApplicableTo(TimeEntry entry)
        {
            if (null == DateTimeStarted || null == DateTimeEnded) return false;
            if (DateHelper.IsAfter(DateTimeStarted.Value, DateTimeEnded.Value)) return false;
            // The range must reach back to the entry's start and forward to its end, and only then
            // does the base rule decide.
            if (DateHelper.StartsAfter(DateTimeStarted.Value, entry.DateTimeStarted) || DateHelper.EndsBefore(DateTimeEnded.Value, entry.DateTimeEnded)) return false;
            return base.IsApplicableTo(entry);
        }

        public override Priority Kind { get { return Priority.Level1; } }
        public override bool IsTimeBased { get { return true; } }
        public override bool IsAmountBased { get { return false; } }
    }
}
