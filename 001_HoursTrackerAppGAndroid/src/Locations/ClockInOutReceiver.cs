/*
 * Turns clock actions into job state changes. Static factories build explicit intents addressed to
 * this receiver, each carrying an action string, a job id, an optional date, an optional
 * notification id and a source label. OnReceive reads those extras back, looks up the job and
 * dispatches on the action. Each branch first checks the job's current state and does nothing if
 * the action does not apply. Otherwise it logs an analytics event tagged with the source and calls
 * the shared job facade. The two location branches also pass the incoming notification id on for a
 * confirmation and cancel that id three seconds later.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Model;
using NodaTime;
using Payload;

namespace HoursTrackerApp.GAndroid.Locations
{
    [BroadcastReceiver]
    public class ClockInOutReceiver : BroadcastReceiver
    {
        private const string Tag = nameof(ClockInOutReceiver);

        /// <summary>
        /// These extra keys are shared by CreateIntent and OnReceive, so renaming a key on one side
        /// alone breaks the round trip.
        /// </summary>
        private const string ExtraJobId = "jobId";
        private const string ExtraDate = "date";
        private const string ExtraNotificationId = "notificationId";
        private const string ExtraActionSource = "actionSource";

        /// <summary>
        /// Action strings are loaded when the type initializes, and OnReceive matches them by
        /// value. If two were equal, the earlier switch case would take every such intent.
        /// </summary>
        private static readonly string ActionClockInAtLocation = StringTable.GetText(16964);
        private static readonly string ActionClockOutAtLocation = StringTable.GetText(17074);
        private static readonly string ActionClockIn = StringTable.GetText(17169);
        private static readonly string ActionClockOut = StringTable.GetText(17284);
        private static readonly string ActionPause = StringTable.GetText(17401);
        private static readonly string ActionBreak = StringTable.GetText(17490);
        private static readonly string ActionResume = StringTable.GetText(17579);

        public ClockInOutReceiver()
        {
        }
        
        /// <summary>
        /// Setting the class targets this receiver explicitly, and IncludeStoppedPackages lets the
        /// intent match even when the app is stopped. A null date or notification id leaves that
        /// extra out, which OnReceive then reads as missing.
        /// </summary>
        private static Intent CreateIntent(string action, string actionSource, int jobId, DateTime? date, int? notificationId)
        {
            var intent = new Intent(action);
            intent.SetClass(Application.Context, typeof(ClockInOutReceiver));
            intent.AddFlags(ActivityFlags.IncludeStoppedPackages);
            intent.PutExtra(ExtraJobId, jobId);
            if (date != null)
            {
                intent.PutExtra(ExtraDate, date);
            }
            if (notificationId != null)
            {
                intent.PutExtra(ExtraNotificationId, notificationId.Value);
            }
            intent.PutExtra(ExtraActionSource, actionSource);
            return intent;
        }

        /// <summary>
        /// The location factories fix the source to "location". Clock-in needs a date, while
        /// clock-out accepts null and falls back to the current time on receipt.
        /// </summary>
        public static Intent CreateLocationClockInIntent(int jobId, DateTime date, int? notificationId = null)
        {
            return CreateIntent(ActionClockInAtLocation, "location", jobId, date, notificationId);
        }
        public static Intent CreateLocationClockOutIntent(int jobId, DateTime? date, int? notificationId = null)
        {
            return CreateIntent(ActionClockOutAtLocation, "location", jobId, date, notificationId);
        }
        
        /// <summary>
        /// The manual factories take the caller's source label as given.
        /// </summary>
        public static Intent CreateClockInIntent(int jobId, string source, DateTime? date, int? notificationId = null)
        {
            return CreateIntent(ActionClockIn, source, jobId, date, notificationId);
        }
        public static Intent CreateClockOutIntent(int jobId, string source, DateTime? date, int? notificationId = null)
        {
            return CreateIntent(ActionClockOut, source, jobId, date, notificationId);
        }
        public static Intent CreatePauseIntent(int jobId, string source, DateTime? date, int? notificationId = null)
        {
            return CreateIntent(ActionPause, source, jobId, date, notificationId);
        }
        public static Intent CreateBreakIntent(int jobId, string source, DateTime? date, int? notificationId = null)
        {
            return CreateIntent(ActionBreak, source, jobId, date, notificationId);
        }
        public static Intent CreateResumeIntent(int jobId, string source, DateTime? date, int? notificationId = null)
        {
            return CreateIntent(ActionResume, source, jobId, date, notificationId);
        }

        /// <summary>
        /// Returns null for non-positive ids, including the int.MinValue default for a missing
        /// extra, and for any exception from the model lookup, so OnReceive has a single not-found
        /// path.
        /// </summary>
        private JobUiView GetJobView(int jobId)
        {
            try
            {
                if (jobId > 0)
                {
                    return HoursTrackerUiModel.GetJob(jobId);
                }
            }
            catch
            {
                // ignored
            }
            return null;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // int.MinValue marks a missing extra for both ids.
            var jobId = intent.GetIntExtra(ExtraJobId, int.MinValue);
            int notificationId = intent.GetIntExtra(ExtraNotificationId, int.MinValue);
            string actionSource = intent.GetStringExtra(ExtraActionSource) ?? "unknown";
            var jobView = GetJobView(jobId);
            if (jobView == null)
            {

                AndroidLog.Warn(Tag, "OnReceive: No Job for JobUiView exists with this ID:{0}", jobId);
                // Removes the notification that triggered the broadcast, since no job resolves for
                // it.
                NotificationManagerUtil.RunWithNotificationManager(context, manager => manager.Cancel(notificationId));
                return;
            }
            // The actions are static readonly strings rather than constants, so the switch needs
            // when guards. An action that matches no case has no effect.
            switch (intent.Action)
            {
                case string action when action == ActionClockInAtLocation:
                    // If the job is already clocked in, the branch stops, so a repeated tap or
                    // event cannot clock in twice.
                    if (jobView.IsClockedIn) break;
                    FlurryAgent.LogEvent("Clock In", new KeyValuePair<string, string>("source", actionSource));
                    // Takes the date extra with no fallback; CreateLocationClockInIntent always
                    // sets it because its date parameter is non-nullable. The location is built
                    // from the job's stored coordinate with 500 as its second argument.
                    var coordinate = new ClockLocation(jobView.Job.Coordinate,500, intent.GetDateTimeExtra(ExtraDate).Value);
                    // Location branches pass true as the third argument, where the manual branches
                    // pass false.
                    SharedJobFacade.SharedInstance.ClockIn(jobView.Job, coordinate.Timestamp, true);
                    // Only broadcasts that carry a notification id get a confirmation. The same id
                    // is passed on, and CancelAfter removes it after three seconds.
                    if (notificationId != int.MinValue)
                    {
                        LocationTrackerReceiver.SendClockInJobNotification(context, jobView, coordinate, notificationId);
                        NotificationManagerUtil.CancelAfter(context, notificationId, TimeSpan.FromSeconds(3));
                    }
                    break;
                case string action when action == ActionClockOutAtLocation:
                    if (!jobView.IsClockedIn) break;
                    // Unlike location clock-in, a missing date here falls back to DateTime.UtcNow.
                    var clockOutCoordinate = new ClockLocation(jobView.Job.Coordinate, 500, intent.GetDateTimeExtra(ExtraDate) ?? DateTime.UtcNow);
                    FlurryAgent.LogEvent("Clock Out", new KeyValuePair<string, string>("source", actionSource));
                    SharedJobFacade.SharedInstance.ClockOut(jobView.Job, clockOutCoordinate.Timestamp, true);
                    if (notificationId != int.MinValue)
                    {
                        LocationTrackerReceiver.SendClockOutJobNotification(context, jobView, clockOutCoordinate, notificationId);
                        NotificationManagerUtil.CancelAfter(context, notificationId, TimeSpan.FromSeconds(3));
                    }
                    break;
                // Manual branches test Job.ClockState rather than IsClockedIn and send no
                // confirmation notification.
                case string action when action == ActionClockIn:
                    if (jobView.Job.ClockState == JobClockState.ClockedIn) break;
                    var clockInDate = intent.GetDateTimeExtra(ExtraDate);
                    if (clockInDate == null)
                        clockInDate = DateTime.UtcNow;
                    FlurryAgent.LogEvent("Clock In", new KeyValuePair<string, string>("source", actionSource));
                    SharedJobFacade.SharedInstance.ClockIn(jobView.Job, clockInDate, false);
                    break;
                case string action when action == ActionClockOut:
                    if (jobView.Job.ClockState == JobClockState.ClockedOut) break;
                    var clockOutDate = intent.GetDateTimeExtra(ExtraDate);
                    if (clockOutDate == null)
                        clockOutDate = DateTime.UtcNow;
                    FlurryAgent.LogEvent("Clock Out", new KeyValuePair<string, string>("source", actionSource));
                    SharedJobFacade.SharedInstance.ClockOut(jobView.Job, clockOutDate, false);
                    break;
                case string action when action == ActionResume:
                    // Resume applies only from Paused or OnBreak, while pause and break below
                    // apply only from ClockedIn.
                    if (jobView.Job.ClockState != JobClockState.Paused && jobView.Job.ClockState != JobClockState.OnBreak) break;
                    var resumeDate = intent.GetDateTimeExtra(ExtraDate);
                    if (resumeDate == null)
                        resumeDate = DateTime.UtcNow;
                    FlurryAgent.LogEvent("Resume", new KeyValuePair<string, string>("source", actionSource));
                    SharedJobFacade.SharedInstance.ResumeJob(jobView.Job, resumeDate);
                    break;
                case string action when action == ActionPause:
                    if (jobView.Job.ClockState != JobClockState.ClockedIn) break;
                    var pauseDate = intent.GetDateTimeExtra(ExtraDate);
                    if (pauseDate == null)
                        pauseDate = DateTime.UtcNow;
                    FlurryAgent.LogEvent("Pause", new KeyValuePair<string, string>("source", actionSource));
                    SharedJobFacade.SharedInstance.PauseJob(jobView.Job, pauseDate);
                    break;
                case string action when action == ActionBreak:
                    if (jobView.Job.ClockState != JobClockState.ClockedIn) break;
                    var breakDate = intent.GetDateTimeExtra(ExtraDate);
                    if (breakDate == null)
                        breakDate = DateTime.UtcNow;
                    FlurryAgent.LogEvent("Break", new KeyValuePair<string, string>("source", actionSource));
                    SharedJobFacade.SharedInstance.StartBreakJob(jobView.Job, breakDate);
                    break;
            }
        }
    }
}
