/*
 * Exercises JobFacade's clock life cycle against a fresh TestDatabase per test: clocking in and
 * out, breaks, pauses, undo, the one-timer-at-a-time setting and the order of the job list. Each
 * test drives the facade with explicit times offset from a fixed UTC morning, then reads the saved
 * time entries back through the DataManager to check their start, end, adjustments and fractional
 * hours. Where a job was paused, the tests fetch it again with GetJob and pass that copy on, so
 * ResumeJob and ClockOut get the job as stored with its pause start.
 */
using System;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;

namespace HoursTracker.Tests
{
    public class JobFacadeTests
    {
        /// <summary>
        /// A fixed UTC instant, so that durations are exact; stored times are compared after
        /// ToUniversalTime.
        /// </summary>
        static readonly DateTime Nine = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);

        [Fact]
        public void ClockInBreakResumeClockOutSavesOneEntryWithTheBreak()
        {
            using (var db = new TestDatabase())
            {
                var facade = new JobFacade(db.DataManager);
                var job = db.NewJob("Shop");
                JobWasClockedOutNotification posted = null;
                // The default center is static and shared by every test, so the subscription is
                // dropped again right after ClockOut.
                NotificationCenter<JobWasClockedOutNotification>.DefaultCenter.SubscribeToPosted(this, (s, e) => posted = e.Object);

                facade.ClockIn(job, Nine);
                // A break from 11:00 to 11:30 must end up as one Break adjustment of 30 minutes on
                // the entry, not as a shortened entry.
                facade.StartBreakJob(job, Nine.AddHours(2));
                Assert.Equal(JobClockState.OnBreak, facade.GetJob(job.JobId).ClockState);
                facade.ResumeJob(job, Nine.AddHours(2.5));
                Assert.Equal(JobClockState.ClockedIn, facade.GetJob(job.JobId).ClockState);
                facade.ClockOut(job, Nine.AddHours(8));
                NotificationCenter<JobWasClockedOutNotification>.DefaultCenter.Unsubscribe(this);

                var stored = facade.GetJob(job.JobId);
                Assert.Equal(JobClockState.ClockedOut, stored.ClockState);
                var entry = db.DataManager.GetTimeWorkedEntryByJob(stored, CancellationToken.None).Single();
                Assert.Equal(Nine, entry.DateTimeStarted.ToUniversalTime());
                var pause = entry.Adjustments.Single();
                Assert.Equal(AdjustmentKind.Break, pause.Kind);
                Assert.Equal(30ul, pause.Minutes);
                Assert.Same(job, posted.Job);
            }
        }

