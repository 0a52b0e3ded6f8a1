/*
 * Checks how PayPeriodFacade groups saved entries into pay periods for each payment frequency. The
 * PeriodsFor helper stores one job and one entry and reads every entry with its job pay details
 * through TimeEntryFacade. It returns the periods along with a summary that totals them. Tests
 * then check the period's end date, hours and earnings. Grouping is tested separately on
 * hand-built periods.
 */
using System;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;

namespace HoursTracker.Tests
{
    public class PayPeriodFacadeTests
    {
        // Noon UTC keeps the local date the same in any zone within eleven hours of UTC.
        static readonly DateTime Wednesday = new DateTime(2026, 3, 4, 12, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Inserts the job, saves one entry of the given length at the job's rate and computes
        /// periods over all stored entries; the invalid-after date is ignored.
        /// </summary>
        static PayPeriod[] PeriodsFor(TestDatabase db, Job job, DateTime start, double hours, out PayPeriod summary)
        {
            db.DataManager.InsertIntoDatabase(job);
            new TimeEntryFacade(db.DataManager).SaveEntry(new TimeWorkedEntry(job) { DateTimeStarted = start, DateTimeEnded = start.AddHours(hours), EffectiveHourlyRate = job.HourlyRate });
            var views = new TimeEntryFacade(db.DataManager).GetAllTimeEntryWithJobPayDetailsViews(CancellationToken.None);
            DateTime invalidAfter;
            return new PayPeriodFacade().PayPeriodsForTimeWorkedEntryWithJobPayDetailsViews(views, out summary, out invalidAfter).ToArray();
        }

        /// <summary>
        /// Frequencies that repeat from a fixed point take a seed end date; the others use the pay
        /// day numbers alone. Either way, the three-hour entry at 10 per hour lands in one period
        /// of 3 hours and 30 earned.
        /// </summary>
        [Theory]
        [InlineData(JobPaymentFrequency.Weekly, 5, 0, null, "2026-03-06")]
        [InlineData(JobPaymentFrequency.BiWeekly, 0, 0, "2026-03-13", "2026-03-13")]
        [InlineData(JobPaymentFrequency.SemiMonthly, 15, 31, null, "2026-03-15")]
        [InlineData(JobPaymentFrequency.Monthly, 3, 0, null, "2026-04-03")]
        [InlineData(JobPaymentFrequency.EveryFourWeeks, 0, 0, "2026-02-06", "2026-03-06")]
        public void EachFrequencyEndsThePeriodOnItsPayDay(JobPaymentFrequency frequency, int payDay, int secondPayDay, string seed, string expectedEnd)
        {
            using (var db = new TestDatabase())
            {
                var job = new Job { JobName = frequency.ToString(), HourlyRate = 10f, PaymentFrequency = frequency, PayPeriodDay = payDay, SecondPayPeriodDay = secondPayDay };
                if (seed != null)
                {
                    // The seed is parsed as a local date at noon and converted to UTC, the same
                    // way entry dates are built.
                    job.SeedPayPeriodEndDate = DateTime.Parse(seed).AddHours(12).ToUniversalTime();
                }
                PayPeriod summary;
                var period = PeriodsFor(db, job, Wednesday, 3, out summary).Single();

                Assert.Equal(DateTime.Parse(expectedEnd), period.Date.Date);
                Assert.Equal(3m, period.FractionalHours);
                Assert.Equal(30m, period.MoneyEarned);
                Assert.Equal(3m, summary.FractionalHours);
            }
        }

        [Fact]
        public void BiweeklyWithoutASeedDateCountsNoPeriod()
        {
            using (var db = new TestDatabase())
            {
                PayPeriod summary;
                var periods = PeriodsFor(db, new Job { JobName = "NoSeed", HourlyRate = 10f, PaymentFrequency = JobPaymentFrequency.BiWeekly }, Wednesday, 3, out summary);
                // Without SeedPayPeriodEndDate a biweekly job yields no period, and its hours are
                // left out of the summary too.
                Assert.Empty(periods);
                Assert.Equal(0m, summary.FractionalHours);
            }
        }

        [Theory]
        [InlineData(JobPaymentFrequency.SemiMonthly, "2026-02-20", "2026-02-28")]
        [InlineData(JobPaymentFrequency.Monthly, "2026-02-10", "2026-02-28")]
        public void PayDaysPastTheMonthsEndAreClampedToItsLastDay(JobPaymentFrequency frequency, string entryDay, string expectedEnd)
        {
            using (var db = new TestDatabase())
            {
                // Monthly uses pay day 31 and semi-monthly a second pay day of 31, both past the
                // end of the month that holds the entry.
                var job = new Job { JobName = "Clamp", HourlyRate = 10f, PaymentFrequency = frequency, PayPeriodDay = frequency == JobPaymentFrequency.Monthly ? 31 : 15, SecondPayPeriodDay = 31 };
                PayPeriod summary;
                var period = PeriodsFor(db, job, DateTime.Parse(entryDay).AddHours(12).ToUniversalTime(), 1, out summary).Single();
                Assert.Equal(DateTime.Parse(expectedEnd), period.Date.Date);
            }
        }

        [Fact]
        public void PeriodsGroupByJobInNameOrderIgnoringCase()
        {
            var periods = new[]
            {
                new PayPeriod { JobId = 1, JobName = "beta", Date = Wednesday },
                new PayPeriod { JobId = 2, JobName = "Alpha", Date = Wednesday },
                new PayPeriod { JobId = 1, JobName = "beta", Date = Wednesday.AddDays(7) },
            };
            // Grouping by job gives one group per job, ordered by name, so the two "beta" periods
            // share a group.
            var groups = new PayPeriodFacade().GroupPayPeriods(PayPeriodFacadeGroupingStyle.Job, periods).ToList();
            Assert.Equal(new[] { "Alpha", "beta" }, groups.Select(g => g.JobName));
            // A grouping style outside the enum throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => new PayPeriodFacade().GroupPayPeriods((PayPeriodFacadeGroupingStyle)7, periods));
        }
    }
}
