/*
 * Holds one immutable, read-only record of aggregated work time and pay for a single job at a
 * given aggregation date and time, along with the entry views it was built from. The constructor
 * copies every argument into a readonly field, and each property returns its field unchanged.
 * Nothing here computes, rounds or validates the values. The totals and the straight,
 * time-and-a-half and double-time figures therefore reach callers exactly as they were supplied.
 */
using System;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class AggregatedTimeEntryWithJobPayDetailsViews : IAggregatedTimeEntryWithJobPayDetailsViews
    {
        private readonly DateTime _aggregationDateTime;
        private readonly int _jobId;
        private readonly string _jobName;
        private readonly decimal _totalFractionalDuration;
        private readonly decimal _totalMoneyEarned;
        private readonly decimal _straightTimeFractionalDuration;
        private readonly decimal _straightTimeMoneyEarned;
        private readonly decimal _timeAndAHalfFractionalDuration;
        private readonly decimal _timeAndAHalfMoneyEarned;
        private readonly decimal _doubleTimeFractionalDuration;
        private readonly decimal _doubleTimeMoneyEarned;
        /// <summary>
        /// Records which aggregation style produced these figures, so a consumer can interpret
        /// AggregationDateTime and the totals according to that grouping.
        /// </summary>
        private readonly TimeEntryFacadeAggregationStyle _aggregationStyle;
        /// <summary>
        /// Only the reference is stored. If the caller passes a deferred query, each enumeration of
        /// UnderlyingViews runs that query again and can observe later changes to its source.
        /// </summary>
        private readonly IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> _underlyingViews;

        /// <summary>
        /// Positional callers must follow this parameter order, not the field order above. The
        /// style and underlying views come first, and each duration is immediately followed by its
        /// money amount. Null arguments are accepted and stored as given.
        /// </summary>
        public AggregatedTimeEntryWithJobPayDetailsViews(
            TimeEntryFacadeAggregationStyle aggregationStyle,
            IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> underlyingViews,
            DateTime aggregationDateTime,
            int jobId,
            string jobName,
            decimal totalFractionalDuration,
            decimal totalMoneyEarned,
            decimal straightTimeFractionalDuration,
            decimal straightTimeMoneyEarned,
            decimal timeAndAHalfFractionalDuration,
            decimal timeAndAHalfMoneyEarned,
            decimal doubleTimeFractionalDuration,
            decimal doubleTimeMoneyEarned)
        {
            _aggregationStyle = aggregationStyle;
            _underlyingViews = underlyingViews;
            _aggregationDateTime = aggregationDateTime;
            _jobId = jobId;
            _jobName = jobName;
            // The total is stored as given rather than summed from the three rate bands. Nothing
            // here checks, for example, that 8 + 2 + 0 hours matches a total of 10.
            _totalFractionalDuration = totalFractionalDuration;
            _totalMoneyEarned = totalMoneyEarned;
            _straightTimeFractionalDuration = straightTimeFractionalDuration;
            _straightTimeMoneyEarned = straightTimeMoneyEarned;
            _timeAndAHalfFractionalDuration = timeAndAHalfFractionalDuration;
            _timeAndAHalfMoneyEarned = timeAndAHalfMoneyEarned;
            _doubleTimeFractionalDuration = doubleTimeFractionalDuration;
            _doubleTimeMoneyEarned = doubleTimeMoneyEarned;
        }


        /// <summary>
        /// Returns the same enumerable instance that was passed to the constructor, so callers see
        /// whatever that sequence yields.
        /// </summary>
        public IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> UnderlyingViews
        {
            get { return _underlyingViews; }
        }

        public TimeEntryFacadeAggregationStyle AggregationStyle
        {
            get { return _aggregationStyle; }
        }

        public DateTime AggregationDateTime
        {
            get { return _aggregationDateTime; }
        }

        public int JobId
        {
            get { return _jobId; }
        }

        public string JobName
        {
            get { return _jobName; }
        }

        public decimal TotalFractionalDuration
        {
            get { return _totalFractionalDuration; }
        }

        /// <summary>
        /// The money total is stored independently of the per-band amounts, just as the duration
        /// total is.
        /// </summary>
        public decimal TotalMoneyEarned
        {
            get { return _totalMoneyEarned; }
        }

        public decimal StraightTimeFractionalDuration
        {
            get { return _straightTimeFractionalDuration; }
        }

        public decimal StraightTimeMoneyEarned
        {
            get { return _straightTimeMoneyEarned; }
        }

        public decimal TimeAndAHalfFractionalDuration
        {
            get { return _timeAndAHalfFractionalDuration; }
        }

        public decimal TimeAndAHalfMoneyEarned
        {
            get { return _timeAndAHalfMoneyEarned; }
        }

        public decimal DoubleTimeFractionalDuration
        {
            get { return _doubleTimeFractionalDuration; }
        }

        public decimal DoubleTimeMoneyEarned
        {
            get { return _doubleTimeMoneyEarned; }
        }
    }
}
