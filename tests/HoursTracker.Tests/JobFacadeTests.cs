using System;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;

namespace HoursTracker.Tests
{
    public class JobFacadeTests
    {
        static readonly DateTime Nine = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);

        [Fact]
        public void ClockInBreakResumeClockOutSavesOneEntryWithTheBreak()
        {
            using (var db = new TestDatabase())
            {
                var facade = new JobFacade(db.DataManager);
                var job = db.NewJob("Shop");

                facade.ClockIn(job, Nine);
                facade.StartBreakJob(job, Nine.AddHours(2));
                facade.ResumeJob(job, Nine.AddHours(2.5));
                Assert.Equal(JobClockState.ClockedIn, facade.GetJob(job.JobId).ClockState);
                facade.ClockOut(job, Nine.AddHours(8));

                var stored = facade.GetJob(job.JobId);
                Assert.Equal(JobClockState.ClockedOut, stored.ClockState);
                var entry = db.DataManager.GetTimeWorkedEntryByJob(stored, CancellationToken.None).Single();
                Assert.Equal(Nine, entry.DateTimeStarted.ToUniversalTime());
                var pause = entry.Adjustments.Single();
                Assert.Equal(AdjustmentKind.Break, pause.Kind);
                Assert.Equal(30ul, pause.Minutes);
            }
        }
    }
}
