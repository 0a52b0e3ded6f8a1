/*
 * Tests the filter facade end to end: job, entry and pay period filters are saved to a
 * TestDatabase, read back and applied by id to lists of items. Applying a filter removes
 * non-matching items from the list wrapped by AsCovariantCollection, so each test checks the
 * original list afterwards. A final test calls Filter.Apply directly to pin the rule for items
 * without tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;

namespace HoursTracker.Tests
{
    public class FilterFacadeTests
    {
        static readonly DateTime Nine = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);

        [Fact]
        public void AJobFilterIsStoredUpdatedAppliedAndDeleted()
        {
            using (var db = new TestDatabase())
            {
                var facade = new FilterFacade(db.DataManager);
                var filter = new Filter { Name = "Clients" };
                filter.IncludeTagNames.Add("client");
                facade.SaveJobFilter(filter);
                // Saving a new filter assigns its FilterId, which the later update, apply and
                // delete calls all rely on.
                Assert.NotEqual(0, filter.FilterId);

                filter.Name = "Paid clients";
                filter.ExcludeTagNames.Add("unpaid");
                // A second save of the same object updates the stored filter, so exactly one comes
                // back, carrying the new name and exclude tag.
                facade.SaveJobFilter(filter);
                var stored = facade.GetJobFilters().Single();
                Assert.Equal("Paid clients", stored.Name);
                Assert.Equal(new[] { "unpaid" }, stored.ExcludeTagNames);

                var jobs = new List<IFilterableItem>
                {
                    new Job { JobName = "A", TagNames = new HashSet<string> { "client" } },
                    new Job { JobName = "B", TagNames = new HashSet<string> { "client", "unpaid" } },
                    new Job { JobName = "C" },
                };
                // A has the include tag and is kept. B has it too but is dropped by the excluded
                // "unpaid" tag. C has no tags, so it fails the include.
                facade.ApplyJobFilter(jobs.AsCovariantCollection(), filter.FilterId);
                Assert.Equal(new[] { "A" }, jobs.Cast<Job>().Select(j => j.JobName));

                facade.DeleteJobFilter(filter.FilterId);
                Assert.Empty(facade.GetJobFilters());
            }
        }

        [Fact]
        public void EntryAndPayPeriodFiltersMatchTheEntrysOrItsJobsTags()
        {
            using (var db = new TestDatabase())
            {
                var job = new Job { JobName = "Site", HourlyRate = 10f, TagNames = new HashSet<string> { "onsite" } };
                db.DataManager.InsertIntoDatabase(job);
                var entries = new TimeEntryFacade(db.DataManager);
                // Only this entry carries the "overtime" tag, while both entries belong to the job
                // tagged "onsite".
                var tagged = new TimeWorkedEntry(job) { DateTimeStarted = Nine, DateTimeEnded = Nine.AddHours(1), TagNames = new HashSet<string> { "overtime" } };
                entries.SaveEntry(tagged);
                entries.SaveEntry(new TimeWorkedEntry(job) { DateTimeStarted = Nine.AddDays(1), DateTimeEnded = Nine.AddDays(1).AddHours(1) });

                var facade = new FilterFacade(db.DataManager);
                var byEntryTag = new JobItemFilter { Name = "Overtime" };
                byEntryTag.IncludeTagNames.Add("overtime");
                facade.SaveEntryFilter(byEntryTag);
                var byJobTag = new JobItemFilter { Name = "On site" };
                byJobTag.IncludeTagNames.Add("onsite");
                facade.SavePayPeriodFilter(byJobTag);
                Assert.Single(facade.GetEntryFilters());
                Assert.Single(facade.GetPayPeriodFilters());

                var views = entries.GetTimeEntryViewsForJob(db.DataManager.GetJob(job.JobId), CancellationToken.None).Cast<IFilterableJobItem>().ToList();
                var forPayPeriods = entries.GetAllTimeEntryWithJobPayDetailsViews(CancellationToken.None).Cast<IFilterableJobItem>().ToList();
                // The entry filter matches the entry's own tags and leaves one view. The pay
                // period filter matches the job's tag, so both rows remain.
                facade.ApplyEntryFilter(views.AsCovariantCollection(), byEntryTag.FilterId);
                facade.ApplyPayPeriodFilter(forPayPeriods.AsCovariantCollection(), byJobTag.FilterId);

                Assert.Equal(tagged.TimeWorkedEntryId, ((ITimeWorkedEntryView)views.Single()).TimeWorkedEntryId);
                Assert.Equal(2, forPayPeriods.Count);
            }
        }

        [Fact]
        public void UntaggedItemsFailAnIncludeFilterButPassAnExcludeFilter()
        {
            var include = new Filter();
            include.IncludeTagNames.Add("x");
            var exclude = new Filter();
            exclude.ExcludeTagNames.Add("x");
            IEnumerable<Job> untagged = new[] { new Job { JobName = "none" } };

            // An item with no tags matches no include tag, and it also has no excluded tag.
            Assert.Empty(include.Apply(untagged));
            Assert.Single(exclude.Apply(untagged));
        }
    }
}
