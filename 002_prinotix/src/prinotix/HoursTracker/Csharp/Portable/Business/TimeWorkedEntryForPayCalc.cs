/*
 * Carries pay-period and deduction fields alongside an ordinary time entry; it adds no behaviour
 * of its own, and both constructors defer to the base.
 */
using System;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class TimeWorkedEntryForPayCalc : TimeWorkedEntry
    {
        public TimeWorkedEntryForPayCalc(int jobId, string jobName, IRoundingStrategy roundingStrategy, OvertimeSettings dailyOvertime, OvertimeSettings weeklyOvertime, bool excludeDailyOvertimeFromWeeklyOvertimeCalculations)
            : base(jobId, jobName, roundingStrategy, dailyOvertime, weeklyOvertime, excludeDailyOvertimeFromWeeklyOvertimeCalculations)
        {
        }

        public TimeWorkedEntryForPayCalc(Job job) : base(job)
        {
        }

        public JobPaymentFrequency PaymentFrequency { get; set; }

        public int PayPeriodDay { get; set; }

        public int SecondPayPeriodDay { get; set; }

        public DateTime? SeedPayPeriodEndDate { get; set; }

        public double NetPercentage { get; set; }

        public double PayDeductionAmount { get; set; }

        /// <summary>
        /// Unlike TagNames, this set is not created by any constructor and stays null until
        /// assigned; JobItemFilter's tag selection treats a null JobTagNames as having no job tags.
        /// </summary>
        public HashSet<string> JobTagNames { get; set; }
    }
}
