/*
 * Holds one pay period's totals for a single job: hours, money earned, deductions and estimated
 * net, plus the time entry views behind them. The overtime fields split hours and earnings into
 * straight time, time-and-a-half and double time.
 */
using System;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class PayPeriod
    {
        public DateTime Date { get; set; }
        public decimal MoneyEarned { get; set; }
        public decimal EstimatedNet { get; set; }
        public decimal PayDeductionAmount { get; set; }
        public decimal FractionalHours { get; set; }
        public int JobId { get; set; }
        public string JobName { get; set; }
        public List<TimeWorkedEntryWithJobPayDetailsView> UnderlyingTimeWorkedEntryViews { get { return _underlyingTimeWorkedEntryViews; }}

        /// <summary>
        /// Created with the object and never replaced, so callers add entry views to this list in
        /// place.
        /// </summary>
        private readonly List<TimeWorkedEntryWithJobPayDetailsView> _underlyingTimeWorkedEntryViews = new List<TimeWorkedEntryWithJobPayDetailsView>();

        public bool IncludesOvertimePay { get; set; }
        public decimal StraightTimeHours { get; set; }
        public decimal StraightTimeEarnings { get; set; }
        public decimal TimeAndAHalfHours { get; set; }
        public decimal TimeAndAHalfEarnings { get; set; }
        public decimal DoubleTimeHours { get; set; }
        public decimal DoubleTimeEarnings { get; set; }
    }
}
