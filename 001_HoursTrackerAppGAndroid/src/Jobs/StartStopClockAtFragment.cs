using System;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid.Jobs
{
    /// <summary>
    /// A minute-precision date/time picker dialog for clocking a job in or out at a chosen time,
    /// with a detail line showing how that time relates to now or to the job's clock-in.
    /// </summary>
    public class StartStopClockAtFragment : DateTimePicker.DateTimePickerDialog
    {
        /// <summary>
        /// Android recreates fragments through this constructor, so the job id, button text and
        /// target state then come from the saved bundle in OnCreate.
        /// </summary>
        public StartStopClockAtFragment()
        {

        }

        /// <summary>
        /// The controller is used here only for the dialog's default date; the controller field is
        /// set later in OnCreate from the hosting activity.
        /// </summary>
        public StartStopClockAtFragment(IStartStopClockAtDialogController controller,
                                        int jobId, string positiveButtonText, JobClockState desiredClockState) : base(controller.StartStopClockAtDefaultDate, DateTimePicker.DateTimePickerDialogMode.TimePickerMinute)
        {
            m_jobId = jobId;

            m_positiveButtonText = positiveButtonText;

            m_desiredClockState = desiredClockState;
        }

        protected override void SetupButtons(Button negativeButton, Button positiveButton)
        {
            base.SetupButtons(negativeButton, positiveButton);

            negativeButton.Text = Resources.GetString(Resource.String.cancel);

            // Only the negative button is wired here; the positive button is hooked up in OnResume
            // so its handler can be removed again on pause.
            negativeButton.Click += (object sender, EventArgs e) => 
            {
                m_controller.CancelStartOrStopClock();
            };
        }

        /// <summary>
        /// The keys written here are the ones OnCreate reads back, so both sides must stay in step.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            outState.PutInt(Constants.StartStopClockAtFragment_JobId_ArgumentsKeyName, m_jobId);

            outState.PutString(Constants.StartStopClockAtFragment_PositiveButtonText_ArgumentsKeyName, m_positiveButtonText);

            outState.PutString(Constants.StartStopClockAtFragment_ClockState_ArgumentsKeyName, m_desiredClockState.ToString());
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The hosting activity must implement the controller interface, or this cast throws.
            m_controller = ((IStartStopClockAtDialogController)Activity);

            if (savedInstanceState != null)
            {
                m_jobId = savedInstanceState.GetInt(Constants.StartStopClockAtFragment_JobId_ArgumentsKeyName);

                m_positiveButtonText = savedInstanceState.GetString(Constants.StartStopClockAtFragment_PositiveButtonText_ArgumentsKeyName);

                // The state is stored as its enum name, so this parse expects the exact name
                // written in OnSaveInstanceState.
                m_desiredClockState = (JobClockState)Enum.Parse(typeof(JobClockState), savedInstanceState.GetString(Constants.StartStopClockAtFragment_ClockState_ArgumentsKeyName));
            }

            // The running-job view must be loaded here, before OnCreateView, because the detail
            // text setup reads its clock state.
            m_job = SharedJobFacade.SharedInstance.GetRunningJobView(m_jobId);
        }

        void HandleTimerTicked (object sender, EventArgs e)
        {
            // The update is moved onto the UI thread because Android views must be changed there.
            Activity.RunOnUiThread(() => 
            {
                SetupTimeRelativeToNowDetailText(GetSelectedDateTime());
            });
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // This fills the detail text for the initial selection before any picker change or
            // timer tick.
            SetupTimeRelativeToNowDetailText(GetSelectedDateTime());

            return view;
        }

        protected override void OnDateTimeSelected(DateTime selectedDateTime)
        {
            base.OnDateTimeSelected(selectedDateTime);

            SetupTimeRelativeToNowDetailText(selectedDateTime);
        }

        void SetupTimeRelativeToNowDetailText(DateTime selectedDateTime)
        {
            // A job that is clocked out shows the chosen time relative to now; a running job shows
            // it relative to its clock-in.
            if(m_job.Job.ClockState == JobClockState.ClockedOut)
            {
                SetSelectedDateTimeDetailText(m_timeRelativeToNow.GetDescriptionOfIntervalToNow(selectedDateTime));

                return;
            }

            // For a running job the formatter also gets the shared duration formatter to describe
            // the span from clock-in.
            SetSelectedDateTimeDetailText(m_timeRelativeToClockInFormatter.GetDescription(selectedDateTime, m_job, 
                                                                                          AppContext.DurationFormatter));
        }

        public override void OnResume()
        {
            base.OnResume();

            PositiveButton.Text = m_positiveButtonText;

            // Each subscription here is matched by a removal in OnPause, so repeated resume/pause
            // cycles never stack duplicate handlers.
            PositiveButton.Click += HandlePositiveButtonClick;
         
            // Ticks refresh the relative-time text so it stays current while the dialog is open.
            RunningJobsUpdateTimerManager.TimerTicked += HandleTimerTicked;
        }

        public override void OnPause()
        {
            base.OnPause();

            RunningJobsUpdateTimerManager.TimerTicked -= HandleTimerTicked;
            PositiveButton.Click -= HandlePositiveButtonClick;
        }

        void HandlePositiveButtonClick(object sender, EventArgs e)
        {
            // The controller receives both the picked time and whether the job should be clocked
            // in or out.
            m_controller.DateTimeWasSelected(GetSelectedDateTime(), m_desiredClockState);
        }

        private IStartStopClockAtDialogController m_controller;

        private string m_positiveButtonText;
        private JobClockState m_desiredClockState;

        private int m_jobId;

        private RunningJobView m_job;

        /// <summary>
        /// The formatters hold no per-job data, so they are created once per fragment and reused on
        /// every refresh.
        /// </summary>
        readonly TimeRelativeToNowFormatter m_timeRelativeToNow = new TimeRelativeToNowFormatter();
        readonly TimeRelativeToClockInFormatter m_timeRelativeToClockInFormatter = new TimeRelativeToClockInFormatter();
    }
}
