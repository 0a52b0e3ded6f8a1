/*
 * Turns time-worked entries into per-job pay periods and groups them for display.
 * PayPeriodsForTimeWorkedEntryWithJobPayDetailsViews works out each entry's period end date
 * through GetPeriodEndDate. It then finds or creates the matching period with FindPayPeriodForJob,
 * using an index keyed by job name and date, and adds hours, earnings and estimated net both to
 * that period and to a running summary. After sorting the periods newest first, it subtracts each
 * period's deduction once the period's end date is not after today. GroupPayPeriods then arranges
 * the resulting periods either by end date or by job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class PayPeriodFacade : IPayPeriodFacade
    {
        /// <summary>
        /// Returns a built list, not a deferred query. Date style groups on PayPeriod.Date with the
        /// latest date first. Job style groups on the JobId and JobName pair and orders the groups
        /// by job name, ignoring case. Any other style falls through to the exception.
        /// </summary>
        public IEnumerable<PayPeriodGrouping> GroupPayPeriods(PayPeriodFacadeGroupingStyle groupingStyle, IEnumerable<PayPeriod> payPeriods)
        {
            switch (groupingStyle)
            {
                case PayPeriodFacadeGroupingStyle.Date:
                    return (from periods in payPeriods.GroupBy(period => period.Date)
                            orderby periods.Key descending
                            select PayPeriodGrouping.CreateByDate(periods.Key, periods)).ToList();
                case PayPeriodFacadeGroupingStyle.Job:
                    return payPeriods.GroupBy(period => new { period.JobId, period.JobName })
                            .OrderBy(periods => periods.Key.JobName, CaseInsensitiveComparer.Default)
                            .Select(periods => PayPeriodGrouping.CreateByJob(periods.Key.JobId, periods.Key.JobName, periods)).ToList();
            }

            throw new ArgumentOutOfRangeException("groupingStyle");
        }

        /// <summary>
        /// The foreach casts each entry to the concrete TimeWorkedEntryWithJobPayDetailsView, so
        /// any other implementation of the interface throws InvalidCastException. invalidAfterDate
        /// returns today's local date, the cutoff used for deductions below. With no entries the
        /// list is empty and nothing is added to the summary.
        /// </summary>
        public IEnumerable<PayPeriod> PayPeriodsForTimeWorkedEntryWithJobPayDetailsViews(IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> timeWorkedEntryWithJobPayDetailsViews, out PayPeriod summaryPayPeriod, out DateTime invalidAfterDate)
        {
            var payPeriods = new List<PayPeriod>();
            // Two-level lookup from job name to period end date to period, shared with
            // FindPayPeriodForJob so that each name and date pair maps to a single PayPeriod.
            var index = new Dictionary<string, Dictionary<DateTime, PayPeriod>>();
            summaryPayPeriod = new PayPeriod();
            foreach (TimeWorkedEntryWithJobPayDetailsView entry in timeWorkedEntryWithJobPayDetailsViews)
            {
                decimal fractionalHours = entry.FractionalDuration;
                decimal moneyEarned = entry.MoneyEarned;
                // Entries with neither hours nor money are skipped, so they never create an empty
                // period.
                if (fractionalHours != decimal.Zero || moneyEarned != decimal.Zero)
                {
                    DateTime? periodEndDateOrNull = GetPeriodEndDate(entry);
                    // A null end date, as for bi-weekly or four-weekly jobs with no seed date,
                    // leaves the entry out of every total, including the summary.
                    if (periodEndDateOrNull != null)
                    {
                        DateTime periodEndDate = periodEndDateOrNull.Value;
                        PayPeriod payPeriod = FindPayPeriodForJob(entry.JobId, entry.JobName, periodEndDate, payPeriods, index);
                        payPeriod.FractionalHours += fractionalHours;
                        payPeriod.MoneyEarned += moneyEarned;
                        decimal moneyEarnedAfterTaxableAdjustment = moneyEarned - entry.NonTaxableEarningsAdjustment;
                        // NetPercentage is divided by 100 as a double and then converted to
                        // decimal, so 75 becomes 0.75.
                        decimal entryNetPercentage = (decimal)(entry.NetPercentage/100.0);
                        // Only the taxable part is scaled by the net percentage; the non-taxable
                        // adjustment is added back whole. Example: 100 earned with 20 non-taxable
                        // at 75 percent gives (80 × 0.75) + 20 = 80. When the taxable part is zero
                        // or negative, the raw money earned is used unchanged.
                        decimal estimatedNetTimeWorkedEntry = moneyEarnedAfterTaxableAdjustment > decimal.Zero
                                                          ? ((moneyEarnedAfterTaxableAdjustment) * entryNetPercentage) + entry.NonTaxableEarningsAdjustment
                                                          : moneyEarned;
                        payPeriod.EstimatedNet += estimatedNetTimeWorkedEntry;
                        // The deduction is assigned rather than added, so a period keeps the
                        // deduction of the last entry that falls into it; it is subtracted after
                        // the loop.
                        payPeriod.PayDeductionAmount = (decimal)entry.PayDeductionAmount;
                        payPeriod.UnderlyingTimeWorkedEntryViews.Add(entry);
                        payPeriod.IncludesOvertimePay = payPeriod.IncludesOvertimePay || entry.IncludesOvertimePay;
                        summaryPayPeriod.FractionalHours += fractionalHours;
                        summaryPayPeriod.MoneyEarned += moneyEarned;
                        summaryPayPeriod.EstimatedNet += estimatedNetTimeWorkedEntry;
                        summaryPayPeriod.IncludesOvertimePay = summaryPayPeriod.IncludesOvertimePay || entry.IncludesOvertimePay;
                        // Straight-time hours and earnings go into the summary only, not into the
                        // period. The earnings are scaled by the net percentage but the hours are
                        // not.
                        decimal straightTimeHours = entry.StraightTimeHours;
                        decimal straightTimeEarnings = entry.StraightTimeEarnings;
                        summaryPayPeriod.StraightTimeHours += straightTimeHours;
                        straightTimeEarnings = straightTimeEarnings*entryNetPercentage;
                        summaryPayPeriod.StraightTimeEarnings += straightTimeEarnings;
                        // The time-and-a-half and double-time splits are read only from entries
                        // flagged as including overtime pay. Their earnings are scaled by the net
                        // percentage, and both the period and the summary are updated.
                        if (entry.IncludesOvertimePay)
                        {
                            decimal timeAndAHalfHours = entry.TimeAndAHalfHours;
                            decimal timeAndAHalfEarnings = entry.TimeAndAHalfEarnings;
                            timeAndAHalfEarnings = timeAndAHalfEarnings * entryNetPercentage;
                            decimal doubleTimeHours = entry.DoubleTimeHours;
                            decimal doubleTimeEarnings = entry.DoubleTimeEarnings;
                            doubleTimeEarnings = doubleTimeEarnings * entryNetPercentage;
                            payPeriod.TimeAndAHalfHours += timeAndAHalfHours;
                            payPeriod.TimeAndAHalfEarnings += timeAndAHalfEarnings;
                            payPeriod.DoubleTimeHours += doubleTimeHours;
                            payPeriod.DoubleTimeEarnings += doubleTimeEarnings;
                            summaryPayPeriod.TimeAndAHalfHours += timeAndAHalfHours;
                            summaryPayPeriod.TimeAndAHalfEarnings += timeAndAHalfEarnings;
                            summaryPayPeriod.DoubleTimeHours += doubleTimeHours;
                            summaryPayPeriod.DoubleTimeEarnings += doubleTimeEarnings;
                        }
                    }
                }
            }

            // Arguments are compared in reverse order, so the newest end date comes first.
            payPeriods.Sort((payPeriod1, payPeriod2) => payPeriod2.Date.CompareTo(payPeriod1.Date));
            invalidAfterDate = DateTime.UtcNow.JustLocalDate();
            foreach (PayPeriod payPeriod in payPeriods)
            {
                // Only periods ending today or earlier lose their deduction. The summary is
                // reduced by each such period's deduction, so it loses one deduction per closed
                // period, while periods ending in the future keep their full estimated net.
                if (payPeriod.Date.IsBeforeOrEqual(invalidAfterDate))
                {
                    payPeriod.EstimatedNet -= payPeriod.PayDeductionAmount;
                    summaryPayPeriod.EstimatedNet -= payPeriod.PayDeductionAmount;
                }
            }

            return payPeriods;
        }

        /// <summary>
        /// Looks up by job name only, so entries with the same name but different JobId share a
        /// period, and that period keeps the JobId of the entry that created it. On a miss, a new
        /// zeroed period is appended to payPeriods and registered in the index; the job's inner
        /// dictionary is created the first time its name is seen.
        /// </summary>
        private PayPeriod FindPayPeriodForJob(int jobId, string jobName, DateTime justDate, List<PayPeriod> payPeriods, Dictionary<string, Dictionary<DateTime, PayPeriod>> index)
        {
            Dictionary<DateTime, PayPeriod> datesForJob;
            if (index.TryGetValue(jobName, out datesForJob))
            {
                PayPeriod foundPayPeriod;
                if (datesForJob.TryGetValue(justDate, out foundPayPeriod))
                {
                    return foundPayPeriod;
                }
            }
            else
            {
                datesForJob = new Dictionary<DateTime, PayPeriod>();
                index.Add(jobName, datesForJob);
            }

            var newPayPeriod = new PayPeriod();
            newPayPeriod.Date = justDate;
            newPayPeriod.JobId = jobId;
            newPayPeriod.JobName = jobName;
            newPayPeriod.FractionalHours = decimal.Zero;
            newPayPeriod.MoneyEarned = decimal.Zero;
            newPayPeriod.EstimatedNet = decimal.Zero;
            newPayPeriod.PayDeductionAmount = decimal.Zero;
            newPayPeriod.IncludesOvertimePay = false;
            payPeriods.Add(newPayPeriod);
            datesForJob.Add(justDate, newPayPeriod);
            return newPayPeriod;
        }

        /// <summary>
        /// Computes the pay period end date on or after the entry's anchor date from the job's
        /// payment settings. Returns null only for bi-weekly and four-weekly jobs without a seed
        /// end date; an unknown frequency throws.
        /// </summary>
        private DateTime? GetPeriodEndDate(DateTime entryJustAnchorDateLocal, JobPaymentFrequency paymentFrequency, int payPeriodDay, int secondPayPeriodDay, DateTime? seedPayPeriodEndDate)
        {
            switch (paymentFrequency)
            {
                case JobPaymentFrequency.Weekly:
                {
                    // Weekly treats payPeriodDay as a DayOfWeek value, and the +1 on both sides
                    // cancels. The offset moves forward to that weekday, or stays 0 on it.
                    // Example: payPeriodDay 5 (Friday) with a Saturday entry compares 7 with 6,
                    // giving offset -1 + 7 = 6, the next Friday.
                    int periodEndDateDay = payPeriodDay + 1;
                    int currentDayOfWeek = (int)entryJustAnchorDateLocal.DayOfWeek + 1;
                    int offset = 0;
                    if (currentDayOfWeek < periodEndDateDay)
                        offset = periodEndDateDay - currentDayOfWeek;
                    else if (currentDayOfWeek > periodEndDateDay)
                        offset = (-1*(currentDayOfWeek - periodEndDateDay)) + 7;
                    return entryJustAnchorDateLocal.AddDays(offset);
                }
                case JobPaymentFrequency.BiWeekly:
                {
                    if (seedPayPeriodEndDate.HasValue)
                    {
                        const int daysInAPayPeriod = 14;
                        var seedDate = seedPayPeriodEndDate.Value.JustLocalDate();
                        // Takes the days from the entry to the seed modulo 14. C# % keeps the sign
                        // of the left side, so a negative remainder is shifted up by 14. Example:
                        // a seed on the 14th and an entry on the 20th give -6, then 8, an end date
                        // on the 28th.
                        int offset = ((int)Math.Floor((seedDate - entryJustAnchorDateLocal).TotalDays))%daysInAPayPeriod;
                        if (offset < 0)
                            offset += daysInAPayPeriod;
                        return entryJustAnchorDateLocal.AddDays(offset);
                    }
                    break;
                }
                case JobPaymentFrequency.SemiMonthly:
                {
                    int periodEndDateDay = 0;
                    DateTime targetMonth = entryJustAnchorDateLocal;
                    // Days up to payPeriodDay end on payPeriodDay, days after it up to
                    // secondPayPeriodDay end on secondPayPeriodDay, and later days end on
                    // payPeriodDay of the next month.
                    if (entryJustAnchorDateLocal.Day <= payPeriodDay)
                    {
                        periodEndDateDay = payPeriodDay;
                    }
                    else if ((entryJustAnchorDateLocal.Day > payPeriodDay) && (entryJustAnchorDateLocal.Day <= secondPayPeriodDay))
                    {
                        periodEndDateDay = secondPayPeriodDay;
                    }
                    else if (entryJustAnchorDateLocal.Day > secondPayPeriodDay)
                    {
                        periodEndDateDay = payPeriodDay;
                            // greater than second pay period date, so doesn't fall into specified month, roll to next month
                        targetMonth = entryJustAnchorDateLocal.AddMonths(1);
                    }

                    // Clamps the day to the target month's length, so a second day of 31 ends a
                    // February period on its last day.
                    periodEndDateDay = Math.Min(
                        DateTime.DaysInMonth(targetMonth.Year, targetMonth.Month),
                        periodEndDateDay);

                    return new DateTime(targetMonth.Year, targetMonth.Month, periodEndDateDay, 0, 0, 0, DateTimeKind.Local);
                }
                case JobPaymentFrequency.Monthly:
                {
                    // Monthly ends on payPeriodDay of the entry's month, or of the next month once
                    // that day has passed, clamped to the month's length. Only Year and Month of
                    // targetMonth are used, so AddMonths landing on a shorter month has no effect.
                    DateTime targetMonth = entryJustAnchorDateLocal;
                    // greater than original pay period date, so doesn't fall into specified month, roll to next month
                    if (entryJustAnchorDateLocal.Day > payPeriodDay)
                    {
                        targetMonth = entryJustAnchorDateLocal.AddMonths(1);
                    }

                    payPeriodDay = Math.Min(
                        DateTime.DaysInMonth(targetMonth.Year, targetMonth.Month),
                        payPeriodDay);

                    return new DateTime(
                        targetMonth.Year,
                        targetMonth.Month,
                        payPeriodDay,
                        0,
                        0,
                        0,
                        DateTimeKind.Local);
                }

                case JobPaymentFrequency.EveryFourWeeks:
                {
                    if (seedPayPeriodEndDate.HasValue)
                    {
                        // Uses the same seed-relative calculation as bi-weekly, with a 28-day
                        // cycle.
                        const int daysInAPayPeriod = 28;
                        var seedDate = seedPayPeriodEndDate.Value.JustLocalDate();
                        int offset = ((int)Math.Floor((seedDate - entryJustAnchorDateLocal).TotalDays))%daysInAPayPeriod;
                        if (offset < 0)
                            offset += daysInAPayPeriod;
                        return entryJustAnchorDateLocal.AddDays(offset);
                    }
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return null;
        }

        /// <summary>
        /// Reads every payment setting from a combined entry-and-job view.
        /// </summary>
        public DateTime? GetPeriodEndDate(ITimeWorkedEntryWithJobPayDetailsView entry)
        {
            DateTime entryJustAnchorDateLocal = entry.JustAnchorDateLocal;
            JobPaymentFrequency paymentFrequency = entry.PaymentFrequency;
            int payPeriodDay = entry.PayPeriodDay;
            int secondPayPeriodDay = entry.SecondPayPeriodDay;
            DateTime? seedPayPeriodEndDate = entry.SeedPayPeriodEndDate;
            return GetPeriodEndDate(entryJustAnchorDateLocal, paymentFrequency, payPeriodDay, secondPayPeriodDay, seedPayPeriodEndDate);
        }

        /// <summary>
        /// Takes the anchor date from the entry and the payment settings from the job.
        /// </summary>
        public DateTime? GetPeriodEndDate(TimeWorkedEntry entry, Job job)
        {
            DateTime entryJustAnchorDateLocal = entry.JustAnchorDateLocal;
            JobPaymentFrequency paymentFrequency = job.PaymentFrequency;
            int payPeriodDay = job.PayPeriodDay;
            int secondPayPeriodDay = job.SecondPayPeriodDay;
            DateTime? seedPayPeriodEndDate = job.SeedPayPeriodEndDate;
            return GetPeriodEndDate(entryJustAnchorDateLocal, paymentFrequency, payPeriodDay, secondPayPeriodDay, seedPayPeriodEndDate);
        }
    }
}
