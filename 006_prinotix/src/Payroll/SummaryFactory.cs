/*
 * Rolls individual pay entries up into one summary per job and pay-period end date, and those
 * summaries into per-job or per-date timesheets. GroupEntries maps each entry's date to its period
 * end with ComputePeriodEnd and finds or creates its bucket with FindSummary. It then adds up
 * hours, pay and an estimated net, both into the bucket and into a running grand total.
 * CalculatePayPeriods then groups the returned summaries for display. FindSummary's dictionary and
 * the result list must stay in step so that each bucket appears in the list exactly once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Payroll
{
    /// <summary>
    /// One bucket of totals for a job and a period end date, or the grand total when it comes back
    /// from GroupEntries' pTotals, whose Date and JobId are left at their defaults.
    /// </summary>
    public sealed class EarningsSummary
    {
        public DateTime Date { get; set; }
        public Decimal MoneyEarned { get; set; }
        public Decimal EstimatedNet { get; set; }
        public Decimal PayDeductionAmount { get; set; }
        public decimal FractionalHours { get; set; }
        public int JobId { get; set; }
        public string JobName { get; set; }
        public bool IncludesOvertimePay { get; set; }

        public Decimal StraightTimeHours { get; set; }
        public Decimal StraightTimeEarnings { get; set; }
        public Decimal TimeAndAHalfHours { get; set; }
        public Decimal TimeAndAHalfEarnings { get; set; }
        public Decimal DoubleTimeHours { get; set; }
        public Decimal DoubleTimeEarnings { get; set; }

        /// <summary>
        /// Read-only reference to an internal list; callers add to it but cannot replace it.
        /// </summary>
        public List<PayrollEntry> WorkEntries { get { return _WorkEntries; } }
        private readonly List<PayrollEntry> _WorkEntries = new List<PayrollEntry>();
    }

    public sealed class PayReportBuilder : IPayCalculator
    {
        public PayReportBuilder()
        {
        }

        /// <summary>
        /// The returned timesheets are built eagerly with ToList, so later changes to workEntries
        /// do not affect them.
        /// </summary>
        public IEnumerable<JobTimeSheet> CalculatePayPeriods(PayPeriodKind grouping, IEnumerable<EarningsSummary> workEntries)
        {
            switch (grouping)
            {
                // Groups by the JobId and JobName pair, so two jobs sharing a name but not an id
                // get separate sheets, and sorts them by name with Comparers.NameComparer.
                case PayPeriodKind.Biweekly:
                    return workEntries
                        .GroupBy(x => new { x.JobId, x.JobName })
                        .OrderBy(x => x.Key.JobName, Comparers.NameComparer)
                        .Select(x => JobTimeSheet.CreateForJob(x.Key.JobId, x.Key.JobName, x))
                        .ToList();
                // Newest date first.
                case PayPeriodKind.ByDate:
                    return workEntries
                        .GroupBy(x => x.Date)
                        .OrderByDescending(x => x.Key)
                        .Select(x => JobTimeSheet.CreateOrdered(x.Key, x))
                        .ToList();
                default:
                    throw new ArgumentOutOfRangeException("grouping");
            }
        }

        /// <summary>
        /// Entries with both zero hours and zero pay, or with no computable period end, are skipped
        /// entirely and add nothing to pTotals. The foreach casts each element to PayrollEntry, so
        /// an element of another type throws InvalidCastException.
        /// </summary>
        public IEnumerable<EarningsSummary> GroupEntries(IEnumerable<ITimeEntryDetail> pWorkEntries, out EarningsSummary pTotals, out DateTime pNowLocal)
        {
            List<EarningsSummary> s = new List<EarningsSummary>();
            Dictionary<string, Dictionary<DateTime, EarningsSummary>> jobMap = new Dictionary<string, Dictionary<DateTime, EarningsSummary>>();
            pTotals = new EarningsSummary();
            foreach (PayrollEntry w in pWorkEntries)
            {
                decimal fractionHours = w.FractionalDuration;
                decimal moneyEarned = w.MoneyEarned;
                // Don't include 0 money or time entries.
                if (fractionHours != 0 || moneyEarned != 0)
                {
                    DateTime? effectivePayPeriodStart = ComputePeriodEnd(w);
                    if (effectivePayPeriodStart.HasValue)
                    {
                        // Buckets are keyed by job name, not id; the id stored is that of the
                        // first entry that created the bucket.
                        EarningsSummary rolled = PayReportBuilder.FindSummary(w.JobId, w.JobName, effectivePayPeriodStart.Value, s, jobMap);

                        // Accumulate raw numbers here.
                        rolled.FractionalHours += fractionHours;
                        rolled.MoneyEarned += moneyEarned;

                        // Accumulate estimated net here.
                        decimal taxableMoney;
                        decimal payDeductionAmount = w.PreTaxDeduction;
                        taxableMoney = moneyEarned - payDeductionAmount;
                        // Despite its name, this is a multiplier: 75 becomes 0.75, the share kept
                        // after tax. For example, pay 1000 with a 100 pre-tax deduction gives
                        // taxable 900, and net is 900 * 0.75 + 100 = 775.
                        decimal taxPercent = (decimal)(w.TaxEstimatePercent / 100d);
                        decimal netEstimate;
                        if (taxableMoney > 0)
                        {
                            netEstimate = taxableMoney * taxPercent;
                            netEstimate += payDeductionAmount;
                        }
                        else
                        {
                            // When deductions meet or exceed pay, net is just the gross pay.
                            netEstimate = moneyEarned; // Don't do tax stuff.
                        }
                        rolled.EstimatedNet += netEstimate;

                        // Assigned, not summed, so the bucket keeps the deduction of the last
                        // entry added to it; it is applied once per bucket in the past-date pass
                        // below.
                        rolled.PayDeductionAmount = (Decimal)w.PayDeductionAmount;

                        rolled.WorkEntries.Add(w);

                        rolled.IncludesOvertimePay |= w.IncludesOvertimePay;

                        // Accumulate raw totals.
                        pTotals.FractionalHours += fractionHours;
                        pTotals.MoneyEarned += moneyEarned;
                        pTotals.EstimatedNet += netEstimate;
                        pTotals.IncludesOvertimePay |= w.IncludesOvertimePay;

                        decimal straightTimeHours = w.StraightTimeHours;
                        decimal straightTimeEarnings = w.StraightTimeEarnings;
                        pTotals.StraightTimeHours += straightTimeHours;
                        // Earnings by rate band are stored after the tax multiplier, so they are
                        // net figures, while the hours stay raw.
                        straightTimeEarnings *= taxPercent;
                        pTotals.StraightTimeEarnings += straightTimeEarnings;
                        rolled.StraightTimeHours += straightTimeHours;
                        rolled.StraightTimeEarnings += straightTimeEarnings;

                        // The overtime bands are only read for entries flagged as including
                        // overtime.
                        if (w.IncludesOvertimePay)
                        {
                            decimal timeAndAHalfHours = w.TimeAndAHalfHours;
                            decimal timeAndAHalfEarnings = w.TimeAndAHalfEarnings;
                            timeAndAHalfEarnings *= taxPercent;
                            decimal doubleTimeHours = w.DoubleTimeHours;
                            decimal doubleTimeEarnings = w.DoubleTimeEarnings;
                            doubleTimeEarnings *= taxPercent;

                            rolled.TimeAndAHalfHours += timeAndAHalfHours;
                            rolled.TimeAndAHalfEarnings += timeAndAHalfEarnings;
                            rolled.DoubleTimeHours += doubleTimeHours;
                            rolled.DoubleTimeEarnings += doubleTimeEarnings;

                            pTotals.TimeAndAHalfHours += timeAndAHalfHours;
                            pTotals.TimeAndAHalfEarnings += timeAndAHalfEarnings;
                            pTotals.DoubleTimeHours += doubleTimeHours;
                            pTotals.DoubleTimeEarnings += doubleTimeEarnings;
                        }
                    }
                }
            }

            // Descending by date; the order of different jobs on the same date is left to the
            // sort.
            s.Sort((x, y) => y.Date.CompareTo(x.Date)); // Can totally break ties on Date and not fuss with anything else.

            pNowLocal = DateCalculator.ToLocalTime(DateTime.UtcNow);

            foreach (EarningsSummary rolled in s)
            {
                // Only buckets whose period end is already past, judged against the same local
                // "now" returned to the caller, have their one deduction subtracted from both the
                // bucket and the grand total.
                if (DateCalculator.IsDateInPast(rolled.Date, pNowLocal))
                {
                    // We only adjust for things the employee has received.
                    rolled.EstimatedNet -= rolled.PayDeductionAmount;
                    pTotals.EstimatedNet -= rolled.PayDeductionAmount;
                }
            }

            return s;
        }

        /// <summary>
        /// Two-level lookup from job name to date to summary. A new summary is added to both the
        /// list and the map together, so repeated calls for the same name and date return the same
        /// object.
        /// </summary>
        private static EarningsSummary FindSummary(int pJobId, string pJobName, DateTime pDate, List<EarningsSummary> pRollup, Dictionary<string, Dictionary<DateTime, EarningsSummary>> pMap)
        {
            Dictionary<DateTime, EarningsSummary> byDate;
            if (pMap.TryGetValue(pJobName, out byDate))
            {
                // Job name exists.
                EarningsSummary found;
                if (byDate.TryGetValue(pDate, out found))
                {
                    // Date exists...
                    return found;
                }
            }
            else
            {
                // First entry for this job name: create its date map before falling through to
                // create the summary.
                byDate = new Dictionary<DateTime, EarningsSummary>();
                pMap.Add(pJobName, byDate);
            }

            EarningsSummary result = new EarningsSummary();
            result.Date = pDate;
            result.JobId = pJobId;
            result.JobName = pJobName;
            result.FractionalHours = 0;
            result.MoneyEarned = 0;
            result.EstimatedNet = 0;
            result.PayDeductionAmount = 0;
            result.IncludesOvertimePay = false;

            pRollup.Add(result);
            byDate.Add(pDate, result);

            return result;
        }

        /// <summary>
        /// Returns the end date of the pay period containing pWorkEntryDate, or null for BiWeekly
        /// and Quadweekly when no seed end date is known. Weekly, BiWeekly and Quadweekly results
        /// keep the entry's time of day and kind, while TwiceMonthly and Monthly results are local
        /// midnight.
        /// </summary>
        private static DateTime? ComputePeriodEnd(DateTime pWorkEntryDate, PayFrequency pPaymentFrequency,
            int pPayPeriodDay, int pSecondPayPeriodDay, DateTime? pSeedPayPeriodEndDate)
        {
            switch (pPaymentFrequency)
            {
                case PayFrequency.Weekly:
                    // Both sides are shifted by one so that weekdays run from 1 (Sunday) to 7. The
                    // result is the first date on or after the entry whose DayOfWeek equals
                    // pPayPeriodDay.
                    int firstPayPeriodDay = pPayPeriodDay + 1;

                    int workEntryWeekdayNumber = (int)pWorkEntryDate.DayOfWeek + 1;
                    int dayOffset = 0;
                    if (workEntryWeekdayNumber < firstPayPeriodDay)
                    {
                        dayOffset = firstPayPeriodDay - workEntryWeekdayNumber;
                    }
                    else if (workEntryWeekdayNumber > firstPayPeriodDay)
                    {
                        // The entry is past the target weekday, so it wraps to next week. With a
                        // Friday target of 6 and a Saturday entry of 7, the offset is -1 + 7 = 6,
                        // landing on the next Friday.
                        dayOffset = (-1) * (workEntryWeekdayNumber - firstPayPeriodDay) + 7;
                    }

                    return pWorkEntryDate.AddDays(dayOffset);

                case PayFrequency.BiWeekly:
                    if (!pSeedPayPeriodEndDate.HasValue)
                    {
                        break;
                    }

                    DateTime seedLocal = DateCalculator.ToLocalTime(pSeedPayPeriodEndDate.Value);
                    // The C# remainder keeps the dividend's sign, hence the fix below. A seed 20
                    // days after the entry gives 6 days ahead. A seed 3 days before gives -3, then
                    // 11, which is seed + 14.
                    int diff = (int)Math.Floor((seedLocal - pWorkEntryDate).TotalDays) % 14;
                    if (diff < 0) diff += 14;

                    return pWorkEntryDate.AddDays(diff);

                case PayFrequency.TwiceMonthly:
                    int day = 0;
                    DateTime date = pWorkEntryDate;

                    // Days up to the first period day end on that day, and days up to the second
                    // end on the second. Later days roll to the first period day of the next
                    // month.
                    if (pWorkEntryDate.Day <= pPayPeriodDay)
                    {
                        day = pPayPeriodDay;
                    }
                    else if ((pWorkEntryDate.Day > pPayPeriodDay) && pWorkEntryDate.Day <= pSecondPayPeriodDay)
                    {
                        day = pSecondPayPeriodDay;
                    }
                    else if (pWorkEntryDate.Day > pSecondPayPeriodDay)
                    {
                        day = pPayPeriodDay;
                        date = pWorkEntryDate.AddMonths(1);
                    }

                    // Clamps to the month's length. With a second period day of 31, a February 20
                    // entry ends on February 28, or 29 in a leap year.
                    day = Math.Min(DateTime.DaysInMonth(date.Year, date.Month), day); // End of month.

                    return new DateTime(date.Year, date.Month, day, 0, 0, 0, DateTimeKind.Local);

                case PayFrequency.Monthly:
                    DateTime selectedMonth = pWorkEntryDate;
                    // An entry after the period day belongs to next month's period. With period
                    // day 30, January 31 moves to February and is clamped to 28 or 29.
                    if (pWorkEntryDate.Day > pPayPeriodDay)
                    {
                        selectedMonth = pWorkEntryDate.AddMonths(1);
                    }

                    pPayPeriodDay = Math.Min(DateTime.DaysInMonth(selectedMonth.Year, selectedMonth.Month), pPayPeriodDay);

                    return new DateTime(selectedMonth.Year, selectedMonth.Month, pPayPeriodDay, 0, 0, 0, DateTimeKind.Local);

                case PayFrequency.Quadweekly:
                    if (!pSeedPayPeriodEndDate.HasValue)
                    {
                        break;
                    }

                    DateTime seedLocal2 = DateCalculator.ToLocalTime(pSeedPayPeriodEndDate.Value);
                    // Same as BiWeekly, but with a 28-day cycle.
                    int diff2 = (int)Math.Floor((seedLocal2 - pWorkEntryDate).TotalDays) % 28;
                    if (diff2 < 0) diff2 += 28;

                    return pWorkEntryDate.AddDays(diff2);

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Reached only by the BiWeekly and Quadweekly breaks when no seed date is set.
            return null;
        }

        public DateTime? ComputePeriodEnd(ITimeEntryDetail pWorkEntry)
        {
            // Uses the entry's own copy of the job's pay settings. The entry must also implement
            // IAnchoredEntry, or the cast throws InvalidCastException.
            return PayReportBuilder.ComputePeriodEnd(((IAnchoredEntry)pWorkEntry).JustAnchorDateLocal,
                pWorkEntry.Job_PaymentFrequency, pWorkEntry.Job_PayPeriodDay, pWorkEntry.Job_SecondPayPeriodDay,
                pWorkEntry.Job_FirstPayPeriodDate);
        }

        public DateTime? ComputePeriodEnd(TimeEntry pWorkEntry, Employee pJob)
        {
            // Takes the pay settings from the Employee instead of the entry and anchors on the
            // entry's EffectiveDate.
            return PayReportBuilder.ComputePeriodEnd(pWorkEntry.EffectiveDate,
                pJob.PaymentFrequency, pJob.PayPeriodDay, pJob.SecondPayPeriodDay, pJob.SeedPayPeriodEndDate);
        }
    }
}
