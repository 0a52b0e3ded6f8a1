/*
 * Holds one group of pay periods together with the key it was grouped by, either a date or a job.
 * Instances come only from the two factory methods, which fix the grouping style. A key property
 * that does not match that style throws rather than returning a default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class PayPeriodGrouping
    {
        private readonly PayPeriodFacadeGroupingStyle _groupingStyle;
        private DateTime _date;
        private int _jobId;
        private string _jobName;
        /// <summary>
        /// Filled once in the constructor by copying the supplied sequence, so later changes to
        /// that sequence do not alter the group.
        /// </summary>
        private readonly List<PayPeriod> _payPeriods = new List<PayPeriod>();

        private PayPeriodGrouping(PayPeriodFacadeGroupingStyle groupingStyle, IEnumerable<PayPeriod> payPeriods)
        {
            _groupingStyle = groupingStyle;
            _payPeriods.AddRange(payPeriods);
        }

        public PayPeriodFacadeGroupingStyle GroupingStyle { get { return _groupingStyle; } }

        public int JobId
        {
            get
            {
                // Throws on date groupings, so reading job keys there fails instead of yielding 0
                // or null.
                if (_groupingStyle != PayPeriodFacadeGroupingStyle.Job)
                {
                    throw new Exception("Job property only applies when grouping style is Job.");
                }

                return _jobId;
            }
            private set { _jobId = value; }
        }

        public string JobName
        {
            get
            {
                if (_groupingStyle != PayPeriodFacadeGroupingStyle.Job)
                {
                    throw new Exception("Job property only applies when grouping style is Job.");
                }

                return _jobName;
            }
            private set { _jobName = value; }
        }

        public DateTime Date
        {
            get
            {
                if (_groupingStyle != PayPeriodFacadeGroupingStyle.Date)
                {
                    throw new Exception("Date property only applies when grouping style is Date.");
                }

                return _date;
            }
            private set { _date = value; }
        }

        public IEnumerable<PayPeriod> PayPeriods
        {
            get { return _payPeriods; }
        }

        public static PayPeriodGrouping CreateByJob(int jobId, string jobName, IEnumerable<PayPeriod> payPeriods)
        {
            // The private setters are reached through the object initializer, and the periods keep
            // the order they arrive in.
            return new PayPeriodGrouping(PayPeriodFacadeGroupingStyle.Job, payPeriods) { JobId = jobId, JobName = jobName };
        }

        public static PayPeriodGrouping CreateByDate(DateTime date, IEnumerable<PayPeriod> payPeriods)
        {
            // Periods within a date group are ordered by job name, ignoring case, before being
            // copied.
            return new PayPeriodGrouping(PayPeriodFacadeGroupingStyle.Date, payPeriods.OrderBy(period => period.JobName, CaseInsensitiveComparer.Default)) { Date = date };
        }
    }
}