        [Fact]
        public void ClockOutBeforeTheClockInEndsTheEntryAtItsStart()
        {
            using (var db = new TestDatabase())
            {
                var facade = new JobFacade(db.DataManager);
                var job = db.NewJob("Early");
                facade.ClockIn(job, Nine.AddHours(1));
                // The clock out at 9:00 comes before the 10:00 clock-in, so the entry is expected
                // to end at its own start with a duration of 0.
                facade.ClockOut(job, Nine);

                var entry = db.DataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None).Single();
                Assert.Equal(Nine.AddHours(1), entry.DateTimeEnded.ToUniversalTime());
                Assert.Equal(0m, entry.FractionalDuration);
            }
        }

        [Fact]
        public void PauseThenResumeSubtractsThePausedTimeFromTheEntry()
        {
            using (var db = new TestDatabase())
            {
                var facade = new JobFacade(db.DataManager);
                var job = db.NewJob("Desk");

                facade.ClockIn(job, Nine);
                // The pause runs from 10:00 to 11:15, that is 1 hour 15 minutes. The entry runs
                // from 9:00 to 13:00, so 4 h minus 1.25 h gives the expected 2.75 hours.
                facade.PauseJob(job, Nine.AddHours(1));
                var paused = facade.GetJob(job.JobId);
                Assert.Equal(JobClockState.Paused, paused.ClockState);
                Assert.Equal(Nine.AddHours(1), paused.CurrentPauseDateTimeStarted.Value.ToUniversalTime());
                facade.ResumeJob(paused, Nine.AddHours(2).AddMinutes(15));
                facade.ClockOut(paused, Nine.AddHours(4));

                var entry = db.DataManager.GetTimeWorkedEntryByJob(paused, CancellationToken.None).Single();
                var subtracted = entry.Adjustments.Single();
                Assert.Equal(AdjustmentKind.SubtractTime, subtracted.Kind);
                Assert.Equal(1ul, subtracted.Hours);
                Assert.Equal(15ul, subtracted.Minutes);
                Assert.Equal(2.75m, entry.FractionalDuration);
            }
        }

        [Fact]
        public void APauseOfADayOrMoreSubtractsEveryHourOnResumeAndAtClockOut()
        {
            using (var db = new TestDatabase())
            {
                var facade = new JobFacade(db.DataManager);
                var resumed = db.NewJob("Resumed next day");
                facade.ClockIn(resumed, Nine);
                facade.PauseJob(resumed, Nine.AddHours(1));
                // The job is fetched again so that the resume sees the stored pause start.
                resumed = facade.GetJob(resumed.JobId);
                // The pause runs from 10:00 on day one to 11:00 on day two, so 25 whole hours are
                // subtracted.
                facade.ResumeJob(resumed, Nine.AddDays(1).AddHours(2));
                facade.ClockOut(resumed, Nine.AddDays(1).AddHours(3));
                var stillPaused = db.NewJob("Clocked out paused");
                facade.ClockIn(stillPaused, Nine);
                facade.PauseJob(stillPaused, Nine.AddHours(1));
                // This job is never resumed: the pause runs from 10:00 on day one to the 12:00
                // clock out on day two, so 26 hours are subtracted.
                facade.ClockOut(facade.GetJob(stillPaused.JobId), Nine.AddDays(1).AddHours(3));

                Assert.Equal(25ul, db.DataManager.GetTimeWorkedEntryByJob(resumed, CancellationToken.None).Single().Adjustments.Single().Hours);
                Assert.Equal(26ul, db.DataManager.GetTimeWorkedEntryByJob(stillPaused, CancellationToken.None).Single().Adjustments.Single().Hours);
            }
        }

        [Fact]
        public void UndoClockInLeavesTheJobClockedOutWithNoEntry()
        {
            using (var db = new TestDatabase())
            {
                var facade = new JobFacade(db.DataManager);
                var job = db.NewJob("Cafe");
                facade.ClockIn(job, Nine);
                // After ClockIn the job is listed among the running jobs, which shows that the
                // undo that follows has something to take back.
                Assert.Single(facade.GetExistingJobs(JobFacadeJobSortOrder.AtoZ).RunningJobViews);

                facade.UndoClockIn(job);

                var stored = facade.GetJob(job.JobId);
                Assert.Equal(JobClockState.ClockedOut, stored.ClockState);
                Assert.Null(stored.CurrentDateTimeStarted);
                Assert.Empty(db.DataManager.GetTimeWorkedEntryByJob(stored, CancellationToken.None));
            }
        }

        [Fact]
        public void OneTimerAtATimeClocksOutTheRunningJobFirst()
        {
            using (var db = new TestDatabase())
            {
                // The setting is written before the facade is built, so the new facade sees it.
                db.DataManager.WriteSettingWithName(UserSettings.OneTimerAtATime, "1");
                var facade = new JobFacade(db.DataManager);
                var first = db.NewJob("First");
                var second = db.NewJob("Second");
                facade.ClockIn(first, Nine);

                // Clocking in the second job at 12:00 first clocks out the first job. Its entry
                // runs from 9:00 to 12:00, giving the expected 3 hours.
                facade.ClockIn(second, Nine.AddHours(3));

                Assert.Equal(JobClockState.ClockedOut, facade.GetJob(first.JobId).ClockState);
                Assert.Equal(3m, db.DataManager.GetTimeWorkedEntryByJob(first, CancellationToken.None).Single().FractionalDuration);
                Assert.Equal(JobClockState.ClockedIn, facade.GetJob(second.JobId).ClockState);
            }
        }

        [Fact]
        public void ClockOutOfAJobThatNeverStartedSavesNothing()
        {
            using (var db = new TestDatabase())
            {
                var facade = new JobFacade(db.DataManager);
                var job = db.NewJob("Idle");
                facade.ClockOut(job, Nine);
                Assert.Empty(db.DataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None));
            }
        }

        [Fact]
        public void JobsSortRecentlyActiveFirstThenByName()
        {
            using (var db = new TestDatabase())
            {
                var facade = new JobFacade(db.DataManager);
                foreach (var name in new[] { "b", "A", "c" })
                {
                    // "c" was active a day later, so it sorts first. "A" and "b" share the same
                    // date, so their names decide their order.
                    var job = new Job { JobName = name, LastActivityDate = name == "c" ? Nine.AddDays(1) : Nine };
                    db.DataManager.InsertIntoDatabase(job);
                }
                var names = facade.GetExistingJobs(JobFacadeJobSortOrder.RecentlyActiveFirst).IdleJobs.Select(j => j.JobName);
                Assert.Equal(new[] { "c", "A", "b" }, names);
            }
        }
    }
}
