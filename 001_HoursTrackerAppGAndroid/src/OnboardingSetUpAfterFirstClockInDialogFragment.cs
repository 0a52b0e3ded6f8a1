/*
 * Builds the onboarding dialog shown after a job's first clock-in, where the user can rename the
 * sample job, choose how location is used, pick a reminder time and set expected hours per day.
 * OnCreateDialog looks up the job by ID and fills the fields either from the saved bundle or from
 * the job and location settings. It then wires the views so each edit writes straight back into
 * those fields. OnSaveInstanceState stores the same fields under their own names so a recreated
 * dialog restores them, and the time button opens a picker that reports back through OnTimeSet.
 */
using System;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Format;
using Android.Views;
using Android.Widget;

using com.android.datetimepicker.time;

using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Model;

using Payload;

using TimePickerDialog = com.android.datetimepicker.time.TimePickerDialog;

namespace HoursTrackerApp.GAndroid
{
    public class OnboardingSetUpAfterFirstClockInDialogFragment : HoursTrackerDialogFragment,
        IOnTimeSetListener
    {
        const int SelectClockOut = 0;
        const int SelectClockIn = 1;
        const int SelectClockInAndOut = 2;

        /// <summary>
        /// Used when the system recreates the fragment; jobId then comes from the saved bundle.
        /// </summary>
        [Obsolete("For Android only")]
        public OnboardingSetUpAfterFirstClockInDialogFragment() { }

        public OnboardingSetUpAfterFirstClockInDialogFragment(int jobId)
        {
            this.jobId = jobId;          
        }

        /// <summary>
        /// Rounds to the nearest multiple of d, and an exact half rounds down. For example, 9:08
        /// with 5 minutes gives a delta of 3 min, which is above half (2.5), so the result is 9:08
        /// + 5 − 3 = 9:10, while 9:07:30 gives 9:05. A zero d throws DivideByZeroException. The
        /// Kind is kept.
        /// </summary>
        static DateTime RoundToNearest(DateTime dt, TimeSpan d)
        {
            var delta = dt.Ticks % d.Ticks;
            bool roundUp = delta > d.Ticks / 2;
            var offset = roundUp ? d.Ticks : 0;

            return new DateTime(dt.Ticks + offset - delta, dt.Kind);
        }

        int jobId;

        JobUiView jobView;

        string name;

        int clockType;

        int expectedMinutesWorkedPerDay;

        int reminderHour;

        int reminderMinute;

        CheckBox reminderCheckbox;

        Button setTimeButton;

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            outState.PutInt(nameof(jobId), jobId);
            outState.PutString(nameof(name), name);
            outState.PutInt(nameof(clockType), clockType);
            outState.PutInt(nameof(expectedMinutesWorkedPerDay), expectedMinutesWorkedPerDay);
            outState.PutInt(nameof(reminderHour), reminderHour);
            outState.PutInt(nameof(reminderMinute), reminderMinute);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // jobId must be restored before the lookup, because a recreated fragment was built
            // with the parameterless constructor.
            if (savedInstanceState != null)
                jobId = savedInstanceState.GetInt(nameof(jobId));

            jobView = HoursTrackerUiModel.GetJob(jobId);

            // If the job no longer exists the fragment dismisses itself, but OnCreateDialog must
            // still return a Dialog, so an empty one is returned.
            if (jobView == null)
            {
                Dismiss();
                return new AlertDialog.Builder(Activity).Create();
            }

            if (savedInstanceState != null)
            {
                name = savedInstanceState.GetString(nameof(name));
                clockType = savedInstanceState.GetInt(nameof(clockType));
                expectedMinutesWorkedPerDay = savedInstanceState.GetInt(nameof(expectedMinutesWorkedPerDay));
                reminderHour = savedInstanceState.GetInt(nameof(reminderHour));
                reminderMinute = savedInstanceState.GetInt(nameof(reminderMinute));
            }
            else
            {
                name = jobView.JobName;

                // The default reminder time is the current shift's start, or now if there is none,
                // in local time and rounded to 5 minutes; a start at 8:58 gives 9:00.
                var roundedDt = RoundToNearest(DateTimeKindExtensions.ToLocalTimeFast(jobView.Job.CurrentDateTimeStarted ?? DateTime.Now), TimeSpan.FromMinutes(5));

                reminderHour = roundedDt.Hour;
                reminderMinute = roundedDt.Minute;

                // With tracking on, either automatic action selects SelectClockInAndOut, otherwise
                // SelectClockIn; with tracking off it is SelectClockOut, which checks the
                // don't-use-location button.
                if (LocationSettings.IsLocationTrackingEnabled)
                    clockType = (LocationSettings.ArriveAction == LocationArriveAction.NotifyAndClockIn || LocationSettings.LeaveAction == LocationLeaveAction.NotifyAndClockOut) ? SelectClockInAndOut : SelectClockIn;
                else
                    clockType = SelectClockOut;

                expectedMinutesWorkedPerDay = jobView.Job.ExpectedMinutesWorkedPerDay;
            }

            var dialog = new AlertDialog.Builder(Activity);
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.Onboarding_SetUpAfterFirstClockIn, null);
            var renameView = view.FindViewById<ViewGroup>(Resource.Id.OnboardingChangeSampleJobNameLayout);
            var jobNameEditText = view.FindViewById<EditText>(Resource.Id.OnboardingJobNameEditText);
            var offRadioButton = view.FindViewById<RadioButton>(Resource.Id.OnboardingLocationAwarenessDontUseLocation);
            var notifyRadioButton = view.FindViewById<RadioButton>(Resource.Id.OnboardingLocationAwarenessRemindMe);
            var notifyAndClockInRadioButton = view.FindViewById<RadioButton>(Resource.Id.OnboardingLocationAwarenessClockInOut);
            reminderCheckbox = view.FindViewById<CheckBox>(Resource.Id.OnboardingAlarmEnabledCheckbox);
            setTimeButton = view.FindViewById<Button>(Resource.Id.OnboardingAlarmTimeButton);
            var bedtimeReminderSpinner = view.FindViewById<Spinner>(Resource.Id.OnboardingAlarmTypeSpinner);
            var hasExpectedMinutesCheckBox = view.FindViewById<CheckBox>(Resource.Id.OnboardingTimePerDayEnabledCheckbox);
            var hoursEditText = view.FindViewById<EditText>(Resource.Id.OnboardingTimePerDayHoursEditText);
            var minutesEditText = view.FindViewById<EditText>(Resource.Id.OnboardingTimePerDayMinutesEditText);

