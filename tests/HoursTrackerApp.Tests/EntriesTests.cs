/*
 * Drives the time-entry screens end to end through AppHost and checks both what the views show and
 * what the data manager has stored. Each test persists jobs and entries directly through the
 * shared facades. It then launches an activity or opens a Home tab and works its buttons, menus,
 * dialogs and pickers. Job names and tags carry a counter and part of a Guid, so lookups by name
 * or tag match only the test's own data in the shared store. The helpers find dialogs by the
 * fragment tag their screen gives them and wait for lists to load before reading rows.
 */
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
using AppServices = prinotix.HoursTracker.Csharp.Portable.Business.HoursTrackerBootstrap;

namespace HoursTracker.Tests
{
    /// <summary>
    /// The time-entry screens: a job's entries list, the grouped lists with their totals, an
    /// entry's detail, the add/edit screen with its breaks and adjustments, tagging and deleting.
    /// </summary>
    public class EntriesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test first checks that AppHost has
        /// an application to build intents and activities from.
        /// </summary>
        public EntriesTests()
        {
            Assert.NotNull(AppHost.Application);
        }

        /// <summary>
        /// Shared by all instances and advanced only through Interlocked.Increment, so every job
        /// made in one run gets a distinct number even if tests run on several threads.
        /// </summary>
        static int counter;

        /// <summary>
        /// The name is the caller's text, the next counter value and the first six hex digits of a
        /// fresh Guid, for example "Edit entry 3 a1b2c3". Every job pays 10 an hour, which the
        /// expected earnings in the Home tests rely on.
        /// </summary>
        static Job NewJob(string name)
        {
            var job = new Job { JobName = name + " " + Interlocked.Increment(ref counter) + " " + Guid.NewGuid().ToString("N").Substring(0, 6), HourlyRate = 10f };
            SharedJobFacade.SharedInstance.Persist(job);
            return job;
        }

        /// <summary>
        /// Saves the entry, then returns the copy read back from the store rather than the object
        /// built here, so the caller gets the id assigned on save. The lookup matches on start
        /// time, so a job must not already have an entry starting at the same moment, or Single
        /// throws.
        /// </summary>
        static TimeWorkedEntry NewEntry(Job job, DateTime start, DateTime end, string comment = null, params Adjustment[] adjustments)
        {
            var entry = new TimeWorkedEntry(job) { DateTimeStarted = start, DateTimeEnded = end, Comment = comment };
            entry.AddAdjustments(adjustments);
            SharedTimeEntryFacade.SharedInstance.SaveEntry(entry);
            return Stored(job).Single(e => e.DateTimeStarted == start);
        }

        /// <summary>
        /// Reloads the job by id before asking for its entries, so the result reflects what is
        /// stored now and not the in-memory Job the test holds.
        /// </summary>
        static TimeWorkedEntry[] Stored(Job job) =>
            AppContext.SharedDataManager.GetTimeWorkedEntryByJob(AppContext.SharedDataManager.GetJob(job.JobId), CancellationToken.None).ToArray();

        /// <summary>
        /// Midnight today, moved back by whole days and then forward by the time of day. For
        /// example, Day(9, 12, 30) is 12:30 nine days ago. Tests compare saved times against it, so
        /// it must be computed within the same day as the save.
        /// </summary>
        static DateTime Day(int daysAgo, int hour, int minute = 0) => DateTime.Today.AddDays(-daysAgo).AddHours(hour).AddMinutes(minute);

        /// <summary>
        /// Reads the adapter of the entries list fragment hosted under the given id. The cast fails
        /// if that fragment's adapter is of any other type.
        /// </summary>
        static SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView> ListOf(Activity activity, int fragmentId) =>
            (SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView>)((EntriesListFragment)activity.FragmentManager.FindFragmentById(fragmentId)).ListAdapter;

        /// <summary>
        /// Walks every position and keeps only those whose item is not null. It returns the entry
        /// ids in the order the list shows them, which is why ordering assertions can use it
        /// directly.
        /// </summary>
        static int[] EntryIdsShown(SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView> list) =>
            Enumerable.Range(0, list.Count).Select(i => list[i]).Where(v => v != null).Select(v => v.TimeWorkedEntryView.TimeWorkedEntryId).ToArray();

        /// <summary>
        /// A null entry id opens the editor for a new entry; an id opens that stored entry for
        /// editing.
        /// </summary>
        static EditTimeEntryActivity OpenEditor(Job job, int? entryId = null) =>
            AppHost.Launch<EditTimeEntryActivity>(EditTimeEntryActivity.CreateIntent(AppHost.Application, job.JobId, entryId));

