/*
 * Checks how stored entries turn into hours and pay. Most tests create a job in a fresh
 * TestDatabase, save entries through TimeEntryFacade, then read back either the raw entries or the
 * views from GetTimeEntryViewsForJob. The views show how the hours split into straight time, time
 * and a half and double time. Views are requested for the job reloaded with GetJob, so overtime
 * settings come from storage. Rounding and money arithmetic are checked directly on
 * TimeWorkedCalculator and RoundingStrategyFactory, with no database.
 */
using System;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;

namespace HoursTracker.Tests
{
    public class EarningsTests
    {
        /// <summary>
        /// Fixed UTC start shared by every test; entries on later days are built from it with
        /// AddDays.
        /// </summary>
        static readonly DateTime Monday = new DateTime(2026, 3, 2, 8, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Saves one entry of the given length in hours, paid at the job's own rate, through the
        /// facade; the job must already be inserted.
        /// </summary>
        static void Save(TestDatabase db, Job job, DateTime start, double hours)
        {
            var entry = new TimeWorkedEntry(job) { DateTimeStarted = start, DateTimeEnded = start.AddHours(hours), EffectiveHourlyRate = job.HourlyRate };
            new TimeEntryFacade(db.DataManager).SaveEntry(entry);
        }

        [Fact]
        public void TheJobsRoundingIsAppliedToStoredEntries()
        {
            using (var db = new TestDatabase())
            {
                // 68 minutes rounded to the nearest 15 gives 75 minutes, so the stored duration is
                // 1.25 hours and at 10 per hour the pay is 12.5.
                var job = new Job { JobName = "Rounded", HourlyRate = 10f, DurationRoundingStrategy = RoundingStrategy.Nearest, DurationIncrement = 15 };
                db.DataManager.InsertIntoDatabase(job);
                Save(db, job, Monday, 68 / 60.0);

                var entry = db.DataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None).Single();
                Assert.Equal(1.25m, entry.FractionalDuration);
                Assert.Equal(12.5m, entry.GetMoneyEarned());
            }
        }

        [Fact]
        public void DailyOvertimePaysTheHoursPastTheThresholdAtTimeAndAHalf()
        {
            using (var db = new TestDatabase())
            {
                var job = new Job { JobName = "Daily", HourlyRate = 10f };
                job.DailyOvertime = new OvertimeSettings { Rate1 = OvertimeRate.TimeAndAHalf, NumberOfHoursForOvertime1 = 8, Rate2 = OvertimeRate.DoubleTime, NumberOfHoursForOvertime2 = 12 };
                db.DataManager.InsertIntoDatabase(job);
                // One 13-hour day: the first 8 hours are straight, hours 8 to 12 pass the first
                // threshold, and the last hour passes the second threshold of 12, giving 8 × 10 +
                // 4 × 15 + 1 × 20.
                Save(db, job, Monday, 13);

                var view = new TimeEntryFacade(db.DataManager).GetTimeEntryViewsForJob(db.DataManager.GetJob(job.JobId), CancellationToken.None).Single();
                Assert.Equal(8m, view.StraightTimeHours);
                Assert.Equal(4m, view.TimeAndAHalfHours);
                Assert.Equal(1m, view.DoubleTimeHours);
                Assert.Equal(80m + 60m + 20m, view.MoneyEarned);
                Assert.True(view.IncludesOvertimePay);
            }
        }

        [Fact]
        public void WeeklyOvertimeStartsOnceTheWeekPassesItsThreshold()
        {
            using (var db = new TestDatabase())
            {
                var job = new Job { JobName = "Weekly", HourlyRate = 20f };
                job.WeeklyOvertime = new OvertimeSettings { Rate1 = OvertimeRate.TimeAndAHalf, NumberOfHoursForOvertime1 = 40 };
                db.DataManager.InsertIntoDatabase(job);
                // Five 9-hour days make 45 hours, and the assertions expect all of them in one
                // week: 40 straight at 20 and 5 at 30.
                for (var day = 0; day < 5; day++)
                {
                    Save(db, job, Monday.AddDays(day), 9);
                }

                var views = new TimeEntryFacade(db.DataManager).GetTimeEntryViewsForJob(db.DataManager.GetJob(job.JobId), CancellationToken.None).ToList();
                Assert.Equal(40m, views.Sum(v => v.StraightTimeHours));
                Assert.Equal(5m, views.Sum(v => v.TimeAndAHalfHours));
                Assert.Equal(40 * 20m + 5 * 30m, views.Sum(v => v.MoneyEarned));
            }
        }

