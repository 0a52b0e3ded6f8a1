using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Entries;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Model;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using Resource = HoursTrackerApp.GAndroid.Resource;
using AppServices2 = prinotix.HoursTracker.Csharp.Portable.Business.UserSettings;

namespace HoursTracker.Tests
{
    /// <summary>
    /// The time-entry screens: a job's entries list, the grouped lists with their totals, an
    /// entry's detail, the add/edit screen with its breaks and adjustments, tagging and deleting.
    /// </summary>
    public class EntriesTests
    {
        public EntriesTests()
        {
            Assert.NotNull(AppHost.Application);
        }

        static int counter;

        static Job NewJob(string name)
        {
            var job = new Job { JobName = name + " " + Interlocked.Increment(ref counter) + " " + Guid.NewGuid().ToString("N").Substring(0, 6), HourlyRate = 10f };
            SharedJobFacade.SharedInstance.Persist(job);
            return job;
        }

        static TimeWorkedEntry NewEntry(Job job, DateTime start, DateTime end, string comment = null, params Adjustment[] adjustments)
        {
            var entry = new TimeWorkedEntry(job) { DateTimeStarted = start, DateTimeEnded = end, Comment = comment };
            entry.AddAdjustments(adjustments);
            SharedTimeEntryFacade.SharedInstance.SaveEntry(entry);
            return Stored(job).Single(e => e.DateTimeStarted == start);
        }

        static TimeWorkedEntry[] Stored(Job job) =>
            AppContext.SharedDataManager.GetTimeWorkedEntryByJob(AppContext.SharedDataManager.GetJob(job.JobId), CancellationToken.None).ToArray();

        static DateTime Day(int daysAgo, int hour, int minute = 0) => DateTime.Today.AddDays(-daysAgo).AddHours(hour).AddMinutes(minute);

        static SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView> ListOf(Activity activity, int fragmentId) =>
            (SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView>)((EntriesListFragment)activity.FragmentManager.FindFragmentById(fragmentId)).ListAdapter;

        static int[] EntryIdsShown(SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView> list) =>
            Enumerable.Range(0, list.Count).Select(i => list[i]).Where(v => v != null).Select(v => v.TimeWorkedEntryView.TimeWorkedEntryId).ToArray();

        static EditTimeEntryActivity OpenEditor(Job job, int? entryId = null) =>
            AppHost.Launch<EditTimeEntryActivity>(EditTimeEntryActivity.CreateIntent(AppHost.Application, job.JobId, entryId));

        static T View<T>(Activity activity, int id) where T : View => activity.FindViewById<T>(id);

        static View[] AdjustmentViews(Activity editor)
        {
            var container = View<LinearLayout>(editor, Resource.Id.BreakItemsContainer);
            return Enumerable.Range(0, container.ChildCount).Select(container.GetChildAt).ToArray();
        }

        /// <summary>
        /// Picks an entry time as the start (0) or end (1) picker does when it is dismissed.
        /// </summary>
        static void PickTime(EditTimeEntryActivity editor, int pickerTag, DateTime time)
        {
            editor.TimePickerDone(new ValidatedTimePickerDialogFragment { DialogFragmentTag = pickerTag }, time);
        }

        static void Done(Activity editor) => editor.OnOptionsItemSelected(new MenuItem(Resource.Id.actionbar_done));

        [Fact]
        public void AJobsScreenListsItsEntries()
        {
            var job = NewJob("Entries list");
            var entry = NewEntry(job, Day(2, 9), Day(2, 17), "listed");

            var screen = AppHost.Launch<JobItemActivity>(JobItemActivity.CreateIntent(AppHost.Application, job.JobId));

            var list = ListOf(screen, Resource.Id.entriesListFragment);
            Assert.True(AppHost.WaitFor(() => EntryIdsShown(list).Contains(entry.TimeWorkedEntryId)));
            Assert.Equal(new[] { entry.TimeWorkedEntryId }, EntryIdsShown(list));
        }