        static T View<T>(Activity activity, int id) where T : View => activity.FindViewById<T>(id);

        /// <summary>
        /// Children come back in container order, so Last() is the adjustment most recently added
        /// and index 1 is the second one shown.
        /// </summary>
        static View[] AdjustmentViews(Activity editor)
        {
            var container = View<LinearLayout>(editor, Resource.Id.BreakItemsContainer);
            return Enumerable.Range(0, container.ChildCount).Select(container.GetChildAt).ToArray();
        }

        /// <summary>
        /// Picks an entry's start or end on the time picker that its button opens, and taps Done.
        /// </summary>
        static void PickTime(EditTimeEntryActivity editor, int buttonId, DateTime time)
        {
            // The click must come first: it is what adds the picker fragment that the next line
            // finds by its tag.
            View<Button>(editor, buttonId).PerformClick();
            var picker = (EditTimeEntryTimePicker)editor.FragmentManager.FindFragmentByTag(nameof(EditTimeEntryTimePicker));
            JobsTests.Pick(picker, time);
            picker.PositiveButton.PerformClick();
        }

        /// <summary>
        /// Sends the action bar's Done item straight to the activity. The tests then tell whether
        /// the entry was accepted by checking IsFinishing.
        /// </summary>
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

        /// <summary>
        /// A test's entries carry its own tag, and its entry or pay period filter includes that tag.
        /// </summary>
        static TimeWorkedEntry Tagged(TimeWorkedEntry entry, string tag)
        {
            // Replaces whatever tags the entry had with this one and saves it a second time. The
            // same instance is returned, so its id from NewEntry still applies.
            entry.TagNames = new HashSet<string> { tag };
            SharedTimeEntryFacade.SharedInstance.SaveEntry(entry);
            return entry;
        }

        /// <summary>
        /// The save delegate lets one helper build both entry filters and pay period filters. The
        /// filter's name is the tag itself, which is what ChooseFilter later matches on.
        /// </summary>
        static JobItemFilter FilterOf(string tag, Action<JobItemFilter> save)
        {
            var filter = new JobItemFilter { Name = tag };
            filter.IncludeTagNames.Add(tag);
            save(filter);
            return filter;
        }

        /// <summary>
        /// A tap on Home's tab; the page it shows fills Home's container.
        /// </summary>
        static ListFragment HomePage(HomeActivity home, int tab)
        {
            // Selecting the tab is what swaps the page into the container. Reading the container
            // before this would return whatever page was shown earlier.
            home.ActionBar.GetTabAt(tab).Select();
            return (ListFragment)home.FragmentManager.FindFragmentById(Resource.Id.fragmentContainer);
        }

        /// <summary>
        /// Chooses the filter in Home's Set Filters dialog, which the page shown answers, and closes it.
        /// </summary>
        static void ChooseFilter(HomeActivity home, JobItemFilter filter)
        {
            // Returns whether Home handled the menu item, and handling it is what adds the dialog
            // fragment found next.
            Assert.True(home.OnOptionsItemSelected(new MenuItem(Resource.Id.Set_Filters)));
            var dialog = (DialogFragment)home.FragmentManager.FindFragmentByTag(nameof(SetFiltersDialogFragment));
            var list = dialog.Dialog.FindViewById<ListView>(Resource.Id.filter_listview);
            var rows = (HoursTrackerApp.GAndroid.FiltersListAdapter)list.Adapter;
            // Single throws unless exactly one row has the name. The Guid inside each tag is what
            // keeps the name unique across runs that share the store.
            var row = Enumerable.Range(0, rows.Count).Single(i => rows[i].FilterName == filter.Name);
            // The list is clicked by position, with the position also passed as the id and no row
            // view supplied.
            list.PerformItemClick(null, row, row);
            // The positive button applies the checked filter to the page currently shown, so the
            // page must be selected before this helper is called.
            AppHost.Press(dialog, DialogButtonType.Positive);
        }

        /// <summary>
        /// What the page's list draws, row by row, once it is shown (the page shows its progress
        /// while its rows load).
        /// </summary>
        static View[] Rows(ListFragment page)
        {
            // Fails the test if the page never leaves its progress state within AppHost.WaitFor's
            // wait.
            Assert.True(AppHost.WaitFor(() => page.ListShown));
            var list = page.ListView;
            // Passing null as the recycled view makes the adapter build a fresh view for each row,
            // so no row's text is overwritten by a later one.
            return Enumerable.Range(0, list.Adapter.Count).Select(i => list.Adapter.GetView(i, null, list)).ToArray();
        }

        static string[] Texts(View[] rows, int id) => rows.Select(row => row.FindViewById<TextView>(id).Text).ToArray();