        [Fact]
        public void DailyOvertimeCountedInTheWeekIsNotPaidAgainAsWeeklyOvertime()
        {
            using (var db = new TestDatabase())
            {
                // With daily overtime counted toward the weekly total, each of the first four
                // 10-hour days gives 8 straight and 2 daily-overtime hours, reaching 40. All 10
                // hours of the fifth day are then past the weekly threshold. That gives 32
                // straight hours and 8 + 10 = 18 at time and a half, so no hour is paid twice.
                var job = new Job { JobName = "Both", HourlyRate = 10f, ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = false };
                job.DailyOvertime = new OvertimeSettings { Rate1 = OvertimeRate.TimeAndAHalf, NumberOfHoursForOvertime1 = 8 };
                job.WeeklyOvertime = new OvertimeSettings { Rate1 = OvertimeRate.TimeAndAHalf, NumberOfHoursForOvertime1 = 40 };
                db.DataManager.InsertIntoDatabase(job);
                for (var day = 0; day < 5; day++)
                {
                    Save(db, job, Monday.AddDays(day), 10);
                }

                var views = new TimeEntryFacade(db.DataManager).GetTimeEntryViewsForJob(db.DataManager.GetJob(job.JobId), CancellationToken.None).ToList();
                Assert.Equal(50m, views.Sum(v => v.StraightTimeHours + v.TimeAndAHalfHours + v.DoubleTimeHours));
                Assert.Equal(18m, views.Sum(v => v.TimeAndAHalfHours));
                Assert.Equal(32 * 10m + 18 * 15m, views.Sum(v => v.MoneyEarned));
            }
        }

        [Fact]
        public void AnEntryExcludedFromOvertimeStaysStraightTime()
        {
            using (var db = new TestDatabase())
            {
                var job = new Job { JobName = "Excluded", HourlyRate = 10f };
                job.DailyOvertime = new OvertimeSettings { Rate1 = OvertimeRate.TimeAndAHalf, NumberOfHoursForOvertime1 = 8 };
                db.DataManager.InsertIntoDatabase(job);
                // A 10-hour entry against an 8-hour daily threshold; only
                // ExcludeFromOvertimeCalculations keeps its last two hours at straight time.
                var entry = new TimeWorkedEntry(job) { DateTimeStarted = Monday, DateTimeEnded = Monday.AddHours(10), EffectiveHourlyRate = 10f, ExcludeFromOvertimeCalculations = true };
                new TimeEntryFacade(db.DataManager).SaveEntry(entry);

                var view = new TimeEntryFacade(db.DataManager).GetTimeEntryViewsForJob(db.DataManager.GetJob(job.JobId), CancellationToken.None).Single();
                Assert.Equal(10m, view.StraightTimeHours);
                Assert.Equal(0m, view.TimeAndAHalfHours);
            }
        }

        /// <summary>
        /// Each row rounds a 68-minute span, 1.1333 hours unrounded. Down drops it to 60 minutes,
        /// while Nearest and Up reach 75. An increment of 0 leaves it unrounded even for Up.
        /// </summary>
        [Theory]
        [InlineData(RoundingStrategy.None, 15, 1.1333)]
        [InlineData(RoundingStrategy.Down, 15, 1.0)]
        [InlineData(RoundingStrategy.Nearest, 15, 1.25)]
        [InlineData(RoundingStrategy.Up, 15, 1.25)]
        [InlineData(RoundingStrategy.Up, 0, 1.1333)]
        public void RoundingStrategiesRoundTheDurationToTheirIncrement(RoundingStrategy strategy, int increment, double expected)
        {
            var hours = TimeWorkedCalculator.GetFractionalDurationAsDecimal(Monday, Monday.AddMinutes(68), RoundingStrategyFactory.Create(strategy, increment));
            // Rounded to four places because 68/60 has no finite decimal form.
            Assert.Equal((decimal)expected, Math.Round(hours, 4));
        }

        [Fact]
        public void AnEndBeforeTheStartGivesNoTimeAndHalfCentsRoundAwayFromZero()
        {
            // An end before the start yields zero hours, never a negative duration.
            Assert.Equal(0m, TimeWorkedCalculator.GetFractionalDurationAsDecimal(Monday, Monday.AddHours(-1), NoneRoundingStrategy.Default));
            // 1.5 hours at 10.01 is 15.015, which is expected as 15.02.
            Assert.Equal(15.02m, TimeWorkedCalculator.GetMoneyEarnedAsDecimal(1.5m, 10.01f));
            // A strategy value outside the enum throws rather than falling back to no rounding.
            Assert.Throws<ArgumentOutOfRangeException>(() => RoundingStrategyFactory.Create((RoundingStrategy)9, 15));
        }
    }
}