        [Fact]
        public void AnEntrysDetailShowsItsTotalsCommentAndAdjustments()
        {
            var job = NewJob("Entry detail");
            var entry = NewEntry(job, Day(3, 9), Day(3, 17), "the detail", Adjustment.CreateTipAdjustment(5m), Adjustment.CreateAddTimeAdjustment(0, 30));

            // A tapped row (EntriesListFragment.OnListItemClick) names its extras with hidden
            // strings, while the detail screen reads them under its own constants; the detail is
            // opened here with the ids under those constants.
            var detail = AppHost.Launch<TimeEntryDetailActivity>(new Intent(AppHost.Application, typeof(TimeEntryDetailActivity))
                .PutExtra(TimeEntryDetailActivity.TimeEntryDetailActivityJobId, job.JobId)
                .PutExtra(TimeEntryDetailActivity.TimeEntryDetailActivityTimeWorkedEntryId, entry.TimeWorkedEntryId));
            Assert.False(detail.IsFinishing);
            Assert.Equal(job.JobName, View<TextView>(detail, Resource.Id.JobNameTextView).Text);
            Assert.Equal("the detail", View<TextView>(detail, Resource.Id.CommentTextView).Text);
            Assert.Equal(2, View<LinearLayout>(detail, Resource.Id.AdjustmentLinearLayout).ChildCount);
            Assert.Equal(AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(8.5m), View<TextView>(detail, Resource.Id.TotalDurationTextView).Text);
        }

        [Fact]
        public void AllEntriesGroupedByDayShowSectionTotalsAndOpenTheirEntries()
        {
            var first = NewJob("Grouped A");
            var second = NewJob("Grouped B");
            var day = Day(40, 0);
            var a = NewEntry(first, day.AddHours(8), day.AddHours(10));
            var b = NewEntry(second, day.AddHours(11), day.AddHours(14));

            var home = AppHost.Launch<HomeActivity>();
            var rows = HoursTrackerUiModel.GetAggregatedTimeEntryViews(TimeEntryFacadeAggregationStyle.DayThenJob, new JobItemFilter[0], CancellationToken.None).Result
                .Where(r => r.Aggregation.JobId == first.JobId || r.Aggregation.JobId == second.JobId).ToList();
            Assert.Equal(2, rows.Count);
            var adapter = new AggregatedEntriesSectioningAdapter(home, new AggregatedEntriesListAdapter(home), Resource.Layout.AggregatedTimeEntriesSummary, false);
            adapter.SetItems(rows, true);

            Assert.True(adapter.TryGetSectionItem(0, out var section));
            Assert.Equal(2, section.NumberOfEntries);
            Assert.Equal(5m, section.TotalHours);
            Assert.Equal(50m, section.TotalEarnings);

            var detail = AppHost.Launch<ListOfEntriesDetailActivity>(ListOfEntriesDetailActivity.CreateIntent(home, section, TimeEntryFacadeAggregationStyle.DayThenJob, new JobItemFilter[0]));
            var list = ListOf(detail, Resource.Id.ListOfEntriesDetail_Fragment);
            Assert.True(AppHost.WaitFor(() => EntryIdsShown(list).Length == 2));
            // Newest first.
            Assert.Equal(new[] { b.TimeWorkedEntryId, a.TimeWorkedEntryId }, EntryIdsShown(list));
        }

        [Fact]
        public void APayPeriodOpensTheEntriesItHolds()
        {
            var job = NewJob("Pay period");
            var entry = NewEntry(job, Day(1, 9), Day(1, 12));
            var home = AppHost.Launch<HomeActivity>();

            var period = HoursTrackerUiModel.GetGroupedPayPeriodViews(PayPeriodFacadeGroupingStyle.Job, new JobItemFilter[0], CancellationToken.None).Result
                .PayPeriods.Single(p => p.UnderlyingEntries.Any(e => e.TimeWorkedEntryView.JobId == job.JobId));
            Assert.Equal(3m, period.TotalFractionalDuration);

            var detail = AppHost.Launch<ListOfEntriesDetailActivity>(ListOfEntriesDetailActivity.CreateIntent(home, period, new JobItemFilter[0]));
            var list = ListOf(detail, Resource.Id.ListOfEntriesDetail_Fragment);
            Assert.True(AppHost.WaitFor(() => EntryIdsShown(list).Length == 1));
            Assert.Equal(entry.TimeWorkedEntryId, EntryIdsShown(list).Single());
            Assert.Equal(job.JobName, View<TextView>(detail, Resource.Id.ListOfEntriesDetailTitle).Text);
        }

