/*
 * Drives the export, filter and preference screens through the test host, reaching each one from
 * the home screen menu. Each test then checks what landed in storage, in the intents the screens
 * started, or in the files they wrote. Helpers create uniquely named jobs and entries in the
 * shared store, launch activities with AppHost, find dialogs by fragment tag and press their
 * buttons. The store persists for the whole run, so export tests clear the stored job pick before
 * opening the screen. Filter tests reopen the list after every change and wait for its background
 * load before reading it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.ExportData;
using HoursTrackerApp.GAndroid.Filters;
using HoursTrackerApp.GAndroid.Model;
using HoursTrackerApp.GAndroid.Preferences;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;
using Payload;
using AppServices2 = prinotix.HoursTracker.Csharp.Portable.Business.UserSettings;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using Resource = HoursTrackerApp.GAndroid.Resource;

namespace HoursTracker.Tests
{
    /// <summary>
    /// Export by email, the export's job pick, the tag filters and the preferences, each reached
    /// from the home screen's menu as the app joins them.
    /// </summary>
    public class ExportFiltersPreferencesTests
    {
        public ExportFiltersPreferencesTests()
        {
            // Every helper below launches activities or calls facades that run inside this host
            // application, so a missing host fails each test here at once.
            Assert.NotNull(AppHost.Application);
        }

        /// <summary>
        /// Shared by all instances; Interlocked.Increment keeps the numbers distinct even when
        /// tests run in parallel.
        /// </summary>
        static int counter;

        /// <summary>
        /// Adds the running count and six hex digits of a new Guid, e.g. "Exported" becomes
        /// "Exported 3 a1b2c3". Names therefore stay distinct across tests and across runs that
        /// reuse the same store.
        /// </summary>
        static string Unique(string name) => name + " " + Interlocked.Increment(ref counter) + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        static Job NewJob(string name)
        {
            var job = new Job { JobName = Unique(name), HourlyRate = 10f };
            // Persisted at once, so the export's jobs dialog and the filter lists, which read from
            // the store, can see the job.
            SharedJobFacade.SharedInstance.Persist(job);
            return job;
        }

        static void NewEntry(Job job, DateTime start, double hours, string comment)
        {
            // The entry ends hours after it starts: a start of today 00:01 with 1 hour ends at
            // 01:01.
            SharedTimeEntryFacade.SharedInstance.SaveEntry(new TimeWorkedEntry(job) { DateTimeStarted = start, DateTimeEnded = start.AddHours(hours), Comment = comment });
        }

        /// <summary>
        /// Chooses a home menu item and returns the intent it started.
        /// </summary>
        static Intent FromHomeMenu(int itemId)
        {
            // Each call launches a fresh home screen, so intents started by earlier screens never
            // show up in this list.
            var home = AppHost.Launch<HomeActivity>();
            // OnOptionsItemSelected returns true only when the screen handled the item, so an
            // unknown id fails here rather than at the Last call.
            Assert.True(home.OnOptionsItemSelected(new MenuItem(itemId)));
            // The intent the menu item started is the newest one in the list.
            return home.StartedIntents.Last();
        }

        /// <summary>
        /// FindFragmentByTag returns a plain Fragment, hence the cast. The view is looked up
        /// through the dialog's window, where the dialog's content lives.
        /// </summary>
        static T DialogView<T>(Fragment dialog, int id) where T : View => ((DialogFragment)dialog).Dialog.FindViewById<T>(id);

        /// <summary>
        /// Types a tag into the tags dialog that the screen shows and closes it with its button.
        /// </summary>
        static void ChooseTag(Activity screen, string tag)
        {
            // The tag must equal the one the editor shows the dialog under; a mismatch leaves
            // dialog null and fails on the next line.
            var dialog = screen.FragmentManager.FindFragmentByTag("FilterEditTagsDialog");
            DialogView<AutoCompleteTextView>(dialog, Resource.Id.EditTags_TagEditor).Text = tag;
            // Only the positive button commits the typed tag to the side the editor chose before.
            AppHost.Press(dialog, DialogButtonType.Positive);
        }

        /// <summary>
        /// Opens the filters list screen; its layout declares the list.
        /// </summary>
        static FiltersListFragment OpenFiltersList(Intent intent) =>
            (FiltersListFragment)AppHost.Launch<FiltersListActivity>(intent).FragmentManager.FindFragmentById(Resource.Id.FiltersListActivity_FiltersListFragment);

        static string[] ListedFilterNames(FiltersListFragment list)
        {
            // Named in full because HoursTrackerApp.GAndroid has its own FiltersListAdapter, the
            // one the home screen's set-filters dialog uses.
            var adapter = (HoursTrackerApp.GAndroid.Filters.FiltersListAdapter)list.ListAdapter;
            // The list gets its adapter once the filters have loaded; until then it shows none.
            if (adapter == null)
                return new string[0];
            // Reads the names in display order, so an index here is also the row position a click
            // needs.
            return Enumerable.Range(0, adapter.Count).Select(i => adapter[i].FilterName).ToArray();
        }

        /// <summary>
        /// The save button sits in the action bar's custom view, not in the activity's layout, so
        /// FindViewById on the activity would not find it.
        /// </summary>
        static void Save(EditFilterActivity editor) =>
            editor.ActionBar.CustomView.FindViewById(Resource.Id.SaveFilterBtn).PerformClick();

        /// <summary>
        /// Picks the job alone in the export's jobs dialog ("all jobs" off) and closes it with its button.
        /// </summary>
        static void PickJob(ExportDataActivity export, Job job)
        {
            // Opening the dialog goes through the button, so the dialog shows the current stored
            // pick.
            export.FindViewById<Button>(Resource.Id.export_data_jobs_dialog_button).PerformClick();
            var dialog = export.FragmentManager.FindFragmentByTag("jobs_dialog");
            var list = DialogView<ListView>(dialog, Resource.Id.PickJobsListView);
            var rows = (PickJobsListAdapter)list.Adapter;
            // Row 0 is the "all jobs" row; a click on it while it is on turns it off, so that only
            // the one job ends up picked.
            if (rows[0].Selected)
                list.PerformItemClick(null, 0, 0);
            // The search starts at 1 so the "all jobs" row is never matched. Single throws if the
            // job is missing or listed twice.
            var row = Enumerable.Range(1, rows.Count - 1).Single(i => rows[i].Job.JobId == job.JobId);
            list.PerformItemClick(null, row, row);
            // The positive button stores the pick and updates the screen.
            AppHost.Press(dialog, DialogButtonType.Positive);
        }

        /// <summary>
        /// Taps the day on the date picker that the export's date button opens, and taps Done.
        /// </summary>
        static void PickDate(ExportDataActivity export, int buttonId, string tag, DateTime day)
        {
            export.FindViewById<Button>(buttonId).PerformClick();
            // The tag must equal the one the date button shows the picker under.
            var picker = (ValidatedDatePickerDialogFragment)export.FragmentManager.FindFragmentByTag(tag);
            // Uses the tapping helper of PickersTests, so the day is chosen as a user would choose
            // it.
            PickersTests.TapDay(picker, day);
            picker.PositiveButton.PerformClick();
        }

        static ExportDataActivity OpenExport()
        {
            var intent = FromHomeMenu(Resource.Id.ExportData);
            // Checks the home menu item targets the export screen before that screen is launched
            // with the same intent.
            Assert.Equal(typeof(ExportDataActivity), intent.Component.Type);
            return AppHost.Launch<ExportDataActivity>(intent);
        }

        /// <summary>
        /// Exports only today's entry: one entry of the picked job lies inside today and one lies
        /// three days back, outside the range.
        /// </summary>
        [Fact]
        public void ExportFromTheHomeMenuEmailsTodaysEntriesOfThePickedJob()
        {
            var job = NewJob("Exported");
            // Guid-based comments can only appear in the body if this test's entries are exported,
            // whatever other tests left in the store.
            var today = "today " + Guid.NewGuid().ToString("N");
            var old = "old " + Guid.NewGuid().ToString("N");
            // Starting at 00:01 keeps the entry inside today, even for a run just after midnight.
            NewEntry(job, DateTime.Today.AddMinutes(1), 1, today);
            NewEntry(job, DateTime.Today.AddDays(-3).AddHours(9), 2, old);
            // Clears the pick a previous test stored, so the screen opens with no chosen jobs.
            AppContext.SharedDataManager.DeleteExportJobs();

            var export = OpenExport();
            PickJob(export, job);
            export.FindViewById<EditText>(Resource.Id.export_data_email_edit_text).Text = "someone@localhost";
            export.FindViewById<EditText>(Resource.Id.export_data_subject_edit_text).Text = "My hours";
            // The positions follow the spinners' order of options, as the inline notes say; the
            // date range order is also listed in the last test of this class.
            export.FindViewById<Spinner>(Resource.Id.export_data_date_range_spinner).SetSelection(2); // today
            export.FindViewById<Spinner>(Resource.Id.export_data_message_body_spinner).SetSelection(0); // text
            export.FindViewById<Spinner>(Resource.Id.export_data_attachment_spinner).SetSelection(2); // none
            export.FindViewById<Spinner>(Resource.Id.export_data_group_by_spinner).SetSelection(0); // by job
            export.FindViewById<CheckedTextView>(Resource.Id.export_data_include_comments_cb).Checked = true;

            // The export runs in the background, so the email intent appears only later.
            export.OnOptionsItemSelected(new MenuItem(Resource.Id.export_data_bg_action_export));

            // WaitFor polls until the email intent shows up; Single then also proves the export
            // started exactly one intent.
            Assert.True(AppHost.WaitFor(() => export.StartedIntents.Any()));
            var email = export.StartedIntents.Single();
            Assert.Equal(Intent.ActionSend, email.Action);
            Assert.Equal(new[] { "someone@localhost" }, email.GetStringArrayExtra(Intent.ExtraEmail));
            Assert.Equal("My hours", email.GetStringExtra(Intent.ExtraSubject));
            var body = email.GetStringExtra(Intent.ExtraText);
            // With grouping by job, the body names the job followed by a colon before its entries.
            Assert.Contains(job.JobName + ":", body);
            Assert.Contains(today, body);
            Assert.DoesNotContain(old, body);
            // With no attachment chosen, the intent carries no stream list at all.
            Assert.Null(email.Extras.GetParcelableArrayList(Intent.ExtraStream));
        }

        /// <summary>
        /// Stores a single picked job, then uses the "all jobs" row to clear the pick.
        /// </summary>
        [Fact]
        public void PickingJobsToExportStoresThePickAndAllJobsClearsIt()
        {
            // Starts from no stored pick, so the stored list afterwards holds only what this test
            // picked.
            AppContext.SharedDataManager.DeleteExportJobs();
            var first = NewJob("Pick A");
            var second = NewJob("Pick B");
            var export = OpenExport();
            var jobsButton = export.FindViewById<Button>(Resource.Id.export_data_jobs_dialog_button);

            PickJob(export, first);

            // The pick is written to the data manager as soon as the dialog's positive button is
            // pressed.
            Assert.Equal(new[] { first.JobId }, AppContext.SharedDataManager.GetExportJobs().Select(j => j.JobId).ToArray());
            Assert.Equal(first.JobName, jobsButton.Text);
            // AllJobsSelected is checked as well as the button text, since the button alone does
            // not show whether more than one job is picked.
            Assert.False(export.AllJobsSelected);

            // The "all jobs" row checks every job and reports all jobs as an empty pick.
            jobsButton.PerformClick();
            var dialog = export.FragmentManager.FindFragmentByTag("jobs_dialog");
            var list = DialogView<ListView>(dialog, Resource.Id.PickJobsListView);
            // Position 0 is the "all jobs" row.
            list.PerformItemClick(null, 0, 0);
            Assert.True(Enumerable.Range(0, list.Adapter.Count).All(i => ((PickJobsListAdapter)list.Adapter)[i].Selected));
            AppHost.Press(dialog, DialogButtonType.Positive);

            // The store records "all jobs" as an empty pick rather than as a list of every job.
            Assert.Empty(AppContext.SharedDataManager.GetExportJobs());
            Assert.True(export.AllJobsSelected);
            // The button no longer shows a single job's name once all jobs are chosen.
            Assert.NotEqual(second.JobName, jobsButton.Text);
        }

        /// <summary>
        /// Runs the same add, edit and delete cycle for each of the three filter types, each time
        /// through the list screen opened for that type.
        /// </summary>
        [Fact]
        public void FiltersOfEachTypeAreAddedListedEditedAndDeleted()
        {
            foreach (var type in new[] { FilterType.Jobs, FilterType.Entries, FilterType.PayPeriods })
            {
                // A fresh name for each type keeps the three passes from finding each other's
                // filters.
                var name = Unique("Filter " + type);
                // The list is reopened from a new home screen after every change, so it reloads
                // from the store rather than showing a stale adapter.
                var list = OpenFiltersList(FiltersListActivity.CreateIntent(AppHost.Launch<HomeActivity>(), type));
                Assert.DoesNotContain(name, ListedFilterNames(list));

                // Add: the list's create item opens the editor in create mode.
                list.OnOptionsItemSelected(new MenuItem(Resource.Id.menu_create_filter));
                var editor = AppHost.Launch<EditFilterActivity>(list.Activity.StartedIntents.Last());
                Assert.False(editor.IsEditing);
                // The padding around the name is removed on save; the edit step below expects the
                // bare name back.
                editor.FindViewById<EditText>(Resource.Id.FilterNameEditText).Text = "  " + name + " ";
                // The button picks which side the tags dialog edits.
                editor.FindViewById<Button>(Resource.Id.IncludeFilterBtn).PerformClick();
                ChooseTag(editor, "billable");
                Save(editor);
                // Saving a filter closes the editor.
                Assert.True(editor.IsFinishing);

                list = OpenFiltersList(FiltersListActivity.CreateIntent(AppHost.Launch<HomeActivity>(), type));
                // The list fills in the background, so the names are polled until the new filter
                // appears.
                Assert.True(AppHost.WaitFor(() => ListedFilterNames(list).Contains(name)));
                // Reads the filter back through the model by its id and type, so the check covers
                // what was stored, not just what the adapter holds.
                var stored = HoursTrackerUiModel.GetFilter(((HoursTrackerApp.GAndroid.Filters.FiltersListAdapter)list.ListAdapter).Items.Single(f => f.FilterName == name).Filter.FilterId, type).Filter;
                Assert.Equal(new[] { "billable" }, stored.IncludeTagNames.ToArray());
                // Choosing only the include side leaves the exclude tags empty.
                Assert.Empty(stored.ExcludeTagNames);

                // Edit: a tapped row opens the editor on that filter.
                var position = Array.IndexOf(ListedFilterNames(list), name);
                // The row's position in the names equals its position in the list view, since both
                // follow the adapter's order.
                list.ListView.PerformItemClick(null, position, position);
                editor = AppHost.Launch<EditFilterActivity>(list.Activity.StartedIntents.Last());
                Assert.True(editor.IsEditing);
                // The editor shows the trimmed name that was stored.
                Assert.Equal(name, editor.FindViewById<EditText>(Resource.Id.FilterNameEditText).Text);
                editor.FindViewById<EditText>(Resource.Id.FilterNameEditText).Text = name + " renamed";
                // The exclude button switches the tags dialog to the exclude side; the include tag
                // from before stays as it was.
                editor.FindViewById<Button>(Resource.Id.ExcludeFilterBtn).PerformClick();
                ChooseTag(editor, "travel");
                Save(editor);

                list = OpenFiltersList(FiltersListActivity.CreateIntent(AppHost.Launch<HomeActivity>(), type));
                Assert.True(AppHost.WaitFor(() => ListedFilterNames(list).Contains(name + " renamed")));
                // The rename replaced the old name rather than adding a second filter.
                Assert.DoesNotContain(name, ListedFilterNames(list));
                var edited = ((HoursTrackerApp.GAndroid.Filters.FiltersListAdapter)list.ListAdapter).Items.Single(f => f.FilterName == name + " renamed").Filter;
                Assert.Equal(new[] { "billable" }, edited.IncludeTagNames.ToArray());
                Assert.Equal(new[] { "travel" }, edited.ExcludeTagNames.ToArray());

                // Delete: the editor's delete item asks, and its yes button deletes.
                position = Array.IndexOf(ListedFilterNames(list), name + " renamed");
                list.ListView.PerformItemClick(null, position, position);
                editor = AppHost.Launch<EditFilterActivity>(list.Activity.StartedIntents.Last());
                // The delete item's id is the one the editor's menu uses, even though its name
                // speaks of projects.
                editor.OnOptionsItemSelected(new MenuItem(Resource.Id.DeleteProjectMenuItem));
                // The delete happens only after the confirmation dialog's positive button is
                // pressed.
                AppHost.Press(editor.FragmentManager.FindFragmentByTag("DeleteFilterDialogFragment"), DialogButtonType.Positive);
                Assert.True(editor.IsFinishing);

                list = OpenFiltersList(FiltersListActivity.CreateIntent(AppHost.Launch<HomeActivity>(), type));
                // Waits until the reloaded list no longer holds the deleted filter.
                Assert.True(AppHost.WaitFor(() => !ListedFilterNames(list).Contains(name + " renamed")));
            }
        }

        /// <summary>
        /// Switches a job filter on through the home set-filters dialog, then opens the job filter
        /// list from that same dialog.
        /// </summary>
        [Fact]
        public void TheHomeSetFiltersDialogMarksTheActiveJobFiltersAndOpensTheirList()
        {
            var filter = new Filter { Name = Unique("Active") };
            // Saved straight through the facade as a job filter, so the dialog lists it without
            // the editor being involved.
            SharedFilterFacade.SharedInstance.SaveJobFilter(filter);
            var home = AppHost.Launch<HomeActivity>();

            Assert.True(home.OnOptionsItemSelected(new MenuItem(Resource.Id.Set_Filters)));
            var dialog = home.FragmentManager.FindFragmentByTag(nameof(SetFiltersDialogFragment));
            var list = DialogView<ListView>(dialog, Resource.Id.filter_listview);
            // This is the home screen's adapter type, not the filters list screen's, hence the
            // full name.
            var rows = (HoursTrackerApp.GAndroid.FiltersListAdapter)list.Adapter;
            var row = Enumerable.Range(0, rows.Count).Single(i => rows[i].FilterName == filter.Name);
            // A new filter starts switched off.
            Assert.False(rows[row].Selected);
            // A click toggles the row; the positive button below applies the choice.
            list.PerformItemClick(null, row, row);
            AppHost.Press(dialog, DialogButtonType.Positive);

            // GetFilters reports every job filter in available and only the active ones in
            // selected, so after this pick selected holds just this filter.
            home.GetFilters(out var available, out var selected);
            Assert.Contains(filter.FilterId, available.Select(f => f.FilterId));
            Assert.Equal(new[] { filter.FilterId }, selected.Select(f => f.FilterId).ToArray());

            // Shown again, the active filter comes first and checked.
            home.OnOptionsItemSelected(new MenuItem(Resource.Id.Set_Filters));
            dialog = home.FragmentManager.FindFragmentByTag(nameof(SetFiltersDialogFragment));
            rows = (HoursTrackerApp.GAndroid.FiltersListAdapter)DialogView<ListView>(dialog, Resource.Id.filter_listview).Adapter;
            // The active filter is sorted to the top, so it sits at row 0.
            Assert.Equal(filter.Name, rows[0].FilterName);
            Assert.True(rows[0].Selected);

            // The dialog's manage button opens the job filters list.
            AppHost.Press(dialog, DialogButtonType.Neutral);
            var manage = home.StartedIntents.Last();
            Assert.Equal(typeof(FiltersListActivity), manage.Component.Type);
            var filters = OpenFiltersList(manage);
            // The list screen opened from this dialog is set to job filters.
            Assert.Equal(FilterType.Jobs, ((FiltersListActivity)filters.Activity).FilterType);
            Assert.True(AppHost.WaitFor(() => ListedFilterNames(filters).Contains(filter.Name)));
        }

        /// <summary>
        /// Changes every preference and checks three things: that they are saved on finish,
        /// announced once, and shown again when the screen is reopened.
        /// </summary>
        [Fact]
        public void PreferencesChosenFromTheHomeMenuAreStoredAnnouncedAndShownAgain()
        {
            var intent = FromHomeMenu(Resource.Id.Preferences);
            Assert.Equal(typeof(PreferencesActivity), intent.Component.Type);
            var preferences = AppHost.Launch<PreferencesActivity>(intent);

            var currency = preferences.FindViewById<Spinner>(Resource.Id.Currency);
            var cultures = ((CurrencyCultureAdapter)currency.Adapter).Items;
            // The currency spinner is keyed by culture, so the French culture's position is looked
            // up rather than assumed.
            var french = cultures.IndexOf(cultures.Single(c => c.Name == "fr-FR"));
            currency.SetSelection(french);
            // DayOfWeek.Monday cast to int is 1, used here as the spinner position; the reopened
            // screen is checked against the same value.
            preferences.FindViewById<Spinner>(Resource.Id.calcBreakSpinner).SetSelection((int)DayOfWeek.Monday);
            preferences.FindViewById<Spinner>(Resource.Id.DailyHoursTimeFrame).SetSelection(1);
            preferences.FindViewById<Spinner>(Resource.Id.calcBreakStartSpinner).SetSelection(1);
            preferences.FindViewById<Spinner>(Resource.Id.calcBreakEndSpinner).SetSelection(2);
            preferences.FindViewById<Spinner>(Resource.Id.weekStartsSpinner).SetSelection(1);
            // Tapping the layout toggles the checkbox inside it, which the reopened screen shows
            // as checked.
            preferences.FindViewById<LinearLayout>(Resource.Id.UseWorkedTimeWithoutManualBreakTimesButton).PerformClick();

            var announced = 0;
            var owner = new object();
            // The subscription is keyed by owner, so Unsubscribe below removes exactly this
            // handler.
            NotificationCenter<DisplayPreferencesChangedNotification>.DefaultCenter.SubscribeToPosted(owner, (s, e) => announced++);
            try
            {
                // Finishing the screen saves the settings and posts the notification.
                preferences.Finish();
            }
            finally
            {
                // Unsubscribing in finally keeps later tests from counting into this variable,
                // even if Finish throws.
                NotificationCenter<DisplayPreferencesChangedNotification>.DefaultCenter.Unsubscribe(owner);
            }

            // Exactly one announcement, even though several settings changed.
            Assert.Equal(1, announced);
            var settings = AppServices2.UserSettingsProvider;
            // Setting names come from StringTable by their text ids, so they match what the app
            // writes.
            Assert.Equal("fr-FR", settings.GetSettingValueForName(StringTable.GetText(18401)));
            Assert.Equal(1, settings.GetSettingIntValueForName(StringTable.GetText(18289)));
            Assert.Equal(1, settings.GetSettingIntValueForName(StringTable.GetText(18372)));
            Assert.Equal(1, settings.GetSettingIntValueForName(StringTable.GetText(14107)));

            // Opened again, the screen shows what was stored.
            var again = AppHost.Launch<PreferencesActivity>(intent);
            // Each control must show the value that was stored, and not just its default position.
            Assert.Equal(french, again.FindViewById<Spinner>(Resource.Id.Currency).SelectedItemPosition);
            Assert.Equal((int)DayOfWeek.Monday, again.FindViewById<Spinner>(Resource.Id.calcBreakSpinner).SelectedItemPosition);
            Assert.Equal(1, again.FindViewById<Spinner>(Resource.Id.DailyHoursTimeFrame).SelectedItemPosition);
            Assert.Equal(1, again.FindViewById<Spinner>(Resource.Id.calcBreakStartSpinner).SelectedItemPosition);
            Assert.Equal(2, again.FindViewById<Spinner>(Resource.Id.calcBreakEndSpinner).SelectedItemPosition);
            Assert.Equal(1, again.FindViewById<Spinner>(Resource.Id.weekStartsSpinner).SelectedItemPosition);
            Assert.True(again.FindViewById<CheckBox>(Resource.Id.UseWorkedTimeWithoutManualBreakTimesCheckbox).Checked);
            // A checkbox this test never touched stays off.
            Assert.False(again.FindViewById<CheckBox>(Resource.Id.ExcludeEndedIncompleteShiftCheckbox).Checked);
        }

        /// <summary>
        /// Builds a CSV export and its email directly, without the export screen, and checks both
        /// files and their stream list.
        /// </summary>
        [Fact]
        public void AnExportWithCsvAttachmentsWritesBothFilesAndSendsThemAsStreams()
        {
            var job = NewJob("Attached");
            NewEntry(job, DateTime.Today.AddMinutes(1), 2, "csv");
            AppContext.SharedDataManager.DeleteExportJobs();
            // The stored pick holds only this job, which the export reads when ExportByJob is set.
            AppContext.SharedDataManager.InsertExportJob(job);
            // Attachment index 1 selects the CSV attachments, and the all-dates range keeps this
            // entry inside the export.
            var config = new ExportConfig { ExportByJob = true, AttachmentIndex = 1, ComputedDateRange = ExportComputedDateRange.ExportComputedDateRangeAllDates };

            // ExportStringsForAttachment yields one key/value pair per file, which EmailAttachment
            // takes as name and content.
            var attachments = SharedDataExportFacade.SharedInstance.ExportStringsForAttachment(config)
                .Select(kv => new EmailAttachment(kv.Key, kv.Value)).ToArray();
            // The factory writes each attachment into the app's files directory and lists it as a
            // content stream.
            var email = new EmailIntentFactory().Create(new[] { "someone@localhost" }, "Attached", "body", attachments);

            // With attachments present, the factory sends a multiple-send intent.
            Assert.Equal(Intent.ActionSendMultiple, email.Action);
            var streams = email.Extras.GetParcelableArrayList(Intent.ExtraStream).Cast<Android.Net.Uri>().Select(u => u.ToString()).ToArray();
            // The entries file comes first and the totals file second, both under the app's file
            // provider.
            Assert.Equal(new[] { "content://app.hourstracker.fileprovider/CSVExport.csv", "content://app.hourstracker.fileprovider/TotalsCsvExport.csv" }, streams);
            var totals = File.ReadAllText(Path.Combine(Context.FilesDirectory, "TotalsCsvExport.csv"));
            // The totals file writes the job name in quotes.
            Assert.Contains("\"" + job.JobName + "\"", totals);
            Assert.Contains(job.JobName, File.ReadAllText(Path.Combine(Context.FilesDirectory, "CSVExport.csv")));
            // The body is kept as given, next to the attachments.
            Assert.Equal("body", email.GetStringExtra(Intent.ExtraText));
        }

        /// <summary>
        /// Cycles the date range spinner through every position and checks the stored range, when
        /// the date fields are visible, and the reopened screen.
        /// </summary>
        [Fact]
        public void TheExportScreenKeepsEachDateRangeAndShowsTheDatesOnlyForSpanning()
        {
            var export = OpenExport();
            var range = export.FindViewById<Spinner>(Resource.Id.export_data_date_range_spinner);
            var dates = export.FindViewById<RelativeLayout>(Resource.Id.export_data_dates_container);
            // Ranges in spinner order. Position 1 stores ExportComputedDateRangeNone and is the
            // spanning choice with its own from and to dates.
            var expected = new[]
            {
                ExportComputedDateRange.ExportComputedDateRangeAllDates, ExportComputedDateRange.ExportComputedDateRangeNone,
                ExportComputedDateRange.ExportComputedDateRangeToday, ExportComputedDateRange.ExportComputedDateRangeYesterday,
                ExportComputedDateRange.ExportComputedDateRangeLast7Days, ExportComputedDateRange.ExportComputedDateRangeLast14Days,
                ExportComputedDateRange.ExportComputedDateRangeLast30Days,
            };
            for (var position = 0; position < expected.Length; position++)
            {
                // Each pass starts from the state the previous pass left, since the same screen is
                // reused.
                range.SetSelection(position);
                if (position == 1)
                {
                    // Spanning keeps its range only with both dates picked.
                    PickDate(export, Resource.Id.export_data_spanning_to, "to_dp", DateTime.Today.AddDays(-2));
                    PickDate(export, Resource.Id.export_data_spanning_from, "from_dp", DateTime.Today.AddDays(-10));
                }
                // Pausing the screen writes its config to the data manager.
                export.PerformPause();
                var stored = AppContext.SharedDataManager.GetExportConfig();
                Assert.Equal(expected[position], stored.ComputedDateRange);
                if (position == 1)
                {
                    // The dates are stored as UTC and converted back to local time, so they match
                    // the local days picked above.
                    Assert.Equal(DateTime.Today.AddDays(-10), stored.EffectiveFromDate.Value.ToLocalTime());
                    Assert.Equal(DateTime.Today.AddDays(-2), stored.EffectiveToDate.Value.ToLocalTime());
                }
                // The date fields show only for the spanning position.
                Assert.Equal(position == 1 ? ViewStates.Visible : ViewStates.Gone, dates.Visibility);

                // A second screen launched with the same intent shows the stored position.
                var reopened = AppHost.Launch<ExportDataActivity>(export.Intent);
                Assert.Equal(position, reopened.FindViewById<Spinner>(Resource.Id.export_data_date_range_spinner).SelectedItemPosition);
                // Resuming puts the first screen back in its running state before the next pass
                // pauses it again.
                export.PerformResume();
            }
        }
    }
}
