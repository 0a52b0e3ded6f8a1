/*
 * Keeps ongoing notifications and home-screen widgets in step with the jobs that are clocked in.
 * OnStartCommand first puts the service in the foreground with a placeholder summary notification.
 * It then enqueues HandleNotificationCreationAction on a static queue. That handler reads all jobs
 * and picks a mode from the integer "showNotifications" setting. It then either stays running in
 * the foreground, setting the static _isStarted flag and scheduling a one-minute alarm, or clears
 * notifications and stops itself. LiveUpdate, which bound clients can reach through the binder,
 * refreshes widgets and notifications and re-arms the alarm, so the alarm and the update receiver
 * form a chain that repeats once a minute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Model;
using HoursTrackerApp.GAndroid.Widget;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    [Service]
    public class ClockedInNotificationAndWidgetService : Service
    {
        /// <summary>
        /// Values of the "showNotifications" setting. 0 posts one notification per clocked-in job,
        /// 1 posts one summary notification and 2 posts none. The handler treats any other value
        /// like 2, clearing everything and stopping, and LiveUpdate posts nothing for it.
        /// </summary>
        private const int MultipleNotifications = 0;
        private const int SingleNotification = 1;
        private const int NoNotification = 2;

        /// <summary>
        /// Static, so it outlives any single service instance. OnStartCommand starts its loop if
        /// needed and enqueues one handler run per start command.
        /// </summary>
        private static readonly CultureOperationQueue _taskQueue = CultureRetainingOperationQueueFactory.Create();
        /// <summary>
        /// Static flag set only where the handler leaves the service running in the foreground.
        /// OnDestroy and StopServiceIfStarted clear it. While it is set, further start commands
        /// make the handler return without doing any work.
        /// </summary>
        private static bool _isStarted;
        /// <summary>
        /// Built once in the constructor around this instance and handed out by OnBind on every
        /// bind.
        /// </summary>
        private readonly ClockedInNotificationAndWidgetServiceBinder _binder;

        public ClockedInNotificationAndWidgetService()
        {
            _binder = new ClockedInNotificationAndWidgetServiceBinder(this);
        }

        /// <summary>
        /// the clock in formatter for the service
        /// </summary>
        private static readonly ClockInDetailsFormatter ClockInDetailsFormatter = new ClockInDetailsFormatter();

        /// <summary>
        /// Used only in SetSmallIcon, to round today's hours before they are split into the hours
        /// and minutes of the clock icon.
        /// </summary>
        private static readonly CachedDecimalRounder DecimalRounder = new CachedDecimalRounder(5);

        public static bool IsStarted
        {
            get
            {
                return _isStarted;
            }
        }

        /// <summary>
        /// Clears the flag right away instead of waiting for OnDestroy, so a start command sent
        /// straight afterwards runs the handler's work again.
        /// </summary>
        public static void StopServiceIfStarted()
        {
            if (!_isStarted)
            {
                AndroidLog.Warn("", "Tried to stop service when it was never started before.");
                return;
            }
            Application.Context.StopService(new Intent(Application.Context, typeof(ClockedInNotificationAndWidgetService)));
            _isStarted = false;
        }

        public override IBinder OnBind(Intent intent)
        {
            return _binder;
        }

        /// <summary>
        /// Runs on a thread-pool thread and blocks there on the job list. When no job is clocked in
        /// it returns at once, without touching notifications and without re-arming the alarm, so
        /// the one-minute chain ends there. Widgets are refreshed before notifications. For setting
        /// 2, or any unknown value, it posts nothing but still re-arms the alarm.
        /// </summary>
        public Task LiveUpdate()
        {
            return Task.Run(() =>
            {
                // Applies the retained culture to the pool thread before any notification text is
                // formatted on it.
                CultureRetainer.SetCurrentThreadCulture();

                // Blocks this pool thread until the job list is loaded. The sequence is enumerated
                // more than once below.
                IEnumerable<JobUiView> cur = HoursTrackerUiModel.JobsAnyOrder.Result;

                int clockedInCount = cur.Count(c => c.IsClockedIn);
                if (clockedInCount == 0)
                {
                    return;
                }

                int[] widgetIds = WidgetIds;
                if (widgetIds.Length > 0)
                {
                    UpdateWidgets(widgetIds);
                }

                int notificationSettings = AppServices2.UserSettingsProvider.GetSettingIntValueForName("showNotifications");
                NotificationManagerUtil.RunWithNotificationManager(this, notificationManager =>
                {
                    switch (notificationSettings)
                    {
                        case MultipleNotifications:
                            {
                                int start = 0;
                                foreach (JobUiView item in cur)
                                {
                                    // The counter counts every job, clocked in or not. So every
                                    // 20th job visited triggers a generation-0 collection while
                                    // notifications are built.
                                    if (++start % 20 == 0)
                                    {
                                        GC.Collect(0);
                                    }

                                    if (item.IsClockedIn)
                                    {
                                        // Notifying again with the same per-job id replaces that
                                        // job's existing notification, so each minute refreshes it
                                        // rather than adding another.
                                        Tuple<int, Notification> it = GetClockedInNotification(item);
                                        notificationManager.Notify(it.Item1, it.Item2);
                                    }
                                }
                            }
                            break;
                        case SingleNotification:
                            // The summary always uses the base id 700,000,000, which is shared
                            // with the foreground notification from OnStartCommand.
                            notificationManager.Notify(CreateNotificationIdFromIntId(), GetAppNotification(clockedInCount));
                            break;
                    }
                });

                // need to make sure the worker is scheduled.
                StartUpdatingNotificationWorker();
            }
            );
        }

        /// <summary>
        /// Request code 0 and the same receiver intent make every call produce a matching
        /// PendingIntent. That is what lets CancelUpdatingNotificationWorker and
        /// StartUpdatingNotificationWorker cancel an alarm set earlier. IncludeStoppedPackages lets
        /// the broadcast reach the app even when it is in the stopped state.
        /// </summary>
        private PendingIntent CreateIntent()
        {
            Intent intent = UpdateClockedInNotificationAndWidgetReceiver.CreateIntent(null);
            intent.AddFlags(ActivityFlags.IncludeStoppedPackages);
            return PendingIntent.GetBroadcast(this, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);
        }

        /// <summary>
        /// Called at the start of the handler so that a stale alarm does not fire while the state
        /// is being worked out again. Only the branches that keep the service running schedule a
        /// new one.
        /// </summary>
        private void CancelUpdatingNotificationWorker()
        {
            var am = Application.Context.GetSystemService(Context.AlarmService) as AlarmManager;
            if (am == null)
            {
                AndroidLog.Warn("", "alarm manager was null so update receiver not started!");
                return;
            }
            PendingIntent pending = CreateIntent();
            am.Cancel(pending);
        }

        /// <summary>
        /// Cancels any pending alarm and then sets a single alarm one minute ahead. Every
        /// successful LiveUpdate or handler run calls this again, which keeps updates going once a
        /// minute. AlarmType.Rtc uses wall-clock epoch milliseconds, hence the timestamp is
        /// multiplied by 1000, and it does not wake the device.
        /// </summary>
        private void StartUpdatingNotificationWorker()
        {
            var am = Application.Context.GetSystemService(Context.AlarmService) as AlarmManager;
            if (am != null)
            {
                PendingIntent pending = CreateIntent();
                am.Cancel(pending);

                //  set for the next minute...
                DateTime atTime = DateTimeKindExtensions.ToUniversalTimeFast(DateTime.UtcNow);
                atTime = atTime.Add(TimeSpan.FromMinutes(1));
                long timeInMillis = Convert.ToInt64(DateTimeKindExtensions.ToUnixTimestamp(atTime) * 1000d);
                am.Set(AlarmType.Rtc, timeInMillis, pending);

                AndroidLog.Warn("", "set future update to elapsed at utc {0}", atTime.ToString());
            }
            else
            {
                AndroidLog.Warn("", "alarm manager was null so update receiver not started!");
            }
        }

        // makes sure any notification for a job gets removed, together with the summary notification.
        private void ClearAllNotifications(OperationContext cancellation, IEnumerable<JobUiView> items)
        {
            NotificationManagerUtil.RunWithNotificationManager(this, nm =>
            {
                nm.Cancel(CreateNotificationIdFromIntId());
                foreach (var j in items)
                {
                    if (cancellation.IsCanceled)
                    {
                        return;
                    }
                    nm.Cancel(CreateNotificationIdFromIntId(j.Job.JobId));
                }
            });
        }

        // which widgets should be updated?
        private int[] WidgetIds
        {
            get
            {
                var thisWidget = new ComponentName(this, Java.Lang.Class.FromType(typeof(HTWidgetProvider)).Name);
                if (thisWidget == null)
                {
                    return new int[0];
                }
                var manager = AppWidgetManager.GetInstance(this);
                return manager == null ? new int[0] : manager.GetAppWidgetIds(thisWidget);
            }
        }

        /// <summary>
        /// Builds the summary notification, which opens HomeActivity when tapped. It is ongoing,
        /// low priority and alerts only once, so replacing it each minute makes no sound.
        /// OnStartCommand calls it with a count of 0 just to have a foreground notification right
        /// away.
        /// </summary>
        private Notification GetAppNotification(int activeCount)
        {
            var notificationIntent = new Intent(this, typeof(HomeActivity));
            PendingIntent contentIntent = PendingIntent.GetActivity(this, 0, notificationIntent, PendingIntentFlags.UpdateCurrent);

            var builder = new NotificationCompat.Builder(Application.Context, NotificationManagerUtil.Channels.OngoingClockedInJob)
                .SetContentIntent(contentIntent)
                .SetSmallIcon(Resource.Drawable.icon_black)
                .SetOngoing(true)
                .SetOnlyAlertOnce(true)
                .SetPriority(NotificationCompat.PriorityLow)
                .SetAutoCancel(false)
                .SetContentTitle(string.Format("{0} {1} clocked in", activeCount, StringExtensions.Pluralize("Job", activeCount, null)))
                .SetContentText("Clock in details available while this notification is available");

            return builder.Build();
        }

        // returns the notification id for the job together with its "clocked in" notification.
        private static Tuple<int, Notification> GetClockedInNotification(JobUiView jobItem)
        {
            int id = CreateNotificationIdFromIntId(jobItem.Job.JobId);

            var jobIntent = JobItemActivity.CreatePendingIntent(Application.Context, jobItem.Job.JobId, null, null, null, id);

            var builder = new NotificationCompat.Builder(Application.Context, NotificationManagerUtil.Channels.OngoingClockedInJob)
                .SetContentIntent(jobIntent)
                .SetOngoing(true)
                .SetOnlyAlertOnce(true)
                .SetPriority(NotificationCompat.PriorityLow)
                .SetAutoCancel(false);

            Intent clockOutIntent = ClockInOutReceiver.CreateClockOutIntent(jobItem.Job.JobId, "Notification_Clock_Out", null, id);
            PendingIntent clockOutNotificationIntent = PendingIntent.GetBroadcast(Application.Context, id, clockOutIntent, PendingIntentFlags.UpdateCurrent);

            Intent resumeIntent = ClockInOutReceiver.CreateResumeIntent(jobItem.Job.JobId, "Notification_Clock_Out", null, id);
            PendingIntent resumeNotificationIntent = PendingIntent.GetBroadcast(Application.Context, id, resumeIntent, PendingIntentFlags.UpdateCurrent);

            // Refreshes the time-dependent values before the percentage and TimeSinceClockIn are
            // read below.
            jobItem.UpdateTimeSensitiveProperties();

            bool progressShown = false;
            if (jobItem.PercentageOfTimeWorkedForDay != null)
            {
                // Clamps the percentage into the 0 to 100 range of the bar, and the cast then
                // truncates it. For example, 130.0 gives 100, -5.0 gives 0 and 42.9 gives 42.
                builder = builder.SetProgress(100, (int)Math.Max(0m, Math.Min(100m, jobItem.PercentageOfTimeWorkedForDay ?? 0m)), false);
                progressShown = true;
            }

            // ClockedOut only sets a default icon and adds no title, text or actions. Every other
            // state adds its own actions and may replace the icon through SetSmallIcon.
            switch (jobItem.Job.ClockState)
            {
                case JobClockState.ClockedOut:
                    builder = builder.SetSmallIcon(Resource.Drawable.icon_black);
                    break;
                case JobClockState.ClockedIn:
                    {
                        Intent breakIntent = ClockInOutReceiver.CreateBreakIntent(jobItem.Job.JobId, "Notification_Clock_Out", null, id);
                        PendingIntent breakNotificationIntent = PendingIntent.GetBroadcast(Application.Context, id, breakIntent, PendingIntentFlags.UpdateCurrent);

                        Intent pauseIntent = ClockInOutReceiver.CreatePauseIntent(jobItem.Job.JobId, "Notification_Clock_Out", null, id);
                        PendingIntent pauseNotificationIntent = PendingIntent.GetBroadcast(Application.Context, id, pauseIntent, PendingIntentFlags.UpdateCurrent);

                        string title;
                        string text;
                        // When a progress bar is shown, the job name moves into the smaller text
                        // line and the elapsed time goes into the title. Without a bar the two
                        // lines are swapped.
                        if (progressShown)
                        {
                            text = string.Format("{0} clocked in", jobItem.JobName);
                            title = string.Format("{0} - {1}", jobItem.TimeSinceClockIn, ClockInDetailsFormatter.FormatClockInDetails(jobItem, false).First());
                        }
                        else
                        {
                            title = string.Format("{0} clocked in", jobItem.JobName);
                            text = string.Format("{0} - {1}", jobItem.TimeSinceClockIn, ClockInDetailsFormatter.FormatClockInDetails(jobItem, false).First());
                        }

                        // SetWhen takes epoch milliseconds, so the start time is converted to
                        // seconds and multiplied by 1000.
                        builder = builder.SetContentTitle(title)
                            .SetContentText(text)
                            .SetWhen((long)(NullableDateTimeExtensions.ToUnixTimestamp(jobItem.Job.CurrentDateTimeStarted) * 1000d))
                            .AddAction(Resource.Drawable.ic_notification_stop, "Clock out", clockOutNotificationIntent)
                            .AddAction(Resource.Mipmap.ic_history_black_48dp, "Take Break", breakNotificationIntent)
                            .AddAction(Resource.Mipmap.ic_pause_black_48dp, "Pause", pauseNotificationIntent);

                        SetSmallIcon(builder, jobItem);

                        break;
                    }
                case JobClockState.Paused:
                    {
                        string title, text;
                        // Here the title is only the first line of the clock-in details, with no
                        // elapsed time. The break state below follows the same pattern.
                        if (progressShown)
                        {
                            text = string.Format("{0} clocked in", jobItem.JobName);
                            title = ClockInDetailsFormatter.FormatClockInDetails(jobItem, false).First().ToString();
                        }
                        else
                        {
                            title = $"{jobItem.JobName} - paused";
                            text = ClockInDetailsFormatter.FormatClockInDetails(jobItem, false).First().ToString();
                        }
                        builder = builder.SetContentTitle(title)
                            .SetContentText(text)
                            .AddAction(Resource.Drawable.ic_notification_start, "Resume", resumeNotificationIntent)
                            .AddAction(Resource.Drawable.ic_notification_stop, "Clock out", clockOutNotificationIntent)
                            .SetWhen((long)(NullableDateTimeExtensions.ToUnixTimestamp(jobItem.Job.CurrentDateTimeStarted) * 1000d));

                        SetSmallIcon(builder, jobItem);
                        break;
                    }

                case JobClockState.OnBreak:
                    {
                        string title, text;
                        if (progressShown)
                        {
                            text = string.Format("{0} clocked in", jobItem.JobName);
                            title = ClockInDetailsFormatter.FormatClockInDetails(jobItem, false).First().ToString();
                        }
                        else
                        {
                            title = $"{jobItem.JobName} - on break";
                            text = ClockInDetailsFormatter.FormatClockInDetails(jobItem, false).First().ToString();
                        }
                        builder = builder.SetContentTitle(title)
                            .SetContentText(text)
                            .AddAction(Resource.Drawable.ic_notification_start, "Resume", resumeNotificationIntent)
                            .AddAction(Resource.Drawable.ic_notification_stop, "Clock out", clockOutNotificationIntent)
                            .SetWhen((long)(NullableDateTimeExtensions.ToUnixTimestamp(jobItem.Job.CurrentDateTimeStarted) * 1000d));

                        SetSmallIcon(builder, jobItem);
                        break;
                    }
            }

            return new Tuple<int, Notification>(id, builder.Build());
        }

        /// <summary>
        /// Changes the icon only when the job is clocked in and has a Status. Otherwise the builder
        /// keeps whatever icon it already had.
        /// </summary>
        private static void SetSmallIcon(NotificationCompat.Builder builder, JobUiView jobItem)
        {
            if (jobItem.IsClockedIn && jobItem.Status != null)
            {
                int clockIdentifier = 0;
                switch (jobItem.Job.ClockState)
                {
                    // Covers ClockedIn and any state not listed below. It needs TotalHoursToday to
                    // have a value, since .Value is read directly.
                    default:
                        {
                            // use a clock icon showing the hours worked today (12 hour dial).
                            decimal total = DecimalRounder.Round(jobItem.Status.TotalHoursToday.Value);
                            var hoursPart = (int)total;
                            // This is the fraction of an hour in whole minutes. For example,
                            // 3.75 h gives hoursPart 3 and 45, which selects
                            // notification_clocked_in_3_45. Math.Round on a decimal uses banker's
                            // rounding here.
                            var minutes = (int)Math.Round((total - Convert.ToDecimal(hoursPart)) * 60.0m, 0);
                            // Rounding can reach a full hour. For example, 2.999 h gives hoursPart
                            // 2 and minutes 60, which becomes 3 and 0 and selects
                            // notification_clocked_in_3_0.
                            if (minutes == 60)
                            {
                                minutes = 0;
                                hoursPart++;
                            }

                            // Folds the hours onto a 12-hour dial. For example, 13.5 h selects
                            // notification_clocked_in_1_30.
                            hoursPart %= 12;
                            clockIdentifier = Application.Context.Resources.GetIdentifier(string.Format("notification_clocked_in_{0}_{1}", hoursPart, minutes), "drawable", Application.Context.PackageName);
                            break;
                        }
                    case JobClockState.OnBreak:
                        clockIdentifier = Application.Context.Resources.GetIdentifier("notification_break", "drawable", Application.Context.PackageName);
                        break;
                    case JobClockState.Paused:
                        clockIdentifier = Application.Context.Resources.GetIdentifier("notification_paused", "drawable", Application.Context.PackageName);
                        break;
                }

                // GetIdentifier returns 0 when no drawable has the built name, which can happen
                // for any minute value without its own drawable.
                if (clockIdentifier == 0) // there should always be a clock, but just in case...
                {
                    builder.SetSmallIcon(Resource.Drawable.icon_black);
                }
                else
                {
                    builder.SetSmallIcon(clockIdentifier);
                }
            }
        }


        /// <summary>
        /// Blocks the calling thread until every widget is updated. In LiveUpdate that is the pool
        /// thread, and in the handler it is the queue's thread.
        /// </summary>
        private void UpdateWidgets(int[] widgetIds)
        {
            var manager = AppWidgetManager.GetInstance(this);
            if (manager == null)
            {
                return;
            }
            HTWidgetUpdateController.UpdateWidgets(this, manager, widgetIds).Wait();
        }

        /// <summary>
        /// Clearing the flag means the next start command runs the handler's work again instead of
        /// returning early.
        /// </summary>
        public override void OnDestroy()
        {
            _isStarted = false;
            base.OnDestroy();
        }

        // returns sticky, so the service is restarted if the system kills it.
        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            StartForeground(CreateNotificationIdFromIntId(), GetAppNotification(0));
            _taskQueue.StartTaskLoopIfNotRunning();

            System.Threading.Tasks.Task t = _taskQueue.Enqueue(HandleNotificationCreationAction);
            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Does its work only on the first run after _isStarted was cleared. Cancellation is
        /// checked up front and again for each job in the per-job loop.
        /// </summary>
        private void HandleNotificationCreationAction(OperationContext ct)
        {
            if (ct.IsCanceled)
            {
                // basically this bails out before doing the work below.
                return;
            }

            if (_isStarted)
            {
                return;
            }

            CancelUpdatingNotificationWorker();

            IEnumerable<JobUiView> jobs = HoursTrackerUiModel.JobsAnyOrder.Result;
            int clockedInCount = jobs.Count(c => c.IsClockedIn);
            bool anyClockedIn = clockedInCount > 0;
            int[] widgetIds = WidgetIds;
            bool haveWidgets = widgetIds.Length != 0;

            if (anyClockedIn)
            {
                int notificationSettings = AppServices2.UserSettingsProvider.GetSettingIntValueForName("showNotifications");
                // widgets need the service in the foreground, so a notification has to be shown anyway.
                if (haveWidgets && notificationSettings == NoNotification)
                {
                    // With widgets placed, setting 2 is upgraded to the summary mode so that the
                    // service can stay in the foreground.
                    notificationSettings = SingleNotification;
                }

                NotificationManagerUtil.RunWithNotificationManager(this, notificationManager =>
                {
                    switch (notificationSettings)
                    {
                        // Cancels the summary first. The first clocked-in job's notification then
                        // becomes the foreground notification, and later jobs are posted normally,
                        // while jobs not clocked in lose their notifications. If the run is
                        // cancelled mid-loop it returns without setting the flag or scheduling the
                        // alarm.
                        case MultipleNotifications:
                            {
                                notificationManager.Cancel(CreateNotificationIdFromIntId());
                                int start = 0;
                                Tuple<int, Notification> stUp = null;
                                foreach (JobUiView item in jobs)
                                {
                                    if (ct.IsCanceled)
                                    {
                                        return;
                                    }

                                    if (++start % 20 == 0)
                                    {
                                        GC.Collect(0);
                                    }

                                    if (item.IsClockedIn)
                                    {
                                        Tuple<int, Notification> st = GetClockedInNotification(item);
                                        if (stUp == null)
                                        {
                                            stUp = st;
                                            StartForeground(stUp.Item1, stUp.Item2);
                                        }
                                        else
                                        {
                                            notificationManager.Notify(st.Item1, st.Item2);
                                        }
                                    }
                                    else
                                    {
                                        notificationManager.Cancel(CreateNotificationIdFromIntId(item.Job.JobId));
                                    }
                                }
                                if (haveWidgets)
                                {
                                    UpdateWidgets(widgetIds);
                                }

                                StartUpdatingNotificationWorker();
                                _isStarted = true;
                                return;
                            }
                        // Removes every per-job notification. With widgets the service stays in
                        // the foreground and keeps the minute updates. Without widgets it only
                        // posts the summary and stops itself.
                        case SingleNotification:
                            {
                                foreach (JobUiView item in jobs)
                                {
                                    notificationManager.Cancel(CreateNotificationIdFromIntId(item.Job.JobId));
                                }

                                if (haveWidgets)
                                {
                                    StartForeground(CreateNotificationIdFromIntId(), GetAppNotification(clockedInCount));
                                    UpdateWidgets(widgetIds);
                                    StartUpdatingNotificationWorker();
                                    _isStarted = true;
                                    return;
                                }

                                notificationManager.Notify(CreateNotificationIdFromIntId(), GetAppNotification(clockedInCount));
                                StopSelf();
                                return;
                            }
                    }

                    // Reached only for a setting other than 0 or 1, meaning setting 2 without
                    // widgets or an unknown value. It clears everything and stops.
                    ClearAllNotifications(ct, jobs);
                    StopSelf();
                });
                // Keeps the path for "no job clocked in" below from running after the notification
                // work.
                return;
            }

            // No job is clocked in, so widgets are refreshed, every notification is cleared and
            // the service stops without scheduling another alarm.
            if (haveWidgets)
            {
                UpdateWidgets(widgetIds);
            }
            ClearAllNotifications(ct, jobs);
            StopSelf();
        }

        /// <summary>
        /// Adds the job id to a base of 700,000,000, so job 42 gets 700,000,042. The default of 0
        /// and null both give the base itself, which is the summary id, and a job id of 0 would
        /// share it. Ids stay positive only while the job id is at most 1,447,483,647.
        /// </summary>
        private static int CreateNotificationIdFromIntId(int? id = 0)
        {
            return 700 * 1000 * 1000 + ((id == null) ? 0 : id.Value);
        }
    }
}
