/*
 * Exercises the time-entry facade against a fresh TestDatabase per test: saving entries with
 * adjustments and tags, splitting at a break, moving an entry between jobs, deleting with tag
 * pruning, and weekly aggregation. Each test builds entries with the Entry helper from one fixed
 * UTC instant at nine, saves them through the facade, and reads them back through the facade or
 * straight from the data manager. This checks both the write path and the read path.
 */
using System;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;

namespace HoursTracker.Tests
{
    public class TimeEntryFacadeTests
    {
        /// <summary>
        /// A fixed UTC instant keeps durations and week boundaries independent of the clock; times
        /// read back are compared after ToUniversalTime.
        /// </summary>
        static readonly DateTime Nine = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The job's hourly rate is copied onto the entry as its effective rate; nothing is stored
        /// until a test calls SaveEntry.
        /// </summary>
        static TimeWorkedEntry Entry(Job job, DateTime start, DateTime end)
        {
            var entry = new TimeWorkedEntry(job);
            entry.DateTimeStarted = start;
            entry.DateTimeEnded = end;
            entry.EffectiveHourlyRate = job.HourlyRate;
            return entry;
        }

        [Fact]
        public void SavedEntryKeepsItsAdjustmentsAndTags()
        {
            using (var db = new TestDatabase())
            {
                var facade = new TimeEntryFacade(db.DataManager);
                var job = db.NewJob("Bar", 20f);
                var entry = Entry(job, Nine, Nine.AddHours(4));
                entry.TagNames = new System.Collections.Generic.HashSet<string> { "late" };
                var tip = Adjustment.CreateTipAdjustment(12.5m);
                tip.Taxable = true;
                entry.AddAdjustment(tip);
                entry.AddAdjustment(Adjustment.CreateMileageAdjustmentWithAmountPerUnit(0.58m, 10m));
                // Four hours worked plus this thirty-minute add-time adjustment gives the 4.5
                // fractional duration checked below.
                entry.AddAdjustment(Adjustment.CreateAddTimeAdjustment(0, 30));

                facade.SaveEntry(entry);

                var stored = facade.GetTimeWorkedEntry(entry.TimeWorkedEntryId);
                // Adjustments come back in the order they were added, with their Kind names joined
                // by spaces.
                Assert.Equal("Tip Mileage AddTime", string.Join(" ", stored.Adjustments.Select(a => a.Kind)));
                Assert.Equal(12.5m, stored.Adjustments[0].Amount);
                Assert.True(stored.Adjustments[0].Taxable);
                Assert.Equal(4.5m, stored.FractionalDuration);
                // GetEntryTagNames lists tags across all entries; with one saved entry it holds
                // only "late".
                Assert.Equal(new[] { "late" }, db.DataManager.GetEntryTagNames());
            }
        }

        [Fact]
        public void ASplittingBreakCutsTheEntryInTwo()
        {
            using (var db = new TestDatabase())
            {
                var facade = new TimeEntryFacade(db.DataManager);
                var job = db.NewJob("Split");
                var entry = Entry(job, Nine, Nine.AddHours(8));
                // This break runs from three to four hours into an eight-hour entry; with
                // SplitEntry set, saving leaves a 3-hour piece and a 4-hour piece, 7 in total.
                var lunch = Adjustment.CreateBreakAdjustment(Nine.AddHours(3), Nine.AddHours(4));
                lunch.SplitEntry = true;
                entry.AddAdjustment(lunch);

                facade.SaveEntry(entry);

                var pieces = db.DataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None).OrderBy(e => e.DateTimeStarted).ToList();
                Assert.Equal(2, pieces.Count);
                Assert.Equal(Nine.AddHours(3), pieces[0].DateTimeEnded.ToUniversalTime());
                Assert.Equal(Nine.AddHours(4), pieces[1].DateTimeStarted.ToUniversalTime());
                Assert.Equal(7m, pieces.Sum(p => p.FractionalDuration));
            }
        }