        /// <summary>
        /// The id handed to the click is the adapter's own item id for that position, as a real tap
        /// would pass.
        /// </summary>
        static void Tap(ListFragment page, View[] rows, int position) => page.ListView.PerformItemClick(rows[position], position, page.ListView.Adapter.GetItemId(position));

        static string Hours(decimal hours) => AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(hours);

        static string Money(decimal amount) => AppServices.SharedInstance.FormatMoney(amount);

        [Fact]
        public void HomesEntriesAreTotalledByDayAndByWeekAndAPeriodsHeaderOpensItsEntries()
        {
            var tag = "home entries " + Guid.NewGuid().ToString("N");
            var first = NewJob("Home entries A");
            var second = NewJob("Home entries B");
            // A fixed past day is used so the weekday is known and the Monday two days before
            // falls in the same week.
            var wednesday = new DateTime(1998, 3, 4);
            var a = Tagged(NewEntry(first, wednesday.AddHours(8), wednesday.AddHours(10)), tag);
            var b = Tagged(NewEntry(second, wednesday.AddHours(11), wednesday.AddHours(14)), tag);
            var monday = Tagged(NewEntry(first, wednesday.AddDays(-2).AddHours(9), wednesday.AddDays(-2).AddHours(10)), tag);
            var filter = FilterOf(tag, SharedFilterFacade.SharedInstance.SaveEntryFilter);

            var home = AppHost.Launch<HomeActivity>();
            var page = HomePage(home, 1);
            ChooseFilter(home, filter);

            // By day: the summary, Wednesday's header over its two jobs, Monday's over one.
            var rows = Rows(page);
            // Six rows: the summary, Wednesday's header with its two job rows, and Monday's header
            // with its one. Totals at 10 an hour: 2 + 3 + 1 = 6 hours and 60 earned. Wednesday
            // alone comes to 2 + 3 = 5 hours and 50 earned.
            Assert.Equal(6, rows.Length);
            Assert.Equal(Hours(6m), Texts(rows, Resource.Id.summary_total_time)[0]);
            Assert.Equal(Money(60m), Texts(rows, Resource.Id.summary_total_dollars)[0]);
            Assert.Contains(Hours(5m), Texts(rows, Resource.Id.DurationHeaderTextView));
            Assert.Contains(Money(50m), Texts(rows, Resource.Id.EarningsHeaderTextView));

            // By week: the summary, the week's header over its two jobs.
            page.OnOptionsItemSelected(new MenuItem(Resource.Id.AggregateByWeek));
            rows = Rows(page);
            // Four rows: the summary, one week header and the two jobs beneath it. The header is
            // located by its 6-hour text rather than by position.
            Assert.Equal(4, rows.Length);
            var week = Array.IndexOf(Texts(rows, Resource.Id.DurationHeaderTextView), Hours(6m));
            Assert.Equal(Money(60m), Texts(rows, Resource.Id.EarningsHeaderTextView)[week]);

            Tap(page, rows, week);
            // The tap only records the intent on Home. The detail activity is launched here from
            // the last intent Home started.
            var detail = AppHost.Launch<ListOfEntriesDetailActivity>(home.StartedIntents.Last());
            var list = ListOf(detail, Resource.Id.ListOfEntriesDetail_Fragment);
            Assert.True(AppHost.WaitFor(() => EntryIdsShown(list).Length == 3));
            // Newest first.
            Assert.Equal(new[] { b.TimeWorkedEntryId, a.TimeWorkedEntryId, monday.TimeWorkedEntryId }, EntryIdsShown(list));
        }

