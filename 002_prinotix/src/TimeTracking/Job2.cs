/*
 * Extends TimeEntry with pay-period settings, a net percentage, a deduction amount and job tag
 * names, all plain settable properties; both constructors only forward to the matching TimeEntry
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace TimeTracking
{
	public sealed class Job2 : TimeEntry
	{
		public Period PaymentFrequency { get; set; }

		public int PayPeriodDay { get; set; }

		public int SecondPayPeriodDay { get; set; }

		public DateTime? SeedPayPeriodEndDate { get; set; }

		public double NetPercentage { get; set; }

		public double PayDeductionAmount { get; set; }

		/// <summary>
		/// Neither constructor assigns this set, so it stays null until a caller sets it.
		/// </summary>
		public HashSet<string> JobTagNames { get; set; }

		public Job2(
			int jobId,
			string jobName,
			IRoundingRule roundingRule,
			OvertimeRates dailyOvertime,
			OvertimeRates weeklyOvertime,
			bool jobExcludeDailyOvertimeFromWeeklyOvertimeCalculations
			) : base(
				jobId, 
				jobName, 
				roundingRule, 
				dailyOvertime,
				weeklyOvertime,
				jobExcludeDailyOvertimeFromWeeklyOvertimeCalculations)
		{ }
		public Job2(Job job) : base(job)
		{ }
	}
}
