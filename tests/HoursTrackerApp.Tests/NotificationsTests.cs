/*
 * Drives the clocked-in notification service, the home-screen widget, the per-minute refresh
 * alarm, the time-per-day reminder receivers, the boot receiver and the running-time timer through
 * a simulated Android host, and checks what each posts or changes. Each test persists uniquely
 * named jobs through the shared job facade. It then plays the platform's part: it builds services
 * and receivers itself and calls their lifecycle methods with the intents, bindings and pending
 * intents the app recorded. The constructor and Dispose both clock out every running job, so each
 * test sees only its own running jobs. Dispose also removes the placed widget and destroys the
 * started service, both kept in instance fields.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Views;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Widget;
using Android.Gms.Common;
using Android.Gms.Location;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Xunit;
using AppServices2 = prinotix.HoursTracker.Csharp.Portable.Business.UserSettings;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using Resource = HoursTrackerApp.GAndroid.Resource;

namespace HoursTracker.Tests
{
    /// <summary>
    /// The clocked-in notification and widget, their minute refresh, the time-per-day reminders and
    /// the boot receiver. The tests play Android: they start the service from the intent the app
    /// asks to start, bind it when the app asks to bind, fire alarms and tap buttons by handing the
    /// pending intents to their receivers.
    /// </summary>
    public class NotificationsTests : IDisposable
    {
        /// <summary>
        /// Fails at once if the host application is missing, since every test reads system services
        /// and recorded intents from it.
        /// </summary>
        public NotificationsTests()
        {
            Assert.NotNull(AppHost.Application);
            // A clean device: only the jobs of the test are running.
            ClockOutRunningJobs();
        }

        /// <summary>
        /// Undoes what a test left on the shared host: a placed widget, the service instance the
        /// test created, and jobs left running. A widget id of 0 means none was placed, so removal
        /// is skipped.
        /// </summary>
        public void Dispose()
        {
            if (widget != 0)
                AppWidgetManager.GetInstance(AppHost.Application).RemoveWidget(widget);
            service?.OnDestroy();
            ClockOutRunningJobs();
        }

        /// <summary>
        /// Has the data manager fill both lists, then clocks out only the running jobs at the
        /// current UTC time; idle jobs are left as they are.
        /// </summary>
        static void ClockOutRunningJobs()
        {
            var idle = new System.Collections.Generic.List<Job>();
            var running = new System.Collections.Generic.List<Job>();
            AppContext.SharedDataManager.PopulateIdleAndRunningJobs(idle, running);
            foreach (var job in running)
            {
                SharedJobFacade.SharedInstance.ClockOut(job, DateTime.UtcNow);
            }
        }

        /// <summary>
        /// The service instance created by StartService; null until a test starts it, and destroyed
        /// in Dispose.
        /// </summary>
        ClockedInNotificationAndWidgetService service;

        /// <summary>
        /// Id of the widget a test placed; stays 0 when none was placed, which Dispose checks
        /// before removing.
        /// </summary>
        int widget;

        /// <summary>
        /// Shared by all test instances and incremented atomically, so job names stay distinct even
        /// when tests run in parallel.
        /// </summary>
        static int counter;

        static NotificationManager Notifications => (NotificationManager)AppHost.Application.GetSystemService(Context.NotificationService);

        static AlarmManager Alarms => (AlarmManager)AppHost.Application.GetSystemService(Context.AlarmService);

        /// <summary>
        /// Persists a job named by the prefix, a counter value and six hex characters of a new
        /// GUID, so tests never collide on names; "Refreshed" becomes something like "Refreshed 3
        /// a1b2c3". minutesPerDay sets the expected daily minutes and defaults to 0.
        /// </summary>
        static Job NewJob(string name, int minutesPerDay = 0)
        {
            var job = new Job { JobName = name + " " + Interlocked.Increment(ref counter) + " " + Guid.NewGuid().ToString("N").Substring(0, 6), ExpectedMinutesWorkedPerDay = minutesPerDay };
            SharedJobFacade.SharedInstance.Persist(job);
            return job;
        }

        /// <summary>
        /// Reads the job back by id, so assertions see the persisted clock state rather than the
        /// in-memory object the test holds.
        /// </summary>
        static Job Stored(Job job) => AppContext.SharedDataManager.GetJob(job.JobId);

        /// <summary>
        /// Formats fractional hours with the app's own duration formatter, so expected strings
        /// follow the user's format.
        /// </summary>
        static string Hours(decimal hours) => AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(hours);

        // The running time also counts the seconds of the minute the clock-in fell in.
        static string AboutHours(decimal hours) => System.Text.RegularExpressions.Regex.Escape(Hours(hours)).Replace("h", "[0-9]?h");

        /// <summary>
        /// Asks the app to start the service as the preferences screen's week start does (a clock
        /// change does not here, see README), then plays Android: creates
        /// the service from the recorded intent and runs its start command until it stays started.
        /// </summary>
        void StartService()
        {
            var app = AppHost.Application;
            // Counts the intents recorded so far, so only intents asked for by this call are
            // searched.
            var before = app.StartedIntents.Count;
            AppContext.BounceClockedInNotificationAndWidgetService();
            // The start request may arrive later than the call, so the test waits until a start
            // intent for the service shows up.
            Assert.True(AppHost.WaitFor(() => app.StartedIntents.Skip(before).Any(i => i.Component?.Type == typeof(ClockedInNotificationAndWidgetService))));
            // Takes the last matching intent in case the app asked to start the service more than
            // once.
            var intent = app.StartedIntents.Skip(before).Last(i => i.Component?.Type == typeof(ClockedInNotificationAndWidgetService));
            service = new ClockedInNotificationAndWidgetService();
            service.OnCreate();
            // Passes flags 0 and start id 1, as for a first delivery of a start command.
            service.OnStartCommand(intent, 0, 1);
        }

        /// <summary>
        /// Must match the id the service posts a job's notification under: the job id added to a
        /// fixed base.
        /// </summary>
        static int NotificationId(Job job) => 700000000 + job.JobId;

        /// <summary>
        /// Single fails the test if no action, or more than one, carries the title.
        /// </summary>
        static Notification.Action Button(Notification notification, string title) => notification.Actions.Single(a => a.Title == title);

        /// <summary>
        /// Checks that the pending intent targets the clock receiver, then delivers its intent to a
        /// new receiver as Android would on a tap. The call runs synchronously, so stored job state
        /// can be asserted right after.
        /// </summary>
        static void Tap(PendingIntent pending)
        {
            Assert.Equal(typeof(ClockInOutReceiver), pending.Intent.Component.Type);
            new ClockInOutReceiver().OnReceive(AppHost.Application, pending.Intent);
        }

        /// <summary>
        /// One job has run 90 minutes and 10 seconds; another was clocked in 30 minutes ago and
        /// paused 5 minutes ago. With a widget placed, the test checks both notifications, the
        /// widget rows, and that every button reaches the clock receiver with the right effect.
        /// </summary>
        [Fact]
        public void ClockedInNotificationAndWidgetShowRunningJobsWithTheirButtons()
        {
            // The braces in the name are shown as they are, since the title assertion compares
            // against the raw job name.
            var working = NewJob("Notified running {day}");
            // The extra ten seconds keep the running time just past 1.5 hours, so the text matches
            // AboutHours(1.5m).
            SharedJobFacade.SharedInstance.ClockIn(working, DateTime.UtcNow.AddMinutes(-90).AddSeconds(-10));
            var paused = NewJob("Notified paused");
            SharedJobFacade.SharedInstance.ClockIn(paused, DateTime.UtcNow.AddMinutes(-30));
            SharedJobFacade.SharedInstance.PauseJob(paused, DateTime.UtcNow.AddMinutes(-5));
            // The user places the widget on the home screen.
            var widgets = AppWidgetManager.GetInstance(AppHost.Application);
            widget = widgets.PlaceWidget(AppHost.Application, new ComponentName(AppHost.Application, typeof(HTWidgetProvider)));

            StartService();
            // The service stays started here, with a widget placed and jobs running; the summary
            // test below shows it stopping without a widget.
            Assert.True(AppHost.WaitFor(() => ClockedInNotificationAndWidgetService.IsStarted));

            var running = Notifications.GetActiveNotification(NotificationId(working));
            Assert.Equal(NotificationManagerUtil.Channels.OngoingClockedInJob, running.ChannelId);
            Assert.Equal(working.JobName + " clocked in", running.ContentTitle);
            // The content text starts with the running time of about 1.5 hours, followed by a
            // separator.
            Assert.Matches("^" + AboutHours(1.5m) + " - ", running.ContentText);
            // A running job offers these three actions in this order; the paused job below offers
            // two.
            Assert.Equal(new[] { "Clock out", "Take Break", "Pause" }, running.Actions.Select(a => a.Title));
            // Tapping the notification body opens the job detail screen, with this job's id as the
            // extra.
            Assert.Equal(typeof(JobItemActivity), running.ContentIntent.Intent.Component.Type);
            Assert.Equal(working.JobId, running.ContentIntent.Intent.GetIntExtra(JobItemActivity.JobItemActivityJobId, 0));

            var pausedNotification = Notifications.GetActiveNotification(NotificationId(paused));
            Assert.Equal(paused.JobName + " - paused", pausedNotification.ContentTitle);
            Assert.Equal(new[] { "Resume", "Clock out" }, pausedNotification.Actions.Select(a => a.Title));

            // The widget, as the provider and the service drew it.
            Assert.True(AppHost.WaitFor(() => widgets.GetAppWidgetViews(widget) != null));
            var views = widgets.GetAppWidgetViews(widget);
            Assert.Equal(Resource.Layout.AppWidget1xN, views.LayoutId);
            // Running jobs by name: the paused one ("Notified p...") before the working one.
            Assert.Equal(paused.JobName, views.GetText(Resource.Id.job_name_textview_1));
            // Row 1 holds the paused job: it shows the start button and hides pause.
            Assert.Equal(ViewStates.Visible, views.GetVisibility(Resource.Id.start_clock_button_1));
            Assert.Equal(ViewStates.Gone, views.GetVisibility(Resource.Id.pause_button_1));
            Assert.Equal(working.JobName, views.GetText(Resource.Id.job_name_textview_2));
            Assert.Matches("^Today: " + AboutHours(1.5m) + " since ", views.GetText(Resource.Id.clockInDetail_textview_2));
            Assert.Equal(ViewStates.Gone, views.GetVisibility(Resource.Id.start_clock_button_2));
            // Only two jobs run, so the third row is hidden.
            Assert.Equal(ViewStates.Gone, views.GetVisibility(Resource.Id.job_layout_3));

            // The buttons reach the clock receiver, each with its own action, for their job.
            var buttons = new[] { Button(running, "Take Break"), Button(running, "Pause"), Button(running, "Clock out"), Button(pausedNotification, "Resume") }.Select(b => b.ActionIntent)
                .Concat(new[] { Resource.Id.break_button_2, Resource.Id.pause_button_2, Resource.Id.stop_clock_button_2, Resource.Id.start_clock_button_1 }.Select(views.GetOnClickPendingIntent)).ToList();
            // The four notification actions all carry different intent actions.
            Assert.Equal(4, buttons.Take(4).Select(b => b.Intent.Action).Distinct().Count());
            // Each widget button carries the same intent action as its notification counterpart at
            // the same position.
            Assert.Equal(buttons.Take(4).Select(b => b.Intent.Action), buttons.Skip(4).Select(b => b.Intent.Action));
            Tap(views.GetOnClickPendingIntent(Resource.Id.break_button_2));
            // The row 2 break button puts the working job on break.
            Assert.Equal(JobClockState.OnBreak, Stored(working).ClockState);
            // The clock change reaches the placed widget through the service the app restarts.
            StartService();
            // After the restart, row 2 shows the start button because its job is on break.
            Assert.True(AppHost.WaitFor(() => widgets.GetAppWidgetViews(widget).GetVisibility(Resource.Id.start_clock_button_2) == ViewStates.Visible));
            // Uses the paused notification captured before the break; its resume action clocks the
            // paused job back in.
            Tap(Button(pausedNotification, "Resume").ActionIntent);
            Assert.Equal(JobClockState.ClockedIn, Stored(paused).ClockState);
            // The notification's clock-out action also ends a job that is on break.
            Tap(Button(running, "Clock out").ActionIntent);
            Assert.Equal(JobClockState.ClockedOut, Stored(working).ClockState);
            // The row 1 stop button, from the views captured before the restart, clocks out the
            // job resumed above.
            Tap(views.GetOnClickPendingIntent(Resource.Id.stop_clock_button_1));
            Assert.Equal(JobClockState.ClockedOut, Stored(paused).ClockState);
        }

        /// <summary>
        /// A started service sets a refresh alarm about a minute ahead. Firing it ticks running
        /// times and starts the update service, which binds to the clocked-in service. The
        /// notification is then reposted and the alarm set again.
        /// </summary>
        [Fact]
        public void MinuteAlarmRefreshesTheNotificationAndTicksRunningTimes()
        {
            var job = NewJob("Refreshed");
            SharedJobFacade.SharedInstance.ClockIn(job, DateTime.UtcNow.AddMinutes(-20));
            StartService();
            Assert.True(AppHost.WaitFor(() => ClockedInNotificationAndWidgetService.IsStarted));

            // Exactly one alarm may target the update receiver; Single fails on none or on
            // duplicates.
            var alarm = Alarms.Alarms.Single(a => a.Operation.Intent.Component.Type == typeof(UpdateClockedInNotificationAndWidgetReceiver));
            // Milliseconds since the Unix epoch one minute from now, the unit of the alarm's
            // trigger time.
            var inAMinute = (DateTime.UtcNow.AddMinutes(1) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            // Allows 5 seconds early, for time spent since the alarm was set, and 1 second late.
            Assert.InRange(alarm.TriggerAtMillis, inAMinute - 5000, inAMinute + 1000);
            var shown = Notifications.GetActiveNotification(NotificationId(job));
            Assert.NotNull(shown);

            var ticks = 0;
            EventHandler onTick = (s, e) => ticks++;
            // Counts ticks through the timer's static event; the finally block removes the handler
            // so it cannot count during other tests.
            RunningJobsUpdateTimerManager.TimerTicked += onTick;
            try
            {
                // The alarm fires: its receiver ticks the running times and starts the update service,
                // which binds to the clocked-in service for a live update.
                var app = AppHost.Application;
                var started = app.StartedIntents.Count;
                var bound = app.ServiceBindings.Count;
                new UpdateClockedInNotificationAndWidgetReceiver().OnReceive(app, alarm.Operation.Intent);
                // The receiver raises exactly one tick.
                Assert.Equal(1, ticks);
                // The receiver starts exactly one intent.
                var update = app.StartedIntents.Skip(started).Single();
                Assert.Equal(typeof(UpdateClockedInNotificationAndWidgetIntentService), update.Component.Type);
                // Runs the intent service's handler directly, as its worker thread would.
                new UpdateClockedInNotificationAndWidgetIntentService().PerformHandleIntent(update);
                var binding = app.ServiceBindings.Skip(bound).Single();
                Assert.Equal(typeof(ClockedInNotificationAndWidgetService), binding.Key.Component.Type);
                // Completes the binding with the instance started above, so the update reaches the
                // live service.
                binding.Value.OnServiceConnected(binding.Key.Component, service.OnBind(binding.Key));

                // A different notification object means the notification was posted again.
                Assert.True(AppHost.WaitFor(() => Notifications.GetActiveNotification(NotificationId(job)) != shown));
                Assert.Equal(job.JobName + " clocked in", Notifications.GetActiveNotification(NotificationId(job)).ContentTitle);
                // A replaced alarm object means the next refresh was scheduled.
                Assert.True(AppHost.WaitFor(() => Alarms.Alarms.Single(a => a.Operation.Intent.Component.Type == typeof(UpdateClockedInNotificationAndWidgetReceiver)) != alarm));
            }
            finally
            {
                RunningJobsUpdateTimerManager.TimerTicked -= onTick;
            }
        }

        /// <summary>
        /// Delivers the near and reached reminder intents directly. The job expects 450 minutes,
        /// 7.5 hours, per day and was clocked in 7 hours ago; the test checks each posted
        /// notification.
        /// </summary>
        [Fact]
        public void TimePerDayRemindersPostNearAndReachedNotifications()
        {
            var job = NewJob("Target", 450);
            SharedJobFacade.SharedInstance.ClockIn(job, DateTime.UtcNow.AddHours(-7));
            // Passed to the near reminder as when the target is met; the text shows it as a short
            // time.
            var done = DateTime.Today.AddHours(17);

            // The two alarms fire with the intents the app sets them with.
            new TimePerDayNearNotificationManager().OnReceive(AppHost.Application, TimePerDayNearNotificationManager.CreateIntent(job.JobId, job.JobName, 7.5m, done));
            new TimePerDayReachedNotificationManager().OnReceive(AppHost.Application, TimePerDayReachedNotificationManager.CreateIntent(job.JobId, job.JobName, 7.5m));

            // The near notification uses the job id plus a fixed base, the reached one the job id
            // plus one; for job 5 these are 10000005 and 6.
            var near = Notifications.GetActiveNotification(10000000 + job.JobId);
            Assert.Equal(NotificationManagerUtil.Channels.TimePerDayNear, near.ChannelId);
            Assert.Equal("You've worked " + Hours(7.5m) + " today for " + job.JobName, near.ContentTitle);
            Assert.Equal("You've worked " + Hours(7.5m) + " for " + done.ToString("t") + ".", near.ContentText);
            // The near reminder dismisses itself when tapped.
            Assert.True(near.Flags.HasFlag(NotificationFlags.AutoCancel));
            Assert.Equal(job.JobId, near.ContentIntent.Intent.GetIntExtra(JobItemActivity.JobItemActivityJobId, 0));

            var reached = Notifications.GetActiveNotification(1 + job.JobId);
            Assert.Equal(NotificationManagerUtil.Channels.TimePerDayReached, reached.ChannelId);
            Assert.Equal("Reached " + Hours(7.5m) + "/day target for " + job.JobName, reached.ContentTitle);
            Assert.Equal(job.JobId, reached.ContentIntent.Intent.GetIntExtra(JobItemActivity.JobItemActivityJobId, 0));
        }

        /// <summary>
        /// Gives a job a location, grants location permissions, enables tracking and makes Play
        /// services available. It then sends boot completed to the boot receiver and waits for the
        /// job's geofence to be registered again.
        /// </summary>
        [Fact]
        public void AfterRebootLocationTrackingIsSetUpAgain()
        {
            var job = NewJob("Tracked after reboot");
            // Sets the location directly and persists it so the UI model picks up the coordinate.
            job.ForceSetLocation(new Location(LocationCoordinate2D.Create(47.6, -122.3), 20, DateTime.UtcNow));
            SharedJobFacade.SharedInstance.Persist(job);
            // Waits until the UI model's job list holds the new coordinate, so the boot receiver
            // finds it there.
            Assert.True(AppHost.WaitFor(() => HoursTrackerApp.GAndroid.Model.HoursTrackerUiModel.JobsAnyOrder.Result.Any(j => j.Job.JobId == job.JobId && j.Job.Coordinate.Latitude == 47.6)));
            // A device with Play services where the user let the app track locations.
            Application.GrantedPermissions.Add(Android.Manifest.Permission.AccessFineLocation);
            Application.GrantedPermissions.Add(Android.Manifest.Permission.AccessCoarseLocation);
            LocationSettings.IsLocationTrackingEnabled = true;
            GoogleApiAvailability.Availability = ConnectionResult.Success;
            try
            {
                // Reads the receiver's intent filter attribute to prove it is declared for boot
                // completed, since the test then calls OnReceive itself.
                var filter = (IntentFilterAttribute)Attribute.GetCustomAttribute(typeof(HoursTrackerBootReceiver), typeof(IntentFilterAttribute));
                Assert.Contains(Intent.ActionBootCompleted, filter.Actions);
                new HoursTrackerBootReceiver().OnReceive(AppHost.Application, new Intent(Intent.ActionBootCompleted));

                // The geofence key joins a fixed prefix, the job id and the job name with colons.
                Assert.True(AppHost.WaitFor(() => LocationServices.Geofences.ContainsKey("HoursTrackerApp:" + job.JobId + ":" + job.JobName)));
            }
            finally
            {
                // Resets the static host state, so later tests do not run with tracking enabled,
                // Play services available or permissions granted.
                GoogleApiAvailability.Availability = ConnectionResult.ServiceMissing;
                LocationSettings.IsLocationTrackingEnabled = false;
                Application.GrantedPermissions.Clear();
            }
        }

        /// <summary>
        /// With the summary setting on, the service posts one combined notification under the base
        /// id and removes the job's own notification. With no widget placed, it does not stay
        /// started.
        /// </summary>
        [Fact]
        public void SummarySettingPostsOneNotificationAndStopsWithoutWidgets()
        {
            var job = NewJob("Summarized");
            SharedJobFacade.SharedInstance.ClockIn(job, DateTime.UtcNow.AddMinutes(-10));
            // Posts an empty notification under the job's id first, so its removal shows that
            // per-job notifications are cleared.
            Notifications.Notify(NotificationId(job), new Notification());
            // Value 1 turns the summary on; the finally block writes 0 back so other tests get
            // per-job notifications.
            AppServices2.UserSettingsProvider.WriteSettingWithName("showNotifications", "1");
            try
            {
                StartService();
                // The summary uses the base id with no job id added and counts the running jobs in
                // its title.
                Assert.True(AppHost.WaitFor(() => Notifications.GetActiveNotification(700000000)?.ContentTitle == "1 Job clocked in"));
                // Tapping the summary opens the home screen.
                Assert.Equal(typeof(HomeActivity), Notifications.GetActiveNotification(700000000).ContentIntent.Intent.Component.Type);
                Assert.Null(Notifications.GetActiveNotification(NotificationId(job)));
                // Without a widget the summary is posted and the service does not stay started:
                // no refresh alarm is left.
                Assert.False(ClockedInNotificationAndWidgetService.IsStarted);
                Assert.DoesNotContain(Alarms.Alarms, a => a.Operation.Intent.Component.Type == typeof(UpdateClockedInNotificationAndWidgetReceiver));
            }
            finally
            {
                AppServices2.UserSettingsProvider.WriteSettingWithName("showNotifications", "0");
            }
        }

        /// <summary>
        /// Two jobs fill two rows; narrowing the widget to 79 dp leaves one row, which holds the
        /// running job.
        /// </summary>
        [Fact]
        public void WidgetShowsAsManyJobsAsItsWidthHolds()
        {
            var first = NewJob("Narrow widget");
            SharedJobFacade.SharedInstance.ClockIn(first, DateTime.UtcNow.AddMinutes(-10));
            NewJob("Narrow widget idle");
            var widgets = AppWidgetManager.GetInstance(AppHost.Application);
            widget = widgets.PlaceWidget(AppHost.Application, new ComponentName(AppHost.Application, typeof(HTWidgetProvider)));
            // Waits until the second row is visible, so both jobs are drawn before the resize.
            Assert.True(AppHost.WaitFor(() => widgets.GetAppWidgetViews(widget)?.GetVisibility(Resource.Id.job_layout_2) == ViewStates.Visible));
            var options = new Bundle();
            // The user narrows it to 79 dp, which holds one job (each 40 dp is a slot, truncated).
            options.PutInt(AppWidgetManager.OptionAppwidgetMinWidth, 79);

            // Delivers the new options to the provider, which redraws the widget for its width.
            widgets.ResizeWidget(AppHost.Application, widget, options);

            Assert.True(AppHost.WaitFor(() => widgets.GetAppWidgetViews(widget).GetVisibility(Resource.Id.job_layout_2) == ViewStates.Gone));
            var views = widgets.GetAppWidgetViews(widget);

            // The running job keeps the remaining row.
            Assert.Equal(first.JobName, views.GetText(Resource.Id.job_name_textview_1));
            Assert.Equal(ViewStates.Visible, views.GetVisibility(Resource.Id.job_layout_1));
        }

        /// <summary>
        /// Subscribing the same handler twice still yields one tick per broadcast, and a single
        /// unsubscribe removes it, so no tick follows.
        /// </summary>
        [Fact]
        public void RunningTimeTickReachesEachListenerOnceAndStopsWhenTheLastLeaves()
        {
            var ticks = 0;
            EventHandler onTick = (s, e) => ticks++;
            // The broadcast action the running-time timer listens for.
            var tick = new Intent(Payload.Constants.RUNNING_JOBS_UPDATE_ALARM_MANAGER_INTENT_ACTION_STRING);

            RunningJobsUpdateTimerManager.TimerTicked += onTick;
            RunningJobsUpdateTimerManager.TimerTicked += onTick;
            // The count is checked right after the send, so in this host delivery completes before
            // SendBroadcast returns.
            AppHost.Application.SendBroadcast(tick);
            Assert.Equal(1, ticks);

            RunningJobsUpdateTimerManager.TimerTicked -= onTick;
            AppHost.Application.SendBroadcast(tick);
            Assert.Equal(1, ticks);
        }
    }
}