            // The rename section appears only while the job still has the literal sample name.
            renameView.Visibility = (jobView.JobName == "Default Job Name").ToVisibleOrGone();

            bedtimeReminderSpinner.PopulateFromArray(Activity, new string[] { "Today", "Not Today" });

            jobNameEditText.Text = name;

            offRadioButton.Checked = clockType == SelectClockOut;
            notifyRadioButton.Checked = clockType == SelectClockIn;
            notifyAndClockInRadioButton.Checked = clockType == SelectClockInAndOut;

            // Splits the total minutes for display, e.g. 450 gives 7 and 30; D2 pads the minutes
            // so 5 shows as 05.
            var hourNum = expectedMinutesWorkedPerDay / 60;
            var minuteNum = expectedMinutesWorkedPerDay - (hourNum * 60);

            hoursEditText.Text = hourNum.ToString();
            minutesEditText.Text = minuteNum.ToString(@"D2");

            UpdateSetTimeButtonText();

            // A radio button sets clockType only when it becomes checked, so the unchecking event
            // of the previously selected button changes nothing.
            jobNameEditText.TextChanged += (sender, e) => name = jobNameEditText.Text;
            offRadioButton.CheckedChange += (sender, e) => { if (offRadioButton.Checked) clockType = SelectClockOut; };
            notifyRadioButton.CheckedChange += (sender, e) => { if (notifyRadioButton.Checked) clockType = SelectClockIn; };
            notifyAndClockInRadioButton.CheckedChange += (sender, e) => { if (notifyAndClockInRadioButton.Checked) clockType = SelectClockInAndOut; };

            hoursEditText.TextChanged += (sender, e) => TimeTextChanged(hoursEditText, minutesEditText, hasExpectedMinutesCheckBox);
            minutesEditText.TextChanged += (sender, e) => TimeTextChanged(hoursEditText, minutesEditText, hasExpectedMinutesCheckBox);

            // The fragment passes itself as listener, so the chosen time comes back through
            // OnTimeSet. The picker opens on the stored time and follows the device's 12/24-hour
            // setting.
            setTimeButton.Click += (sender, e) =>
            {
                TimePickerDialog tpd = TimePickerDialog.NewInstance(this, reminderHour, reminderMinute, DateFormat.Is24HourFormat(Android.App.Application.Context));
                tpd.Show(FragmentManager, nameof(TimePickerDialog));
            };

            return dialog.SetView(view)
                .SetNeutralButton(Resource.String.CancelText, (sender, e) => { })
                .Create();
        }

        void UpdateSetTimeButtonText()
        {
            // Builds a local time today at the stored hour and minute, so that ToShortTimeString
            // formats it in the current culture.
            var dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, reminderHour, reminderMinute, 0, DateTimeKind.Local);

            setTimeButton.Text = dt.ToShortTimeString();
        }

        /// <summary>
        /// Text that fails to parse, including an empty box, counts as 0, so empty hours and 30
        /// minutes give 30. The checkbox is checked exactly when the total is above zero.
        /// </summary>
        void TimeTextChanged(EditText hoursEditText, EditText minutesEditText, CheckBox checkBox)
        {
            int.TryParse(hoursEditText.Text, out int hours);
            int.TryParse(minutesEditText.Text, out int minutes);

            expectedMinutesWorkedPerDay = (hours * 60) + minutes;

            checkBox.Checked = expectedMinutesWorkedPerDay > 0;
        }

        /// <summary>
        /// Stores the picked time, refreshes the button text and also checks the reminder checkbox.
        /// </summary>
        public void OnTimeSet(RadialPickerLayout view, int hourOfDay, int minute)
        {
            reminderMinute = minute;
            reminderHour = hourOfDay;

            UpdateSetTimeButtonText();

            reminderCheckbox.Checked = true;
        }
    }
}