        [Fact]
        public void AddingAnEntryWithAdjustmentsSavesThemAll()
        {
            var job = NewJob("Add entry");
            var editor = OpenEditor(job);
            PickTime(editor, 0, Day(5, 9));
            PickTime(editor, 1, Day(5, 17));
            View<EditText>(editor, Resource.Id.EditCommentEditText).Text = "added";

            // A new adjustment takes the kind last chosen, which the screen remembers in a setting.
            var kinds = new[] { AdjustmentKind.Tip, AdjustmentKind.Mileage, AdjustmentKind.AddTime, AdjustmentKind.SubtractTime };
            foreach (var kind in kinds)
            {
                AppServices2.UserSettingsProvider.WriteSettingWithName(Payload.StringTable.GetText(11828), ((int)kind).ToString());
                View<Button>(editor, Resource.Id.AdjustButton).PerformClick();
            }
            Assert.Equal(4, AdjustmentViews(editor).Length);
            Done(editor);

            Assert.True(editor.IsFinishing);
            var saved = Stored(job).Single();
            Assert.Equal(Day(5, 9), saved.DateTimeStarted);
            Assert.Equal(Day(5, 17), saved.DateTimeEnded);
            Assert.Equal("added", saved.Comment);
            Assert.Equal(kinds.OrderBy(k => k), saved.Adjustments.Select(a => a.Kind).OrderBy(k => k));
        }

        [Fact]
        public void EditingAnEntryShowsItsBreakAndAdjustmentsAndKeepsThem()
        {
            var job = NewJob("Edit entry");
            var entry = NewEntry(job, Day(6, 9), Day(6, 17), "before",
                Adjustment.CreateBreakAdjustment(Day(6, 12), Day(6, 13)), Adjustment.CreateTipAdjustment(4m));

            var editor = OpenEditor(job, entry.TimeWorkedEntryId);
            Assert.Equal(2, AdjustmentViews(editor).Length);
            Assert.Equal(7m, editor.GetDuration());
            View<EditText>(editor, Resource.Id.EditCommentEditText).Text = "after";
            Done(editor);

            var saved = Stored(job).Single();
            Assert.Equal(entry.TimeWorkedEntryId, saved.TimeWorkedEntryId);
            Assert.Equal("after", saved.Comment);
            Assert.Equal(new[] { AdjustmentKind.Break, AdjustmentKind.Tip }, saved.Adjustments.Select(a => a.Kind).OrderBy(k => k).ToArray());
            Assert.Equal(4m, saved.Adjustments.Single(a => a.Kind == AdjustmentKind.Tip).Amount);
        }

        [Fact]
        public void AnEntryEndingBeforeItStartsIsNotSaved()
        {
            var job = NewJob("Reversed entry");
            var editor = OpenEditor(job);
            PickTime(editor, 0, Day(7, 17));
            PickTime(editor, 1, Day(7, 9));
            Done(editor);

            Assert.False(editor.IsFinishing);
            Assert.Empty(Stored(job));
        }

        [Fact]
        public void ABreakAddedWithoutAnEndIsStruckThroughAndTheEntryIsNotSaved()
        {
            var job = NewJob("Open break");
            var entry = NewEntry(job, Day(8, 9), Day(8, 17), "unchanged", Adjustment.CreateTipAdjustment(2m));
            // No break is remembered for the job, so the new break gets no end.
            AppServices2.UserSettingsProvider.WriteSettingWithName(string.Format(Payload.StringTable.GetText(11572),
                string.Format(Payload.StringTable.GetText(11519), job.JobName), Payload.StringTable.GetText(11596)), "");
            var editor = OpenEditor(job, entry.TimeWorkedEntryId);

            // The break comes after the entry's tip; it starts halfway through the entry and has
            // no end until one is picked.
            View<Button>(editor, Resource.Id.AddBreakButton).PerformClick();
            Assert.Equal(2, AdjustmentViews(editor).Length);
            View<EditText>(editor, Resource.Id.EditCommentEditText).Text = "changed";
            Done(editor);

            Assert.False(editor.IsFinishing);
            Assert.Equal("unchanged", Stored(job).Single().Comment);
            Assert.True(View<Button>(editor, Resource.Id.adjustmentStartButton).PaintFlags.HasFlag(PaintFlags.StrikeThruText));
        }