        [Fact]
        public void HomesPayPeriodsShowTheirTotalsByJobAndATappedPeriodOpensItsEntries()
        {
            var tag = "home pay periods " + Guid.NewGuid().ToString("N");
            var job = NewJob("Home pay period");
            var tuesday = Tagged(NewEntry(job, new DateTime(1998, 5, 5, 9, 0, 0), new DateTime(1998, 5, 5, 12, 0, 0)), tag);
            var wednesday = Tagged(NewEntry(job, new DateTime(1998, 5, 6, 9, 0, 0), new DateTime(1998, 5, 6, 10, 0, 0)), tag);
            var filter = FilterOf(tag, SharedFilterFacade.SharedInstance.SavePayPeriodFilter);

            var home = AppHost.Launch<HomeActivity>();
            var page = HomePage(home, 2);
            ChooseFilter(home, filter);
            // Grouping by job has to be chosen before Rows is read, because it changes which rows
            // the page draws.
            page.OnOptionsItemSelected(new MenuItem(Resource.Id.GroupByJob));

            // The summary, the job's header, its one week: 4 hours, $40 earned, $32 net at 80%.
            var rows = Rows(page);
            // Three hours on Tuesday plus one on Wednesday give 4 hours and 40 earned at 10 an
            // hour. The summary's money shows the net figure, while the week row shows the earned
            // one.
            Assert.Equal(3, rows.Length);
            Assert.Equal(job.JobName, Texts(rows, Resource.Id.DescriptionHeaderTextView)[1]);
            Assert.Equal(Hours(4m), Texts(rows, Resource.Id.summary_total_time)[0]);
            Assert.Equal(Money(32m), Texts(rows, Resource.Id.summary_total_dollars)[0]);
            Assert.Equal(Money(40m), Texts(rows, Resource.Id.AggregatedEarningsTextView)[2]);

            Tap(page, rows, 2);
            var detail = AppHost.Launch<ListOfEntriesDetailActivity>(home.StartedIntents.Last());
            var list = ListOf(detail, Resource.Id.ListOfEntriesDetail_Fragment);
            Assert.True(AppHost.WaitFor(() => EntryIdsShown(list).Length == 2));
            // Both sides are sorted, so only the set of entries is checked and not the order the
            // detail lists them in.
            Assert.Equal(new[] { tuesday.TimeWorkedEntryId, wednesday.TimeWorkedEntryId }.OrderBy(id => id), EntryIdsShown(list).OrderBy(id => id));
            Assert.Equal(job.JobName, View<TextView>(detail, Resource.Id.ListOfEntriesDetailTitle).Text);
        }

        [Fact]
        public void AddingAnEntryWithAdjustmentsSavesThemAll()
        {
            var job = NewJob("Add entry");
            var editor = OpenEditor(job);
            PickTime(editor, Resource.Id.PickStartButton, Day(5, 9));
            PickTime(editor, Resource.Id.PickEndButton, Day(5, 17));
            View<EditText>(editor, Resource.Id.EditCommentEditText).Text = "added";

            // Each new adjustment's kind is chosen on its own spinner.
            var kinds = new[] { AdjustmentKind.Tip, AdjustmentKind.Mileage, AdjustmentKind.AddTime, AdjustmentKind.SubtractTime };
            foreach (var kind in kinds)
            {
                View<Button>(editor, Resource.Id.AdjustButton).PerformClick();
                // The spinner position is the kind's index in Enum.GetValues, so this assumes the
                // spinner lists kinds in the enum's declared order.
                AdjustmentViews(editor).Last().FindViewById<Spinner>(Resource.Id.adjustmentType).SetSelection(Array.IndexOf(Enum.GetValues(typeof(AdjustmentKind)), kind));
            }
            Assert.Equal(4, AdjustmentViews(editor).Length);
            Done(editor);

            // Finishing means Done accepted the entry. The rejection tests below check the
            // opposite.
            Assert.True(editor.IsFinishing);
            var saved = Stored(job).Single();
            Assert.Equal(Day(5, 9), saved.DateTimeStarted);
            Assert.Equal(Day(5, 17), saved.DateTimeEnded);
            Assert.Equal("added", saved.Comment);
            // The new entry takes its hourly rate from the job, which NewJob sets to 10.
            Assert.Equal(job.HourlyRate, saved.EffectiveHourlyRate);
            // Both sides are sorted before comparing, because the store need not keep adjustments
            // in the order they were added.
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
            // The span from 9 to 17 is 8 hours, and the one-hour break leaves 7.
            Assert.Equal(Hours(7m), View<Button>(editor, Resource.Id.PickDurationButton).Text);
            View<EditText>(editor, Resource.Id.EditCommentEditText).Text = "after";
            Done(editor);

            var saved = Stored(job).Single();
            // The same id shows the edit updated the stored entry instead of adding a second one.
            Assert.Equal(entry.TimeWorkedEntryId, saved.TimeWorkedEntryId);
            Assert.Equal("after", saved.Comment);
            Assert.Equal(new[] { AdjustmentKind.Break, AdjustmentKind.Tip }, saved.Adjustments.Select(a => a.Kind).OrderBy(k => k).ToArray());
            Assert.Equal(4m, saved.Adjustments.Single(a => a.Kind == AdjustmentKind.Tip).Amount);
        }