        [Fact]
        public void MovingAnEntryToAnotherJobTakesItsRate()
        {
            using (var db = new TestDatabase())
            {
                var facade = new TimeEntryFacade(db.DataManager);
                var from = db.NewJob("From", 10f);
                var to = db.NewJob("To", 30f);
                var entry = Entry(from, Nine, Nine.AddHours(2));
                facade.SaveEntry(entry);

                // Money earned is checked only after the rate update: 2 hours at 30 gives 60.
                facade.ChangeEntryJob(entry, from.JobId, to.JobId);

                Assert.Empty(db.DataManager.GetTimeWorkedEntryByJob(from, CancellationToken.None));
                var moved = db.DataManager.GetTimeWorkedEntryByJob(to, CancellationToken.None).Single();
                Assert.Equal(2m, moved.FractionalDuration);
                facade.UpdateHourlyRateOnAllEntriesToMatchJobRate(to);
                Assert.Equal(60m, db.DataManager.GetTimeWorkedEntryByJob(to, CancellationToken.None).Single().GetMoneyEarned());
            }
        }

        [Fact]
        public void DeletingEntriesPrunesTheirUnusedTags()
        {
            using (var db = new TestDatabase())
            {
                var facade = new TimeEntryFacade(db.DataManager);
                var job = db.NewJob("Tags");
                var old = Entry(job, Nine.AddDays(-30), Nine.AddDays(-30).AddHours(1));
                old.TagNames = new System.Collections.Generic.HashSet<string> { "old" };
                var recent = Entry(job, Nine, Nine.AddHours(1));
                recent.TagNames = new System.Collections.Generic.HashSet<string> { "new" };
                facade.SaveEntry(old);
                facade.SaveEntry(recent);

                // The cutoff is a day before Nine, so only the entry thirty days back is removed,
                // and "old" goes with it because no other entry uses it.
                facade.DeleteOldTimeEntries(job.JobId, Nine.AddDays(-1));
                Assert.Equal(new[] { "new" }, db.DataManager.GetEntryTagNames());

                // Deleting the last entry leaves nothing that uses "new", so the tag list ends
                // empty.
                facade.DeleteTimeEntry(recent.TimeWorkedEntryId, job.JobId);
                Assert.Empty(db.DataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None));
                Assert.Empty(db.DataManager.GetEntryTagNames());
            }
        }

        [Fact]
        public void EntriesAggregateByWeekFromTheWeekStartSetting()
        {
            using (var db = new TestDatabase())
            {
                // This is written before the facade is created, so the aggregation uses
                // Monday-start weeks.
                db.DataManager.WriteSettingWithName(UserSettings.WeekStartsOn, "1"); // Monday
                var facade = new TimeEntryFacade(db.DataManager);
                var job = db.NewJob("Week");
                // Sunday 1 March and Monday 2 March 2026 fall in two weeks that start on Monday.
                facade.SaveEntry(Entry(job, Nine.AddDays(-1), Nine.AddDays(-1).AddHours(2)));
                facade.SaveEntry(Entry(job, Nine, Nine.AddHours(3)));
                facade.SaveEntry(Entry(job, Nine.AddDays(1), Nine.AddDays(1).AddHours(4)));

                var views = facade.GetAllTimeEntryWithJobPayDetailsViews(CancellationToken.None).ToList();
                // WeekThenJob groups by week, then by job; with one job there is one group per
                // week, holding 2 hours and 3 + 4 = 7 hours.
                var weeks = facade.AggregateTimeEntryWithJobPayDetailsViews(TimeEntryFacadeAggregationStyle.WeekThenJob, views).ToList();

                Assert.Equal(2, weeks.Count);
                Assert.Equal(new[] { 2m, 7m }, weeks.Select(w => w.TotalFractionalDuration).OrderBy(d => d));
            }
        }
    }
}