        [Fact]
        public void EditingTheDurationMovesTheEndAroundTheBreaks()
        {
            var job = NewJob("Duration");
            var entry = NewEntry(job, Day(9, 9), Day(9, 17), null, Adjustment.CreateBreakAdjustment(Day(9, 12), Day(9, 12, 30)));
            var editor = OpenEditor(job, entry.TimeWorkedEntryId);
            Assert.Equal(7.5m, editor.GetDuration());

            View<Button>(editor, Resource.Id.PickDurationButton).PerformClick();
            Assert.IsType<EditDurationDialogFragment>(editor.FragmentManager.FindFragmentByTag(nameof(EditDurationDialogFragment)));
            editor.SetDuration(7m);
            Done(editor);

            var saved = Stored(job).Single();
            Assert.Equal(Day(9, 16, 30), saved.DateTimeEnded);
            Assert.Equal(Day(9, 9), saved.DateTimeStarted);
        }

        [Fact]
        public void TagsChosenForAnEntryAreSaved()
        {
            var job = NewJob("Tagging");
            var entry = NewEntry(job, Day(10, 9), Day(10, 10));
            var editor = OpenEditor(job, entry.TimeWorkedEntryId);

            var tag = "tag " + job.JobName;
            View<Button>(editor, Resource.Id.PickTagsButton).PerformClick();
            var tags = (EditTagsDialogFragment)editor.FragmentManager.FindFragmentByTag(nameof(EditTagsDialogFragment));
            tags.Dialog.FindViewById<AutoCompleteTextView>(Resource.Id.EditTags_TagEditor).Text = tag;
            AppHost.Press(tags, DialogButtonType.Positive);
            Done(editor);

            Assert.Equal(new[] { tag }, Stored(job).Single().TagNames.ToArray());
            Assert.Contains(tag, AppContext.SharedDataManager.GetEntryTagNames());
        }

        [Fact]
        public void DeletingAnEntryFromItsDetailRemovesOnlyIt()
        {
            var job = NewJob("Delete one");
            var kept = NewEntry(job, Day(12, 9), Day(12, 10));
            var gone = NewEntry(job, Day(13, 9), Day(13, 10));
            var detail = AppHost.Launch<TimeEntryDetailActivity>(new Intent(AppHost.Application, typeof(TimeEntryDetailActivity))
                .PutExtra(TimeEntryDetailActivity.TimeEntryDetailActivityJobId, job.JobId)
                .PutExtra(TimeEntryDetailActivity.TimeEntryDetailActivityTimeWorkedEntryId, gone.TimeWorkedEntryId));

            detail.OnOptionsItemSelected(new MenuItem(Resource.Id.MenuItemDelete));
            var confirm = detail.FragmentManager.FindFragmentByTag(nameof(DeleteEntryDialogFragment));
            Assert.IsType<DeleteEntryDialogFragment>(confirm);
            AppHost.Press(confirm, DialogButtonType.Positive);

            Assert.True(detail.IsFinishing);
            Assert.Equal(new[] { kept.TimeWorkedEntryId }, Stored(job).Select(e => e.TimeWorkedEntryId));
        }

        [Fact]
        public void DeletingOldEntriesFromHomeRemovesThoseBeforeTheDateForEveryJob()
        {
            var first = NewJob("Old entries A");
            var second = NewJob("Old entries B");
            NewEntry(first, new DateTime(2001, 3, 1, 9, 0, 0), new DateTime(2001, 3, 1, 10, 0, 0));
            NewEntry(second, new DateTime(2001, 4, 1, 9, 0, 0), new DateTime(2001, 4, 1, 10, 0, 0));
            var recent = NewEntry(second, new DateTime(2001, 8, 1, 9, 0, 0), new DateTime(2001, 8, 1, 10, 0, 0));
            var home = AppHost.Launch<HomeActivity>();

            // The date dialog the menu item shows (DeleteOldEntriesFragment) answers through the
            // home screen; it is not shown here, as it needs the dialog the stand-in lacks.
            var controller = (IDeleteOldEntriesDialogController)home;
            controller.DeleteOldEntries(new DateTime(2001, 6, 1));

            Assert.Empty(Stored(first));
            Assert.Equal(new[] { recent.TimeWorkedEntryId }, Stored(second).Select(e => e.TimeWorkedEntryId));
        }
    }
}