        [Fact]
        public void AnEntryEndingWhenItStartsIsNotSaved()
        {
            var job = NewJob("Empty entry");
            var editor = OpenEditor(job);
            PickTime(editor, Resource.Id.PickStartButton, Day(7, 17));
            // Start and end are the same moment, a zero-length entry.
            PickTime(editor, Resource.Id.PickEndButton, Day(7, 17));
            Done(editor);

            // The editor stays open and nothing is stored, so Done refused the entry.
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
            // The editor is opened after the setting is written, so it reads the empty value when
            // the break is added.
            var editor = OpenEditor(job, entry.TimeWorkedEntryId);

            // The break comes after the entry's tip; it starts halfway through the entry and has
            // no end until one is picked.
            View<Button>(editor, Resource.Id.AddBreakButton).PerformClick();
            Assert.Equal(2, AdjustmentViews(editor).Length);
            View<EditText>(editor, Resource.Id.EditCommentEditText).Text = "changed";
            Done(editor);

            // Done is refused: the editor stays open and the stored comment keeps its old text.
            Assert.False(editor.IsFinishing);
            Assert.Equal("unchanged", Stored(job).Single().Comment);
            // Index 1 is the break, placed after the tip. Its start button is drawn struck
            // through, which marks the break that blocked the save.
            Assert.True(AdjustmentViews(editor)[1].FindViewById<Button>(Resource.Id.adjustmentStartButton).PaintFlags.HasFlag(PaintFlags.StrikeThruText));
        }

        [Fact]
        public void EditingTheDurationMovesTheEndAroundTheBreaks()
        {
            var job = NewJob("Duration");
            // A 30-minute break inside a 9-to-17 entry leaves 7 hours 30 worked.
            var entry = NewEntry(job, Day(9, 9), Day(9, 17), null, Adjustment.CreateBreakAdjustment(Day(9, 12), Day(9, 12, 30)));
            var editor = OpenEditor(job, entry.TimeWorkedEntryId);

            View<Button>(editor, Resource.Id.PickDurationButton).PerformClick();
            var duration = (DialogFragment)editor.FragmentManager.FindFragmentByTag(nameof(EditDurationDialogFragment));
            var minutes = duration.Dialog.FindViewById<EditText>(Resource.Id.MinutesEditText);
            Assert.Equal("7", duration.Dialog.FindViewById<EditText>(Resource.Id.HoursEditText).Text);
            Assert.Equal("30", minutes.Text);
            // Dropping the minutes asks for 7 hours of work. The break still takes half an hour,
            // so the end moves to 9 + 7 + 0.5 = 16:30 and the start stays put.
            minutes.Text = "0";
            AppHost.Press(duration, DialogButtonType.Positive);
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
            // The tag is typed into the editor field and not picked from suggestions, so it need
            // not already exist.
            tags.Dialog.FindViewById<AutoCompleteTextView>(Resource.Id.EditTags_TagEditor).Text = tag;
            AppHost.Press(tags, DialogButtonType.Positive);
            Done(editor);

            Assert.Equal(new[] { tag }, Stored(job).Single().TagNames.ToArray());
            // Saving the entry also adds the new tag to the data manager's list of known entry tag
            // names.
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

            // Delete only opens the confirmation; nothing is removed until its positive button is
            // pressed.
            detail.OnOptionsItemSelected(new MenuItem(Resource.Id.MenuItemDelete));
            var confirm = detail.FragmentManager.FindFragmentByTag(nameof(DeleteEntryDialogFragment));
            Assert.IsType<DeleteEntryDialogFragment>(confirm);
            AppHost.Press(confirm, DialogButtonType.Positive);

            // The detail closes once its entry is gone, and the other entry of the same job stays
            // stored.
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
            // The picked cutoff falls after the first two entries and before this one, and the
            // entries belong to two different jobs.
            var recent = NewEntry(second, new DateTime(2001, 8, 1, 9, 0, 0), new DateTime(2001, 8, 1, 10, 0, 0));
            var home = AppHost.Launch<HomeActivity>();

            Assert.True(home.OnOptionsItemSelected(new MenuItem(Resource.Id.DeleteOldEntriesAllJobsItem)));
            var picker = (DeleteOldEntriesFragment)home.FragmentManager.FindFragmentByTag(nameof(DeleteOldEntriesFragment));
            JobsTests.Pick(picker, new DateTime(2001, 6, 1));
            // The date picker is followed by a second, plain alert. Deletion happens only when
            // that alert's positive button is pressed.
            picker.PositiveButton.PerformClick();
            Assert.IsType<AlertDialog>(home.ShownDialogs.Last()).GetButton((int)DialogButtonType.Positive).PerformClick();

            Assert.Empty(Stored(first));
            // Both jobs lose their entries before the cutoff, and only the later entry remains.
            Assert.Equal(new[] { recent.TimeWorkedEntryId }, Stored(second).Select(e => e.TimeWorkedEntryId));
        }
    }
}
