/*
 * Runs the export screen, which turns a saved export configuration into an email intent, either
 * for a full backup or for a chosen set of time worked entries. One ClockState instance holds
 * every setting. MapFromUi copies the widgets into it and MapToUi copies it back, and most
 * handlers call them in that order so edits on screen survive a redraw. The same object is loaded
 * from the shared data manager in OnCreate and saved back in OnPause, and its dates are kept
 * across recreation through the instance-state bundle. Exporting runs on a worker task that asks
 * the export facade for body and attachment strings. The chooser is then started on the UI thread
 * unless the activity has paused or the progress dialog was dismissed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using HoursTrackerApp.GAndroid.Model;
using Payload;
using TaskExtensions = HoursTrackerApp.GAndroid.TaskExtensions;

namespace HoursTrackerApp.GAndroid.ExportData
{
    /// <summary>
    /// The activity is its own controller for the validated date picker and job picker dialogs,
    /// which call back into GetJobs, SetSelectedJobs and the date methods below.
    /// </summary>
    [Activity(Label = "Export")]
    public class ExportDataActivity : DataManagerActivity, IValidatedDatePickerController, IPickJobsDialogFragmentController
    {
        /// <summary>
        /// Export type values carried in the intent extra; OnCreate falls back to ExportTypeBackup
        /// when the extra is absent.
        /// </summary>
        private const int ExportTypeSelection = 1;
        private const int ExportTypeBackup = 0;
        /// <summary>
        /// Intent extra keys shared by the CreateIntent overloads and OnCreate.
        /// </summary>
        private const string ExportTypeExtra = "ExportDataActivityExportType";
        private const string TimeWorkedEntryIdsExtra = "ExportDataActivityTimeWorkedEntryIds";
        /// <summary>
        /// Tags set on the two date picker dialogs so the shared controller callbacks can tell the
        /// from picker and the to picker apart.
        /// </summary>
        private const int FromDatePickerTag = 0;
        private const int ToDatePickerTag = 1;

        private Spinner attachmentSpinner;
        private Spinner messageBodySpinner;
        /// <summary>
        /// Set when the progress dialog is dismissed or the activity pauses, and cleared in
        /// OnResume; a finished export checks it before opening the chooser.
        /// </summary>
        private bool exportCancelled;
        private RelativeLayout datesContainer;
        private EditText subjectEditText;
        private EditText emailEditText;
        private CheckedTextView includeCommentsCheckBox;
        /// <summary>
        /// The single settings object read and written by MapFromUi and MapToUi, loaded in OnCreate
        /// and saved in OnPause.
        /// </summary>
        private ClockState exportSettings;
        private Spinner dateRangeSpinner;
        private CheckedTextView includeEarningsCheckBox;
        private RelativeLayout dateRangeContainer;
        /// <summary>
        /// Null until loaded in OnCreate or set by SetSelectedJobs; MapToUi only reads it when
        /// ExportByJob is set.
        /// </summary>
        private List<Job> exportJobs;
        private CheckedTextView rollUpByCheckBox;
        private CheckedTextView includeTagsCheckBox;
        private int exportType;
        private Spinner groupBySpinner;
        private Button fromDateButton;
        private Button jobsButton;
        private Button toDateButton;
        private RelativeLayout selectionContainer;
        private TextView selectionText;
        /// <summary>
        /// Non-null only in selection mode, where MapToUi shows the selection banner instead of the
        /// date range controls.
        /// </summary>
        private int[] timeWorkedEntryIds;

        /// <summary>
        /// Shared by the message body and attachment spinners, whose positions are stored as
        /// MessageBodyIndex and AttachmentIndex.
        /// </summary>
        private static readonly string[] ExportFormatOptions = new[]
        {
            "Year To Date", "Last Year", "Spanning"
        };

        /// <summary>
        /// Spinner positions 0 to 6 map to DateRangeOption values in MapFromUi and back in MapToUi;
        /// position 1 is the one that shows the from and to date buttons.
        /// </summary>
        private static readonly string[] DateRangeOptions = new[]
        {
            "Today", "Last Calendar Week", "This Calendar Week", "This Calendar Month",
            "Last Calendar Month", "Pay Week To Date", "Last Pay Week"
        };

        /// <summary>
        /// The positions of these options are cast straight to ExportGroupBy in MapFromUi.
        /// </summary>
        private static readonly string[] GroupByOptions =
            new[] {"Select All Jobs", "Select By Job"};

        public ExportDataActivity()
        {
        }

        /// <summary>
        /// Gets the available and selected jobs that the user is able to pick between.
        /// </summary>
        public void GetJobs(out IEnumerable<Job> availableJobs, out IEnumerable<Job> selectedJobs)
        {
            // Reads Result, so this blocks until the job list task has finished.
            availableJobs = HoursTrackerUiModel.JobsAtoZ.Result.Select(view => view.Job);
            // A null exportJobs yields an empty selection.
            selectedJobs = EnumerableExtensions.NullToEmpty<Job>(exportJobs);
        }

        /// <summary>
        /// Sets the selected <see cref="Job"/> objects that the user picked.
        /// </summary>
        /// <param name="selectedJobs"></param>
        public void SetSelectedJobs(IEnumerable<Job> selectedJobs)
        {
            // Captures pending edits first, because MapToUi at the end overwrites every widget
            // from exportSettings.
            MapFromUi();
            exportJobs = selectedJobs.ToList();
            // Stored export jobs are cleared and rewritten from the new list, so the stored set
            // matches exportJobs after this call.
            AppContext.SharedDataManager.DeleteExportJobs();

            // An empty pick turns job filtering off, which AllJobsSelected then reports as all
            // jobs selected.
            if (exportJobs.Any())
            {
                exportSettings.ExportByJob = true;

                foreach (var job in exportJobs)
                    AppContext.SharedDataManager.InsertExportJob(job);
            }
            else
            {
                exportSettings.ExportByJob = false;
            }

            MapToUi();
        }

        /// <summary>
        /// Gets a value indicating whether all jobs are selected, regardless whether there are any selected 
        /// jobs or available jobs.
        /// </summary>
        public bool AllJobsSelected => !exportSettings.ExportByJob;

        /// <summary>
        /// Only the to picker gets a lower bound, the current from date, so the range cannot end
        /// before it starts; a null from date leaves it unbounded.
        /// </summary>
        public DateTime? GetMinimumDateTime(ValidatedDatePickerDialogFragment picker)
        {
            if (picker.DialogFragmentTag == ToDatePickerTag)
            {
                return exportSettings.StaticFromDate;
            }

            return null;
        }

        /// <summary>
        /// Mirrors the minimum: only the from picker is capped, at the current to date.
        /// </summary>
        public DateTime? GetMaximumDateTime(ValidatedDatePickerDialogFragment picker)
        {
            if (picker.DialogFragmentTag == FromDatePickerTag)
            {
                return exportSettings.StaticToDate;
            }

            return null;
        }

        /// <summary>
        /// Order of preference is the picker's own date, then, for the to picker only, the from
        /// date, then the current local time. For example, with a from date set and no to date, the
        /// to picker opens on the from date.
        /// </summary>
        public DateTime GetDefaultDateForDatePicker(ValidatedDatePickerDialogFragment picker)
        {
            if (picker.DialogFragmentTag == FromDatePickerTag)
            {
                if (exportSettings.StaticFromDate != null)
                    return exportSettings.StaticFromDate.Value;

                return DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow);
            }
            
            if (exportSettings.StaticToDate == null)
            {
                if (exportSettings.StaticFromDate != null)
                    return exportSettings.StaticFromDate.Value;
                return DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow);
            }
            
            return exportSettings.StaticToDate.Value;
        }

        public void DatePickerDone(ValidatedDatePickerDialogFragment picker, DateTime pickedDateTime)
        {
            // MapFromUi runs first so unsaved text and spinner changes survive the MapToUi redraw
            // below.
            MapFromUi();

            // min date
            if (picker.DialogFragmentTag == FromDatePickerTag)
            {
                // Only a change in the local calendar day counts; picking the same day again keeps
                // the stored value and skips the redraw.
                if (exportSettings.StaticFromDate == null || DateTimeKindExtensions.JustLocalDate(exportSettings.StaticFromDate.Value) != DateTimeKindExtensions.JustLocalDate(pickedDateTime))
                {
                    exportSettings.StaticFromDate = pickedDateTime;
                    MapToUi();
                }
            }
            // max date
            else if (picker.DialogFragmentTag == ToDatePickerTag)
            {
                if (exportSettings.StaticToDate == null || DateTimeKindExtensions.JustLocalDate(exportSettings.StaticToDate.Value) != DateTimeKindExtensions.JustLocalDate(pickedDateTime))
                {
                    exportSettings.StaticToDate = pickedDateTime;
                    MapToUi();
                }
            }
        }

        /// <summary>
        /// Creates an <see cref="Android.Content.Intent"/> for displaying the export given a list of time worked entry ids.
        /// </summary>
        public static Intent CreateIntent(Activity activity, IEnumerable<int> timeWorkedEntryIds)
        {
            // If an instance of this activity is already running, it is brought to the front of
            // its task instead of a new one being stacked.
            var intent = new Intent(activity, typeof(ExportDataActivity));
            intent.SetFlags(ActivityFlags.ReorderToFront);
            intent.PutExtra(ExportDataActivity.ExportTypeExtra, ExportDataActivity.ExportTypeSelection);
            // The ids are copied into an int array extra, which OnCreate reads back with
            // GetIntArrayExtra.
            intent.PutExtra(ExportDataActivity.TimeWorkedEntryIdsExtra, timeWorkedEntryIds.ToArray());

            return intent;
        }

        public static Intent CreateIntent(Activity activity)
        {
            var intent = new Intent(activity, typeof(ExportDataActivity));
            intent.SetFlags(ActivityFlags.ReorderToFront);
            // No id array is added, so timeWorkedEntryIds stays null and MapToUi shows the date
            // range controls.
            intent.PutExtra(ExportDataActivity.ExportTypeExtra, ExportDataActivity.ExportTypeBackup);
            return intent;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            // A missing extra falls back to backup mode.
            exportType = Intent.GetIntExtra(ExportTypeExtra, ExportTypeBackup);

            // export a subset of time worked entries
            if (exportType == ExportTypeSelection)
            {
                timeWorkedEntryIds = Intent.GetIntArrayExtra(TimeWorkedEntryIdsExtra);
                ActionBar.Title = "Export Selection";
            }
            // export a full backup
            else
            {
                ActionBar.Title = "Backup";
            }
            ActionBar.SetDisplayShowTitleEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);

            SetContentView(Resource.Layout.export_data);

            selectionContainer = FindViewById<RelativeLayout>(Resource.Id.export_data_export_selection_or_full_container);
            dateRangeContainer = FindViewById<RelativeLayout>(Resource.Id.export_data_date_range_container);
            dateRangeSpinner = FindViewById<Spinner>(Resource.Id.export_data_date_range_spinner);
            selectionText =
                FindViewById<TextView>(Resource.Id.export_data_export_selection_or_full_text);
            datesContainer = FindViewById<RelativeLayout>(Resource.Id.export_data_dates_container);
            fromDateButton = FindViewById<Button>(Resource.Id.export_data_spanning_from);
            toDateButton = FindViewById<Button>(Resource.Id.export_data_spanning_to);
            jobsButton = FindViewById<Button>(Resource.Id.export_data_jobs_dialog_button);
            emailEditText = FindViewById<EditText>(Resource.Id.export_data_email_edit_text);
            subjectEditText = FindViewById<EditText>(Resource.Id.export_data_subject_edit_text);
            messageBodySpinner = FindViewById<Spinner>(Resource.Id.export_data_message_body_spinner);
            attachmentSpinner = FindViewById<Spinner>(Resource.Id.export_data_attachment_spinner);
            groupBySpinner = FindViewById<Spinner>(Resource.Id.export_data_group_by_spinner);
            includeTagsCheckBox = FindViewById<CheckedTextView>(Resource.Id.export_data_include_tags_cb);
            // CheckedTextView does not toggle itself on click, so each one flips its own state
            // here.
            includeTagsCheckBox.Click += (sender, e) => includeTagsCheckBox.Toggle();
            includeEarningsCheckBox = FindViewById<CheckedTextView>(Resource.Id.export_data_include_earnings_cb);
            includeEarningsCheckBox.Click += (sender, e) => includeEarningsCheckBox.Toggle();
            includeCommentsCheckBox = FindViewById<CheckedTextView>(Resource.Id.export_data_include_comments_cb);
            includeCommentsCheckBox.Click += (sender, e) => includeCommentsCheckBox.Toggle();
            rollUpByCheckBox = FindViewById<CheckedTextView>(Resource.Id.export_data_roll_up_by_cb);
            rollUpByCheckBox.Click += (sender, e) => rollUpByCheckBox.Toggle();

            dateRangeSpinner.PopulateFromArray(this, DateRangeOptions);
            messageBodySpinner.PopulateFromArray(this, ExportFormatOptions);
            attachmentSpinner.PopulateFromArray(this, ExportFormatOptions);
            groupBySpinner.PopulateFromArray(this, GroupByOptions);

            // With no stored config, the screen starts from a fresh ClockState with its default
            // values.
            exportSettings = AppContext.SharedDataManager.GetExportConfig() ??
                                                 new ClockState();
            
            // Stored export jobs are read only when filtering by job is on; otherwise exportJobs
            // stays null.
            if (exportSettings.ExportByJob)
            {
                exportJobs = AppContext.SharedDataManager.GetExportJobs().ToList();
            }

            // On recreation the saved dates override those from the stored config, and a stored
            // 0.0 means no date, matching OnSaveInstanceState.
            if (bundle != null)
            {
                var num1 = bundle.GetDouble("FromDate");
                exportSettings.StaticFromDate = num1 != 0.0 ? DateTimeKindExtensions.ToLocalTimeFast(DateTimeHelper.DateFromUnixTimestamp(num1)) : new DateTime?();
                var num2 = bundle.GetDouble("ToDate");
                exportSettings.StaticToDate = num2 != 0.0 ? DateTimeKindExtensions.ToLocalTimeFast(DateTimeHelper.DateFromUnixTimestamp(num2)) : new DateTime?();
            }

            // Handlers are attached before the first MapToUi, which sets the spinner selections.
            WireUpEvents();
            MapToUi();
            FlurryAgent.LogEventOnce("ExportDataActivity");
        }

        /// <summary>
        /// Captures the new range position, then redraws so the date buttons appear or hide with
        /// the choice.
        /// </summary>
        private void OnDateRangeSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            MapFromUi();
            MapToUi();
        }

        public void OnDateSet(global::HoursTrackerApp.GAndroid.DateTimePicker.DateTimePickerDialog dialog, int year, int monthOfYear, int dayOfMonth)
        {
        }

        private void WireUpEvents()
        {
            dateRangeSpinner.ItemSelected += OnDateRangeSelected;

            fromDateButton.Click +=
                (sender, e) =>
                {
                    // Both pickers use the same dialog type; the tag set here is what
                    // GetMinimumDateTime, GetMaximumDateTime and DatePickerDone branch on.
                    new ValidatedDatePickerDialogFragment(StringTable.GetText(37032), StringTable.GetText(37131)) { DialogFragmentTag = FromDatePickerTag }
                    .Show(FragmentManager, "from_dp");
                };

            toDateButton.Click +=
                (sender, e) =>
                {
                    new ValidatedDatePickerDialogFragment(StringTable.GetText(37032), StringTable.GetText(37131)) { DialogFragmentTag = ToDatePickerTag }
                    .Show(FragmentManager, "to_dp");
                };

            jobsButton.Click +=
                (sender, e) =>
                {
                    // The dialog reads and writes the selection through GetJobs and
                    // SetSelectedJobs on this activity.
                    new PickJobsDialogFragment().Show(FragmentManager, "jobs_dialog");
                };
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Clears the cancel flag that OnPause set, so an export started from now on can open
            // its chooser.
            exportCancelled = false;

            MapToUi();

            // Visiting backup mode records the trigger for the selection tip, and visiting
            // selection mode marks that tip as shown.
            if (exportType != ExportTypeSelection)
            {
                TipDialogHelper.RecordTipTrigger("exportBackupVisited");
            }
            else
            {
                TipDialogHelper.RecordTipAsShown("exportBySelectionTip");
            }
        }

        public static void ShowExportBySelectionTip(Context context)
        {
            // The dialog is built only once the trigger has been recorded and while the tip has
            // not yet been shown.
            TipDialogHelper.ShowTipOnceAfterTrigger("exportBackupVisited", "exportBySelectionTip",
                delegate
                {
                    return new AlertDialog.Builder(context).SetTitle("Tip").SetMessage(
                        "If you'd like to export only a subset of your time worked then Export By Selection allows you to do so." +
                        System.Environment.NewLine + System.Environment.NewLine + "This prompt will only show once.").SetPositiveButton("Ok", delegate { });
                });
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.export_data_activity_menu, menu);
            return true;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Pulls the widgets into exportSettings first so the saved dates are current.
            MapFromUi();
            // Dates are stored as Unix timestamps, with 0.0 for no date; OnCreate reads them back
            // into local time.
            outState.PutDouble("FromDate", !exportSettings.StaticFromDate.HasValue ? 0.0 : DateTimeKindExtensions.ToUnixTimestamp(exportSettings.StaticFromDate.GetValueOrDefault()));
            outState.PutDouble("ToDate", exportSettings.StaticToDate.HasValue ? DateTimeKindExtensions.ToUnixTimestamp(exportSettings.StaticToDate.GetValueOrDefault()) : 0.0);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // export action
            if (item.ItemId == Resource.Id.export_data_bg_action_export)
            {
                // The export uses whatever is on screen right now, not only what was last saved.
                MapFromUi();
                // The task is not awaited; ExportAsync reports its own outcome through dialogs and
                // toasts.
                ExportAsync().Forget();
            }

            // Every item, including the export action, still goes through the base handler.
            return base.OnOptionsItemSelected(item);
        }

        private async Task ExportAsync()
        {
            // Attachment position 2 is the value the Email Without Attachment button switches to,
            // and for that value the storage check is skipped.
            if (exportSettings.AttachmentIndex != 2)
            {
                // Compares the external storage state to a string table entry; on a mismatch the
                // user can cancel or retry without an attachment.
                if (StringTable.GetText(47652) != Android.OS.Environment.ExternalStorageState)
                {
                    new AlertDialog.Builder(this)
                    .SetTitle("Can't Save To Local Disk")
                    .SetMessage("The export can't be saved as an attachment because your device's storage isn't mounted. Please try again after your device is done mounting.")
                    .SetNegativeButton("Cancel", delegate { }).SetPositiveButton("Email Without Attachment", async delegate
                    {
                        // The retry overrides the attachment choice for the nested export, then
                        // restores the previous choice once that export has finished.
                        var previousAttachmentIndex = exportSettings.AttachmentIndex;
                        exportSettings.AttachmentIndex = 2;
                        await ExportAsync();
                        exportSettings.AttachmentIndex = previousAttachmentIndex;
                    }).Create().Show();
                    // Stops here; any export from now on comes from the dialog button.
                    return;
                }
            }

            var progressDialog = new ProgressDialog(this);
            progressDialog.SetMessage("Exporting...");
            // Any dismissal of the dialog sets exportCancelled, which the completion callback
            // checks.
            progressDialog.DismissEvent += (sender, e) =>
            {
                exportCancelled = true;
            };
            progressDialog.Show();

            // The strings and the email intent are built on a thread-pool thread while the
            // progress dialog shows.
            var intentTask = Task.Run(() =>
            {
                // The worker thread gets the app's culture set so formatting matches the UI
                // thread.
                CultureRetainer.SetCurrentThreadCulture();
                List<string> content;
                List<KeyValuePair<string, string>> attachments;

                if (exportType == ExportTypeSelection)
                {
                    // Selection mode waits on the filtered entries and passes the same result to
                    // both the body and attachment calls.
                    var exportTimeWorkedEntriesTask = this.LoadSelectedEntriesAsync();
                    content =
                        EnumerableExtensions.NullToEmpty(SharedDataExportFacade.SharedInstance.ExportStringsForBody(
                            exportSettings, exportTimeWorkedEntriesTask.Result)).ToList();
                    attachments =
                        EnumerableExtensions.NullToEmpty(SharedDataExportFacade.SharedInstance.ExportStringsForAttachment(
                            exportSettings, exportTimeWorkedEntriesTask.Result)).ToList();
                }
                else
                {
                    // Backup mode lets the facade gather the data from exportSettings alone; in
                    // both modes null results become empty lists.
                    content = EnumerableExtensions.NullToEmpty(SharedDataExportFacade.SharedInstance.ExportStringsForBody(exportSettings)).ToList();
                    attachments = EnumerableExtensions.NullToEmpty(SharedDataExportFacade.SharedInstance.ExportStringsForAttachment(exportSettings)).ToList();
                }

                // Each key and value pair becomes one EmailAttachment, with the key passed first
                // and the value second.
                var emailAttachments = new List<EmailAttachment>();
                foreach (var kv in attachments)
                    emailAttachments.Add(new EmailAttachment(kv.Key, kv.Value));
                
                var emailIntentFactory = new EmailIntentFactory();

                // There is one recipient, the typed address, and body blocks are separated by a
                // blank line, so blocks A and B become A, two newlines, then B.
                return emailIntentFactory.Create(new[] {exportSettings.EmailAddress},
                    exportSettings.Subject,
                    string.Join(System.Environment.NewLine + System.Environment.NewLine, content), emailAttachments.ToArray());
            });

            var intent = await intentTask;
            RunOnUiThread(() =>
            {
                // Culture is set again because this callback runs on the UI thread, apart from the
                // worker.
                CultureRetainer.SetCurrentThreadCulture();
                progressDialog.Dismiss();
                // If the activity paused or the progress dialog was dismissed while exporting, the
                // built intent is discarded.
                if (!IsResumed)
                    return;
                if (exportCancelled)
                    return;

                try
                {
                    // A chooser is started so the user picks the mail app; with none available a
                    // toast is shown instead.
                    this.StartActivity(Intent.CreateChooser(intent, "Send Email"));
                }
                catch (ActivityNotFoundException)
                {
                    Toast.MakeText(this, "Error launching an email application", ToastLength.Short).Show();
                }
            });
        }

        private void MapToUi()
        {
            // Selection mode hides all date range and job controls; those settings stay in
            // exportSettings but are not shown.
            if (timeWorkedEntryIds != null)
            {
                selectionContainer.Visibility = ViewStates.Visible;
                dateRangeContainer.Visibility = ViewStates.Gone;
                // First message, built from the id count, which UpdateSelectionMessage replaces
                // once the entries are loaded.
                selectionText.Text = string.Format("Attention: You are only exporting your {0} selected time worked entries.", timeWorkedEntryIds.Length);
                UpdateSelectionMessage();
            }
            else
            {
                selectionContainer.Visibility = ViewStates.Gone;
                dateRangeContainer.Visibility = ViewStates.Visible;
                // The date buttons stay hidden unless the range below is the free one.
                datesContainer.Visibility = ViewStates.Gone;

                // Each DateRangeOption has a fixed spinner position, the inverse of the switch in
                // MapFromUi; a value outside these seven throws.
                switch (exportSettings.ComputedDateRange)
                {
                    case DateRangeOption.ExportComputedDateRangeNone:
                        // Position 1 is the free range, which shows the from and to buttons with
                        // their dates or a prompt.
                        dateRangeSpinner.SafeSetSelection(1, false, OnDateRangeSelected);
                        datesContainer.Visibility = ViewStates.Visible;
                        fromDateButton.Text = exportSettings.StaticFromDate == null ? "Select Date" : DateFormatter.FormatDate(exportSettings.StaticFromDate.Value.ToLocalTime());
                        toDateButton.Text = exportSettings.StaticToDate == null ? "Select Date" : DateFormatter.FormatDate(exportSettings.StaticToDate.Value.ToLocalTime());
                        break;
                    case DateRangeOption.ExportComputedDateRangeAllDates:
                        dateRangeSpinner.SafeSetSelection(0, false, OnDateRangeSelected);
                        break;
                    case DateRangeOption.ExportComputedDateRangeToday:
                        dateRangeSpinner.SafeSetSelection(2, false, OnDateRangeSelected);
                        break;
                    case DateRangeOption.ExportComputedDateRangeYesterday:
                        dateRangeSpinner.SafeSetSelection(3, false, OnDateRangeSelected);
                        break;
                    case DateRangeOption.ExportComputedDateRangeLast7Days:
                        dateRangeSpinner.SafeSetSelection(4, false, OnDateRangeSelected);
                        break;
                    case DateRangeOption.ExportComputedDateRangeLast14Days:
                        dateRangeSpinner.SafeSetSelection(5, false, OnDateRangeSelected);
                        break;
                    case DateRangeOption.ExportComputedDateRangeLast30Days:
                        dateRangeSpinner.SafeSetSelection(6, false, OnDateRangeSelected);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                if (exportSettings.ExportByJob && exportJobs != null)
                {
                    // Shows at most six job names joined by a string-table separator; for example,
                    // nine jobs list six names and then a formatted remainder of 3.
                    var rb = string.Join(StringTable.GetText(20322),
                        from job in exportJobs.Take(6)
                        select job.JobName);
                    
                    if (exportJobs.Count > 6)
                        rb += string.Format(StringTable.GetText(36992), exportJobs.Count - 6);

                    jobsButton.Text = rb;
                }
                else
                {
                    // Shown when filtering by job is off or the job list was never loaded.
                    jobsButton.Text = "Select Jobs";
                }
            }

            // These fields are written in both modes.
            subjectEditText.Text = exportSettings.Subject;
            emailEditText.Text = exportSettings.EmailAddress;
            // Stored indexes are applied directly, so they must fall within each spinner's option
            // count.
            messageBodySpinner.SetSelection(exportSettings.MessageBodyIndex, false);
            attachmentSpinner.SetSelection(exportSettings.AttachmentIndex, false);
            groupBySpinner.SetSelection((int)exportSettings.GroupBy, false);

            includeTagsCheckBox.Checked = exportSettings.IncludeTags;
            includeEarningsCheckBox.Checked = exportSettings.IncludeEarnings;
            includeCommentsCheckBox.Checked = exportSettings.IncludeComments;
            // The checkbox is the inverse of RollUpEntriesByDay, here and in MapFromUi.
            rollUpByCheckBox.Checked = !exportSettings.RollUpEntriesByDay;
        }

        public void MapFromUi()
        {
            // Positions 0 to 6 each set one range; any other position, such as no selection, keeps
            // the previous ComputedDateRange.
            switch (dateRangeSpinner.SelectedItemPosition)
            {
                case 0:
                    exportSettings.ComputedDateRange = DateRangeOption.ExportComputedDateRangeAllDates;
                    break;
                case 1:
                    exportSettings.ComputedDateRange = DateRangeOption.ExportComputedDateRangeNone;
                    break;
                case 2:
                    exportSettings.ComputedDateRange = DateRangeOption.ExportComputedDateRangeToday;
                    break;
                case 3:
                    exportSettings.ComputedDateRange = DateRangeOption.ExportComputedDateRangeYesterday;
                    break;
                case 4:
                    exportSettings.ComputedDateRange = DateRangeOption.ExportComputedDateRangeLast7Days;
                    break;
                case 5:
                    exportSettings.ComputedDateRange = DateRangeOption.ExportComputedDateRangeLast14Days;
                    break;
                case 6:
                    exportSettings.ComputedDateRange = DateRangeOption.ExportComputedDateRangeLast30Days;
                    break;
            }

            exportSettings.Subject = subjectEditText.Text;
            exportSettings.EmailAddress = emailEditText.Text;
            exportSettings.MessageBodyIndex = messageBodySpinner.SelectedItemPosition;
            exportSettings.AttachmentIndex = attachmentSpinner.SelectedItemPosition;
            // This cast requires the ExportGroupBy values to line up with the spinner positions, 0
            // and 1.
            exportSettings.GroupBy = (ExportGroupBy) groupBySpinner.SelectedItemPosition;
            exportSettings.IncludeTags = includeTagsCheckBox.Checked;
            exportSettings.IncludeEarnings = includeEarningsCheckBox.Checked;
            exportSettings.IncludeComments = includeCommentsCheckBox.Checked;
            // Inverted to match MapToUi: a checked box means entries are not rolled up by day.
            exportSettings.RollUpEntriesByDay = !rollUpByCheckBox.Checked;
        }

        protected override void OnPause()
        {
            // Settings are captured and saved on every pause, so the next OnCreate restores them
            // from the shared data manager.
            MapFromUi();
            SharedDataExportFacade.SharedInstance.SaveExportConfig(exportSettings);
            // Marks any running export as cancelled so its chooser is not opened after the user
            // leaves.
            exportCancelled = true;
            base.OnPause();
        }

        private async Task<ITimeWorkedEntryWithJobPayDetailsView[]> LoadSelectedEntriesAsync()
        {
            // Loads every entry, then keeps the ones whose id is in timeWorkedEntryIds.
            var entries = await HoursTrackerUiModel.GetAllTimeWorkedEntryWithJobPayDetailsViews(CancellationToken.None);

            // The inner join keeps entry order, drops ids with no matching entry, and yields an
            // entry twice when its id is listed twice. For example, ids 4, 9 and 4 against entries
            // 4 and 7 give entry 4 twice.
            return entries.Join(timeWorkedEntryIds, entry => ((IEntryJobInfo)entry).TimeWorkedEntryId, id => id, (entry, id) => entry).ToArray();
        }

        private void UpdateSelectionMessage()
        {
            // set message for export by selection
#pragma warning disable 4014
            var x = LoadSelectedEntriesAsync();

            // Waits up to 200 ms on the calling thread and then returns either way; the
            // continuation below updates the text whenever loading finishes.
            x.Wait(TimeSpan.FromMilliseconds(200));

            x.ContinueWith(_ =>
            {
                RunOnUiThread(() =>
                {
                    // Counts what ArrayHelper.SelectItems yields from the entries' job ids; the
                    // string-table suffix is added only when that count exceeds one.
                    var count = ArrayHelper.SelectItems(_.Result, entry => ((IEntryJobInfo)entry).JobId).Count();
                    selectionText.Text = string.Format("Attention: You are only exporting your {0} selected time worked entries across {1} job{2}.", _.Result.Length, count, count > 1 ? StringTable.GetText(29727) : "");
                });
            });
#pragma warning restore 4014
        }
    }
}
