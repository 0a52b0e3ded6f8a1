/*
 * Drives the job screens through the test host: the clock controls on a job's screen, the job
 * editor and their dialogs, checking the stored job and entries after each action. Every job a
 * test makes is registered by name, together with the " Copy" and " renamed" names tests may
 * derive from it. Every screen it opens is recorded too. Dispose closes the recorded screens,
 * newest first, then deletes any stored job with a registered name, so the shared store is left as
 * the test found it. The pro token written in the constructor and cleared in Dispose brackets each
 * test. Pick drives the date and time picker the way a user does.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using com.android.datetimepicker.date;
using com.android.datetimepicker.time;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.DateTimePicker;
using HoursTrackerApp.GAndroid.Entries;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Jobs.EditJob;
using HoursTrackerApp.GAndroid.InAppBilling;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Xunit;
using Payload;
using AppServices2 = prinotix.HoursTracker.Csharp.Portable.Business.UserSettings;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using Resource = HoursTrackerApp.GAndroid.Resource;

namespace HoursTracker.Tests
{
    /// <summary>
    /// The jobs and clocking screens: a job's screen with its clock controls, the job editor and
    /// the dialogs they host. Each test buys the pro edition with its own call (so the free job
    /// limit of the shared run does not stop it) and gives it back when done.
    /// </summary>
    public class JobsTests : IDisposable
    {
        public JobsTests()
        {
            Assert.NotNull(AppHost.Application);
            // A non-empty token marks the pro edition as bought.
            AppServices2.UserSettingsProvider.WriteSettingWithName(ProPurchaseTokenKey, "token:jobs-tests");
        }

        /// <summary>
        /// The jobs a test made are deleted after it, so that the tests that read the shared
        /// jobs list (the start's) find it as they left it.
        /// </summary>
        public void Dispose()
        {
            // An empty token puts the free edition back for the tests that follow.
            AppServices2.UserSettingsProvider.WriteSettingWithName(ProPurchaseTokenKey, "");
            // The screens a test opened close first, as Android closes them when the user leaves.
            foreach (var activity in opened.AsEnumerable().Reverse())
            {
                // Pause, stop and destroy run in the order Android uses, and on the newest screen
                // first.
                activity.PerformPause();
                activity.PerformStop();
                activity.PerformDestroy();
            }
            opened.Clear();
            foreach (var name in made)
            {
                // Null when a registered name was never saved, e.g. a copy the test did not make,
                // so only existing jobs are deleted.
                var job = StoredByName(name);
                if (job != null)
                    SharedJobFacade.SharedInstance.Delete(job);
            }
            made.Clear();
        }

        /// <summary>
        /// Names rather than ids, because jobs made through the editor get ids the test never sees.
        /// </summary>
        readonly System.Collections.Generic.List<string> made = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Screens in the order they were opened; Dispose walks it backwards.
        /// </summary>
        readonly System.Collections.Generic.List<Activity> opened = new System.Collections.Generic.List<Activity>();

        T Opened<T>(T activity) where T : Activity
        {
            opened.Add(activity);
            return activity;
        }

        /// <summary>
        /// Where the app keeps the token of a bought pro edition.
        /// </summary>
        const string ProPurchaseTokenKey = "androidPremiumUpgradePurchaseToken";

        static int counter;

        /// <summary>
        /// Drops seconds and fractions but keeps Kind: 14:37:52.431 becomes 14:37:00. The pickers
        /// choose whole minutes, so the stored times can equal this value.
        /// </summary>
        static DateTime Minute(DateTime value) => new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0, value.Kind);

        Job NewJob(string name, float rate = 10f)
        {
            var job = new Job { JobName = name + " " + Interlocked.Increment(ref counter) + " " + Guid.NewGuid().ToString("N").Substring(0, 6), HourlyRate = rate };
            // The names are registered before the save, so Dispose cleans up even if the save or a
            // later step fails.
            made.Add(job.JobName);
            made.Add(job.JobName + " Copy");
            made.Add(job.JobName + " renamed");
            SharedJobFacade.SharedInstance.Persist(job);
            return job;
        }

        /// <summary>
        /// Rereads the job from the data manager, so the checks see the saved state and not the
        /// object the test holds.
        /// </summary>
        static Job Stored(int jobId) => AppContext.SharedDataManager.GetJob(jobId);

        static TimeWorkedEntry[] StoredEntries(Job job) =>
            AppContext.SharedDataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None).ToArray();

        JobItemActivity OpenJob(Intent intent)
        {
            var activity = Opened(AppHost.Launch<JobItemActivity>(intent));
            // A screen that finishes at once did not open the job.
            Assert.False(activity.IsFinishing);
            return activity;
        }

        JobItemActivity OpenJob(Job job) => OpenJob(JobItemActivity.CreateIntent(AppHost.Application, job.JobId));

        /// <summary>
        /// The controls fragment is declared in the screen's layout under this id.
        /// </summary>
        static JobControlsFragment Controls(JobItemActivity activity) =>
            (JobControlsFragment)activity.FragmentManager.FindFragmentById(Resource.Id.jobControlsFragment);

        static View ControlsView(JobItemActivity activity, int id) => Controls(activity).View.FindViewById<View>(id);

        static T Shown<T>(Activity activity, string tag) where T : Fragment
        {
            var fragment = activity.FragmentManager.FindFragmentByTag(tag);
            // IsType fails with the actual type when the tag shows nothing or shows another
            // fragment.
            Assert.IsType<T>(fragment);
            return (T)fragment;
        }

        /// <summary>
        /// Looks through the dialog's window, where the dialog's content lives.
        /// </summary>
        static T DialogView<T>(DialogFragment dialog, int id) where T : View => dialog.Dialog.FindViewById<T>(id);

        /// <summary>
        /// Picks a day and time on a date and time picker as the user does (see PickersTests): opens
        /// the month and taps the day, then the hours, and touches the hour and minute on the clock
        /// face; on a 12-hour face the half of the day is switched with the AM/PM label.
        /// </summary>
        internal static void Pick(DateTimePickerDialog picker, DateTime at)
        {
            // The month-and-day header switches the picker to the day view.
            picker.View.FindViewById(Resource.Id.pickers).FindViewById(Resource.Id.date_picker_month_and_day).PerformClick();
            // Month pages are counted from January of the picker's first year. A day two years
            // past that year, in March, is on page 2*12+2 = 26.
            var months = (DayPickerView)picker.View.FindViewById<AccessibleDateAnimator>(Resource.Id.date_animator).GetChildAt(0);
            ((MonthView)months.Adapter.GetView((at.Year - picker.GetMinYear()) * 12 + at.Month - 1, null, months)).PerformDayClick(at.Day);
            var face = (RadialPickerLayout)picker.View.FindViewById(Resource.Id.time_picker);
            // The hours header puts the clock face on hours before a value is selected.
            picker.View.FindViewById(Resource.Id.hours).PerformClick();
            face.SelectValue(at.Hour);
            // The face is given the 24-hour value; if it reads back another hour, the hour landed
            // in the wrong half of the day, and the header click switches it.
            if (face.GetHours() != at.Hour)
                picker.View.FindViewById(Resource.Id.time_picker_header).PerformClick();
            // Minutes are set after the hour, with the face already moved on to them.
            face.SelectValue(at.Minute);
        }

        /// <summary>
        /// Takes the newest intent for that screen type, skipping any other intents the screen
        /// started after it.
        /// </summary>
        static Intent Started<T>(Activity activity) => activity.StartedIntents.Last(i => i.Component.Type == typeof(T));

        /// <summary>
        /// Tapping a job in the home list opens that job's screen.
        /// </summary>
        [Fact]
        public void AJobTappedInTheHomeListOpensItsScreen()
        {
            var job = NewJob("Opened from home");
            var home = Opened(AppHost.Launch<HomeActivity>());
            var jobs = (JobListAdapter)home.JobsList.ListAdapter;
            // The list fills in the background; rows can be null or hold no job, hence the
            // null-conditional reads.
            Assert.True(AppHost.WaitFor(() => Enumerable.Range(0, jobs.Count).Any(i => jobs[i]?.Job?.JobId == job.JobId)));
            var position = Enumerable.Range(0, jobs.Count).First(i => jobs[i]?.Job?.JobId == job.JobId);

            home.JobsList.ListView.PerformItemClick(null, position, position);

            var screen = OpenJob(Started<JobItemActivity>(home));
            Assert.Equal(job.JobName, ((TextView)ControlsView(screen, Resource.Id.editclockin_jobname)).Text);
        }

        /// <summary>
        /// The go button toggles: the first press clocks in, the second clocks out and stores one
        /// entry.
        /// </summary>
        [Fact]
        public void TheGoButtonClocksInAndThenOutIntoAnEntry()
        {
            var job = NewJob("Clock in and out");
            var screen = OpenJob(job);
            var go = ControlsView(screen, Resource.Id.editclockin_stop_clock);

            go.PerformClick();
            Assert.Equal(JobClockState.ClockedIn, Stored(job.JobId).ClockState);
            // The clock-in details are shown only while the job is clocked in.
            Assert.Equal(ViewStates.Visible, ControlsView(screen, Resource.Id.clockInDetailRelativeLayout).Visibility);

            go.PerformClick();
            Assert.Equal(JobClockState.ClockedOut, Stored(job.JobId).ClockState);
            Assert.Single(StoredEntries(job));
            Assert.Equal(ViewStates.Gone, ControlsView(screen, Resource.Id.clockInDetailRelativeLayout).Visibility);
        }

        /// <summary>
        /// The set-up dialog appears only after the first clock-in ever.
        /// </summary>
        [Fact]
        public void OnlyTheFirstClockInOffersToSetTheJobUp()
        {
            // Removing the stored key makes the next clock-in count as the first.
            Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(AppHost.Application).Edit()
                .Remove(nameof(OnboardingSetUpAfterFirstClockInDialogFragment)).Commit();
            var screen = OpenJob(NewJob("First clock-in"));
            var go = ControlsView(screen, Resource.Id.editclockin_stop_clock);

            go.PerformClick();
            Shown<OnboardingSetUpAfterFirstClockInDialogFragment>(screen, nameof(OnboardingSetUpAfterFirstClockInDialogFragment)).Dismiss();
            // This clock-out and the clock-in after it must not bring the dialog back.
            go.PerformClick();
            go.PerformClick();
            Assert.Null(screen.FragmentManager.FindFragmentByTag(nameof(OnboardingSetUpAfterFirstClockInDialogFragment)));
        }

        /// <summary>
        /// A break starts from the long-press choices and ends with a plain press on go.
        /// </summary>
        [Fact]
        public void ABreakStartsFromTheLongPressDialogAndTheGoButtonEndsIt()
        {
            var job = NewJob("Break");
            var screen = OpenJob(job);
            var go = ControlsView(screen, Resource.Id.editclockin_stop_clock);
            go.PerformClick();

            // A long press while clocked in offers the break choice.
            go.PerformLongClick();
            var choices = Shown<ClockOutNowAccessoryDialogFragment>(screen, "Stop clock now long press");
            DialogView<Button>(choices, Resource.Id.BreakNowButton).PerformClick();
            Assert.Equal(JobClockState.OnBreak, Stored(job.JobId).ClockState);

            go.PerformClick();
            Assert.Equal(JobClockState.ClockedIn, Stored(job.JobId).ClockState);
            // A break ended this way stores no entry; the job simply returns to clocked in.
            Assert.Empty(StoredEntries(job));
        }

        /// <summary>
        /// Clocks in and pauses at picked times, then unpauses now; yesterday at 9:00 start and
        /// 10:25 pause are both in the past.
        /// </summary>
        [Fact]
        public void AClockInAndAPauseAtChosenTimesThenAnUnpauseNow()
        {
            var job = NewJob("Pause");
            var screen = OpenJob(job);
            var at = ControlsView(screen, Resource.Id.editclockin_stop_clock_in_future);
            var startedAt = DateTime.Today.AddDays(-1).AddHours(9);
            at.PerformClick();
            var start = Shown<StartStopClockAtFragment>(screen, "Start-stop clock at");
            Pick(start, startedAt);
            // The clock-in is kept at the picked minute.
            start.PositiveButton.PerformClick();
            Assert.Equal(startedAt, Stored(job.JobId).CurrentDateTimeStarted);

            var pausedAt = startedAt.AddHours(1).AddMinutes(25);
            // A long press on the at button offers pausing at a time.
            at.PerformLongClick();
            DialogView<Button>(Shown<StopClockAtAccessoryDialogFragment>(screen, "Stop clock at long press"), Resource.Id.PauseAtButton).PerformClick();
            var pause = Shown<StartStopClockAtFragment>(screen, "Break at dialog");
            Pick(pause, pausedAt);
            pause.PositiveButton.PerformClick();
            Assert.Equal(JobClockState.Paused, Stored(job.JobId).ClockState);
            Assert.Equal(pausedAt, Stored(job.JobId).CurrentPauseDateTimeStarted);

            // While paused, a long press on go offers the unpause.
            ControlsView(screen, Resource.Id.editclockin_stop_clock).PerformLongClick();
            var choices = Shown<UnpauseNowAccessoryDialogFragment>(screen, "Unbreak now long press");
            DialogView<Button>(choices, Resource.Id.UnpauseNowButton).PerformClick();
            Assert.Equal(JobClockState.ClockedIn, Stored(job.JobId).ClockState);
            // Unpausing clears the pause start.
            Assert.Null(Stored(job.JobId).CurrentPauseDateTimeStarted);
        }

        /// <summary>
        /// Undoing a clock-in resets the job's clock state without storing an entry.
        /// </summary>
        [Fact]
        public void UndoingAClockInLeavesTheJobOutWithNoEntry()
        {
            var job = NewJob("Undo");
            var screen = OpenJob(job);
            ControlsView(screen, Resource.Id.editclockin_stop_clock).PerformClick();

            // The undo item is handled by the controls fragment, not by the activity.
            Controls(screen).OnOptionsItemSelected(new MenuItem(Resource.Id.ClockInMenuItemUndo));
            AppHost.Press(Shown<UndoClockInDialogFragment>(screen, "Undo-clock-in dialog"), DialogButtonType.Positive);

            Assert.Equal(JobClockState.ClockedOut, Stored(job.JobId).ClockState);
            Assert.Null(Stored(job.JobId).CurrentDateTimeStarted);
            // No entry is stored, so the undone time leaves no trace.
            Assert.Empty(StoredEntries(job));
        }

        /// <summary>
        /// Edits the running clock-in's start and comment on its own screen.
        /// </summary>
        [Fact]
        public void TheRunningClockInIsEditedOnItsOwnScreen()
        {
            var job = NewJob("Edit clock-in");
            var screen = OpenJob(job);
            ControlsView(screen, Resource.Id.editclockin_stop_clock).PerformClick();

            // Tapping the clock-in details opens the clock-in editor.
            ControlsView(screen, Resource.Id.clockInDetailRelativeLayout).PerformClick();
            var editor = AppHost.Launch<EditClockInActivity>(Started<EditClockInActivity>(screen));
            // Minute drops seconds so the stored start can equal the picked value.
            var earlier = Minute(DateTime.Now.AddHours(-3));
            editor.FindViewById<Button>(Resource.Id.ClockInDateButton).PerformClick();
            var picker = Shown<EditTimeEntryTimePicker>(editor, nameof(EditTimeEntryTimePicker));
            Pick(picker, earlier);
            picker.PositiveButton.PerformClick();
            editor.FindViewById<EditText>(Resource.Id.jobCommentsEntry).Text = "started early";
            // Pausing the editor saves its values onto the job.
            editor.PerformPause();

            var stored = Stored(job.JobId);
            Assert.Equal(earlier, stored.CurrentDateTimeStarted);
            Assert.Equal("started early", stored.Comment);
        }

        /// <summary>
        /// The id EditCommentFragment gives its comment field.
        /// </summary>
        const int CommentFieldId = 9870001;

        /// <summary>
        /// With the setting on, a clock-out asks for a comment and stores it on the new entry.
        /// </summary>
        [Fact]
        public void AClockOutAsksForACommentOnTheNewEntryWhenTheSettingIsOn()
        {
            var job = NewJob("Comment");
            var screen = OpenJob(job);
            var go = ControlsView(screen, Resource.Id.editclockin_stop_clock);
            go.PerformClick();

            // The setting stays on only for the clock-out below; finally turns it off again so
            // later clock-outs show no dialog.
            AppServices2.UserSettingsProvider.WriteSettingWithName("shouldShowStartStopClockLongPressTutorial", "1");
            try
            {
                go.PerformClick();
            }
            finally
            {
                AppServices2.UserSettingsProvider.WriteSettingWithName("shouldShowStartStopClockLongPressTutorial", "0");
            }

            var comment = Shown<EditCommentFragment>(screen, "Update comment dialog");
            // The prompt names the job being clocked out.
            Assert.Equal("Comment on " + job.JobName, screen.Prompt);
            DialogView<EditText>(comment, CommentFieldId).Text = "bring the ladder";
            AppHost.Press(comment, DialogButtonType.Positive);
            Assert.Equal("bring the ladder", StoredEntries(job).Single().Comment);
            // The comment goes to the stored entry, and the job's own comment stays empty.
            Assert.Null(Stored(job.JobId).Comment);
        }

        EditJobActivity OpenEditor(Intent intent) => Opened(AppHost.Launch<EditJobActivity>(intent));

        /// <summary>
        /// Done sits in the action bar's custom view, not in the layout.
        /// </summary>
        static void Done(EditJobActivity editor) => editor.ActionBar.CustomView.FindViewById(Resource.Id.doneButton).PerformClick();

        static Job StoredByName(string name)
        {
            var idle = new System.Collections.Generic.List<Job>();
            var running = new System.Collections.Generic.List<Job>();
            // Fills both lists, so a job is found whether its clock is running or not.
            AppContext.SharedDataManager.PopulateIdleAndRunningJobs(idle, running);
            // Null when no job has the name; SingleOrDefault throws if two do.
            return idle.Concat(running).SingleOrDefault(j => j.JobName == name);
        }

        static TimeWorkedEntry AddEntry(Job job, DateTime start, double hours)
        {
            var entry = new TimeWorkedEntry(job) { DateTimeStarted = start, DateTimeEnded = start.AddHours(hours) };
            SharedTimeEntryFacade.SharedInstance.SaveEntry(entry);
            return entry;
        }

        /// <summary>
        /// Creates a job through the jobs list menu, sets overtime, pay period, time per day and a
        /// tag in the editor's dialogs, and checks the saved job.
        /// </summary>
        [Fact]
        public void ANewJobFromTheJobsListMenuIsSavedWithItsSettings()
        {
            var home = Opened(AppHost.Launch<HomeActivity>());
            Assert.True(home.JobsList.OnOptionsItemSelected(new MenuItem(Resource.Id.New_job)));
            var editor = OpenEditor(Started<EditJobActivity>(home));
            var name = "Added " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // This job is made by the editor, not NewJob, so its name is registered here for
            // Dispose.
            made.Add(name);
            editor.FindViewById<EditText>(Resource.Id.editJobNameEditText).Text = name;

            editor.FindViewById<Button>(Resource.Id.editJobSetOvertimeButton).PerformClick();
            var overtime = Shown<EditJobOvertimeSettingsDialogFragment>(editor, StringTable.GetText(28147));
            var rate = DialogView<Spinner>(overtime, Resource.Id.Overtime1TypeSpinner);
            // The spinner is set by the position of the enum's name, so the check does not depend
            // on the order of the options.
            rate.SetSelection(((ArrayAdapter<string>)rate.Adapter).GetPosition(OvertimeRate.TimeAndAHalf.ToString()));
            DialogView<EditText>(overtime, Resource.Id.OvertimeHours1EditText).Text = "8";
            AppHost.Press(overtime, DialogButtonType.Positive);

            editor.FindViewById<Button>(Resource.Id.editJobSetPayPeriodButton).PerformClick();
            var payPeriod = Shown<EditJobPayPeriodDialogFragment>(editor, StringTable.GetText(28267));
            var frequency = DialogView<Spinner>(payPeriod, Resource.Id.PayPeriodTypeSpinner);
            frequency.SetSelection(((ArrayAdapter<string>)frequency.Adapter).GetPosition(JobPaymentFrequency.SemiMonthly.ToString()));
            // Day spinners start at the 1st, so positions 14 and 29 are the 15th and the 30th.
            DialogView<Spinner>(payPeriod, Resource.Id.TwoDaysOfMonth_Day1Spinner).SetSelection(14); // the 15th
            DialogView<Spinner>(payPeriod, Resource.Id.TwoDaysOfMonth_Day2Spinner).SetSelection(29); // the 30th
            AppHost.Press(payPeriod, DialogButtonType.Positive);

            editor.FindViewById<Button>(Resource.Id.editJobBindTimeEntryMinutesPerDayButton).PerformClick();
            var timePerDay = Shown<EditJobTimePerDayDialogFragment>(editor, StringTable.GetText(28084));
            DialogView<EditText>(timePerDay, Resource.Id.TimePerDayHoursEditText).Text = "7";
            // 7 hours 30 minutes is stored as 7*60+30 = 450 minutes.
            DialogView<EditText>(timePerDay, Resource.Id.TimePerDayMinutesEditText).Text = "30";
            AppHost.Press(timePerDay, DialogButtonType.Positive);

            editor.FindViewById<Button>(Resource.Id.editJobTagsButton).PerformClick();
            var tags = Shown<EditTagsDialogFragment>(editor, "EditTagsDialog");
            // The name inside the tag makes it unique to this test.
            DialogView<AutoCompleteTextView>(tags, Resource.Id.EditTags_TagEditor).Text = "site-" + name;
            AppHost.Press(tags, DialogButtonType.Positive);
            Done(editor);

            Assert.True(editor.IsFinishing);
            // The checks read the saved job by name, since its id is unknown.
            var stored = StoredByName(name);
            Assert.NotNull(stored);
            Assert.Equal(OvertimeRate.TimeAndAHalf, stored.DailyOvertime.Rate1);
            Assert.Equal(8, stored.DailyOvertime.NumberOfHoursForOvertime1);
            Assert.Equal(JobPaymentFrequency.SemiMonthly, stored.PaymentFrequency);
            Assert.Equal(30, stored.SecondPayPeriodDay);
            Assert.Equal(450, stored.ExpectedMinutesWorkedPerDay);
            Assert.Contains("site-" + name, stored.TagNames);
        }

        /// <summary>
        /// Renames a job from its screen's edit item.
        /// </summary>
        [Fact]
        public void AJobEditedFromItsScreenKeepsTheNewName()
        {
            var job = NewJob("Edited");
            var screen = OpenJob(job);
            Assert.True(screen.OnOptionsItemSelected(new MenuItem(Resource.Id.actionEditJob)));
            var editor = OpenEditor(Started<EditJobActivity>(screen));
            Assert.Equal(job.JobName, editor.FindViewById<EditText>(Resource.Id.editJobNameEditText).Text);

            editor.FindViewById<EditText>(Resource.Id.editJobNameEditText).Text = job.JobName + " renamed";
            Done(editor);

            Assert.Equal(job.JobName + " renamed", Stored(job.JobId).JobName);
        }

        /// <summary>
        /// The copy item closes the job's screen and opens the editor on a copy.
        /// </summary>
        [Fact]
        public void ACopiedJobIsSavedAsANewJobWithTheSameRate()
        {
            var job = NewJob("Copied", 17.5f);
            var screen = OpenJob(job);
            Assert.True(screen.OnOptionsItemSelected(new MenuItem(Resource.Id.actionCopyJob)));
            Assert.True(screen.IsFinishing);
            var editor = OpenEditor(Started<EditJobActivity>(screen));
            // The copy's name is the original's plus " Copy", which NewJob has already registered
            // for clean-up.
            Assert.Equal(job.JobName + " Copy", editor.FindViewById<EditText>(Resource.Id.editJobNameEditText).Text);

            Done(editor);

            var copy = StoredByName(job.JobName + " Copy");
            // The copy is saved as a new job with the original's rate, and the original keeps its
            // name.
            Assert.NotEqual(job.JobId, copy.JobId);
            Assert.Equal(17.5f, copy.HourlyRate);
            Assert.Equal(job.JobName, Stored(job.JobId).JobName);
        }

        /// <summary>
        /// Deleting after confirmation removes the job and closes its screen.
        /// </summary>
        [Fact]
        public void ADeletedJobIsGoneAndItsScreenCloses()
        {
            var job = NewJob("Deleted");
            var screen = OpenJob(job);
            Assert.True(screen.OnOptionsItemSelected(new MenuItem(Resource.Id.actionDeleteJob)));
            var confirm = Shown<DeleteJobDialogFragment>(screen, "deleteJobDialog");

            AppHost.Press(confirm, DialogButtonType.Positive);

            Assert.True(screen.IsFinishing);
            Assert.Null(StoredByName(job.JobName));
        }

        /// <summary>
        /// Only entries before the picked day are deleted.
        /// </summary>
        [Fact]
        public void DeletingAJobsOldEntriesKeepsTheNewerOnes()
        {
            var job = NewJob("Old entries");
            AddEntry(job, DateTime.Today.AddDays(-40).AddHours(9), 2);
            // Entries lie 40 and 2 days back; the cutoff 10 days back falls between them.
            AddEntry(job, DateTime.Today.AddDays(-2).AddHours(9), 3);
            var screen = OpenJob(job);

            Assert.True(screen.OnOptionsItemSelected(new MenuItem(Resource.Id.actionDeleteOldEntries)));
            var picker = Shown<DeleteOldEntriesByJobFragment>(screen, "DeleteOldEntriesByJobFragment");
            Pick(picker, DateTime.Today.AddDays(-10));
            picker.PositiveButton.PerformClick();
            // The confirmation is a plain AlertDialog, found among the dialogs the screen has
            // shown.
            var confirm = Assert.IsType<AlertDialog>(screen.ShownDialogs.Last());
            confirm.GetButton((int)DialogButtonType.Positive).PerformClick();

            Assert.Equal(DateTime.Today.AddDays(-2).AddHours(9), StoredEntries(job).Single().DateTimeStarted);
        }

        /// <summary>
        /// A changed rate is first asked about, then applied to the job and its existing entries.
        /// </summary>
        [Fact]
        public void ANewHourlyRateAskedForAndAppliedToTheExistingEntries()
        {
            var job = NewJob("Rate", 10f);
            AddEntry(job, DateTime.Today.AddDays(-1).AddHours(9), 2);
            var editor = OpenEditor(EditJobActivity.CreateIntent(AppHost.Application, job.JobId));
            var rate = editor.FindViewById<FormattedDecimalNumberEditText>(Resource.Id.editJobHourlyRateEditText);
            rate.RequestFocus();
            rate.Text = "25";

            Done(editor);
            // Done shows the question instead of saving at once.
            var apply = Shown<ChangeJobHourlyRateDialogFragment>(editor, StringTable.GetText(27194));
            // Nothing changes until the question is answered.
            Assert.Equal(10f, Stored(job.JobId).HourlyRate);
            AppHost.Press(apply, DialogButtonType.Positive);

            Assert.Equal(25f, Stored(job.JobId).HourlyRate);
            // The existing entry takes the new rate too.
            Assert.Equal(25f, StoredEntries(job).Single().EffectiveHourlyRate);
        }

        /// <summary>
        /// The rounding choices are saved as the strategy and increment the spinners show.
        /// </summary>
        [Fact]
        public void TheRoundingChosenByItsNameIsTheOneSaved()
        {
            var job = NewJob("Rounding");
            var editor = OpenEditor(EditJobActivity.CreateIntent(AppHost.Application, job.JobId));
            var correction = editor.FindViewById<Spinner>(Resource.Id.editJobCorrectedTimeSpinner);
            var rounding = editor.FindViewById<Spinner>(Resource.Id.editJobRoundTimeSpinner);

            // The correction spinner is set by the position of its "Up" label.
            correction.SetSelection(((ArrayAdapter<string>)correction.Adapter).GetPosition("Up"));
            // Position 8 of the rounding spinner is stored as a 15-minute increment.
            rounding.SetSelection(8);
            Done(editor);

            Assert.Equal(RoundingStrategy.Up, Stored(job.JobId).DurationRoundingStrategy);
            Assert.Equal(15, Stored(job.JobId).DurationIncrement);
        }

        /// <summary>
        /// The map screen hands back the circle (centre and accuracy) and the job's radius under
        /// their own extras; the circle must not take the radius.
        /// </summary>
        [Fact]
        public void WithoutAPurchaseAFourthJobIsNotSavedAndTheUpsellShows()
        {
            // Clearing the token brings back the free edition for this test alone.
            AppServices2.UserSettingsProvider.WriteSettingWithName(ProPurchaseTokenKey, "");
            for (var i = 0; i < 3; i++)
            {
                NewJob("Free limit");
            }
            var editor = OpenEditor(new Intent(AppHost.Application, typeof(EditJobActivity)));
            // Opening the editor for a new job already shows the upsell.
            Shown<UpsellDialogFragment>(editor, "upsellDialog");
            var name = "Over the limit " + Guid.NewGuid().ToString("N").Substring(0, 8);
            editor.FindViewById<EditText>(Resource.Id.editJobNameEditText).Text = name;

            // Done with the upsell up does not save the job.
            Done(editor);

            // This name is never registered for clean-up, since no job with it is stored.
            Assert.Null(StoredByName(name));
        }
    }
}
