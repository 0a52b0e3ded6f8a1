/*
 * Turns location fixes and geofence broadcasts into job clock-in and clock-out actions and
 * notifications. OnReceive runs on a background task. It sends location results through the
 * CurrentLocation setter, which filters readings by accuracy, age and distance before it stores
 * one. It sends geofence dwell and exit events to the arrive and leave handlers, which find the
 * job by geofence request id. The accepted location is shared static state used by three parts:
 * the sorting comparer, the task returned by GetCurrentLocation, and LocationTracker's job update.
 * Reminder notifications are limited to one per job per day through timestamps in default shared
 * preferences, which the clock-in and clock-out hooks clear.
 */
using Payload;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.Locations;
using Android.Support.V4.App;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Locations
{
    [BroadcastReceiver]
    public class LocationTrackerReceiver : BroadcastReceiver
    {
        const string TAG = nameof(LocationTrackerReceiver);

        #region Location retrieval

        /// <summary>
        /// Last reading accepted by CurrentLocationSetter; it is null until the first one.
        /// Assigning CurrentLocation runs the filter, while this field is written only after a
        /// reading passes.
        /// </summary>
        static ClockLocation currentLocation;
        public static ClockLocation CurrentLocation
        {
            get { return currentLocation; }
            set { CurrentLocationSetter(value); }
        }

        static Android.Locations.Location currentGoogleLocation;
        public static Android.Locations.Location CurrentGoogleLocation
        {
            get { return currentGoogleLocation; }
            set { currentGoogleLocation = value; }
        }

        /// <summary>
        /// Shared by every SortJobsNearestThenAZ overload; its Location is replaced with each
        /// accepted reading, so sort order follows the latest fix.
        /// </summary>
        static readonly NearestLocationJobComparer nearestOrJobNameComparer = new NearestLocationJobComparer();

        /// <summary>
        /// Stays pending until the first accepted location; after that each accepted reading
        /// installs a new, already completed source, so later awaits finish at once with the newest
        /// value.
        /// </summary>
        static TaskCompletionSource<ClockLocation> locationCompletionSource = new TaskCompletionSource<ClockLocation>();
        /// <summary>
        /// Serializes the check-and-replace of locationCompletionSource so two readings cannot both
        /// call SetResult on one source.
        /// </summary>
        static readonly System.Object locationLock = new System.Object();

        /// <summary>
        /// Callers that took the task before a newer reading arrived keep the result they already
        /// had; call again for the latest.
        /// </summary>
        public static Task<ClockLocation> GetCurrentLocation()
        {
            return locationCompletionSource.Task;
        }

        /// <summary>
        /// Explicit intent aimed at this receiver, with IncludeStoppedPackages so delivery still
        /// reaches the app when its package is in the stopped state.
        /// </summary>
        public static Intent CreateIntentForLocationUpdates()
        {
            var intent = new Intent(StringTable.GetText(14962));
            intent.SetClass(Application.Context, typeof(LocationTrackerReceiver));
            intent.AddFlags(ActivityFlags.IncludeStoppedPackages);
            return intent;
        }

        public static Intent CreateIntentForGeofences()
        {
            var intent = new Intent(StringTable.GetText(15069));

            intent.SetClass(Application.Context, typeof(LocationTrackerReceiver));
            intent.AddFlags(ActivityFlags.IncludeStoppedPackages);

            return intent;
        }

        /// <summary>
        /// The work runs on a thread-pool task and OnReceive returns before it finishes. Disabled
        /// tracking drops the broadcast. A fused location result only feeds the setter. Otherwise
        /// the intent is read as a geofence event: dwell clocks in or reminds, exit clocks out or
        /// reminds, and any other transition only updates the location.
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            var onReceiveTask = Task.Run(async () =>
            {
                if (LocationSettings.IsLocationTrackingEnabled == false)
                {
                    return;
                }

                // A location update carries a location result, not a geofence event.
                var locationResult = LocationResult.ExtractResult(intent);
                if (locationResult != null)
                {
                    CurrentLocation = locationResult.LastLocation.ToLocation();
                    return;
                }

                // Reached only when the intent carried no location result.
                var ev = GeofencingEvent.FromIntent(intent);
                if (ev.HasError)
                {
                    var errorCode = ev.ErrorCode;
                    AndroidLog.Error(TAG, "LocationTrackerReceiver error: " + errorCode);
                    if (errorCode == GeofenceStatusCodes.GeofenceNotAvailable)
                    {
                        // A GeofenceNotAvailable error also clears the tracker's stored location
                        // records; other error codes are only logged.
                        LocationTracker.ClearLocationRecords();
                    }
                }
                else
                {
                    var loc_data = ev.TriggeringLocation;
                    if (loc_data != null)
                    {
                        var latOnly = loc_data.Latitude;
                        // Keeps only the offset from the nearest whole degree, so the log omits
                        // the full position: 47.3 logs 0.3 and 47.61 logs 47.61 - 48 = -0.39.
                        latOnly = latOnly - Math.Round(latOnly, 0, MidpointRounding.AwayFromZero);
                        var lonOnly = loc_data.Longitude;
                        lonOnly = lonOnly - Math.Round(lonOnly, 0, MidpointRounding.AwayFromZero);
                        // loc_data.Time is in milliseconds; dividing by 1000 gives the
                        // whole-second Unix timestamp the date helper expects.
                        AndroidLog.Info(TAG, "Geofence Triggered {0}, {1} ({2}) at {3}", latOnly, lonOnly, loc_data.Accuracy,
                            TimeFormatter.ToLongDateTimeString(DateTimeHelper.DateFromUnixTimestamp((double)(loc_data.Time / 1000L))));
                        // Goes through the same filtering setter as location results, so a
                        // geofence fix can still be rejected.
                        CurrentLocation = loc_data.ToLocation();
                    }

                    var transitionType = ev.GeofenceTransition;
                    if (transitionType == Geofence.GeofenceTransitionDwell
                        || transitionType == Geofence.GeofenceTransitionExit)
                    {
                        var triggeringGeofences = ev.TriggeringGeofences;
                        if (triggeringGeofences != null)
                        {
                            if (transitionType == Geofence.GeofenceTransitionDwell)
                            {
                                foreach (var geofence in triggeringGeofences)
                                {
                                    // Awaited one at a time, so several dwelling geofences are
                                    // handled in order rather than concurrently.
                                    await HandleArriveActionForTriggeredGeofence(context, geofence);
                                }
                            }
                            else if (transitionType == Geofence.GeofenceTransitionExit)
                            {
                                foreach (var geofence in triggeringGeofences)
                                {
                                    await HandleLeaveActionForTriggeredGeofence(context, geofence);
                                }

                                // Runs once after all exit handlers, so job state is refreshed
                                // after any clock-outs they made.
                                LocationTracker.Instance.UpdateJobsForCurrentLocation();
                            }
                        }
                        else
                        {
                            AndroidLog.Info(TAG, "Location receiver triggered but no actual geofence");
                        }
                    }
                }
            });

            // Attaches an empty continuation to the discarded task; a fault inside the body is not
            // rethrown here.
            var unused = onReceiveTask.ContinueWith(task => { });
        }

        /// <summary>
        /// A new reading is accepted only when no location is stored yet or it passes these filters
        /// in order. The filters reject negative accuracy, a less accurate reading within the hour
        /// check, and a reading more than 20 s older than the current one with equal or better
        /// accuracy. They also reject a reading worse than 2000 m accuracy lying under 1000 m away,
        /// and any other reading under 50 m away. On acceptance it updates the comparer, completes
        /// the location task, stores the reading and asks LocationTracker to update jobs.
        /// </summary>
        static void CurrentLocationSetter(ClockLocation newValue)
        {
            var lastReadDate = newValue.Timestamp;
            var originalCurrentLocation = currentLocation;

            if (originalCurrentLocation != null)
            {
                // HorizontalAccuracy is a radius, so larger means worse; a negative value cannot
                // be used and the reading is dropped.
                if (newValue.HorizontalAccuracy < 0)
                {
                    AndroidLog.Warn(TAG, "Current location {0} has negative accuracy, ignoring new location", newValue.HorizontalAccuracy);
                    return;
                }
                else if (DateFormatter.IsWithinTheLastHour(lastReadDate, originalCurrentLocation.Timestamp))
                {
                    if (newValue.HorizontalAccuracy > originalCurrentLocation.HorizontalAccuracy)
                    {
                        AndroidLog.Warn(TAG, StringTable.GetText(15304));
                        return;
                    }
                }

                // Positive when the new reading is older than the stored one; e.g. stored at
                // 12:00:30 and new at 12:00:00 gives 30 s.
                var locationReadAge = DateTimeKindExtensions.ToUniversalTimeFast(originalCurrentLocation.Timestamp) - lastReadDate;
                //Not ideal, but this currently fixes issues where a physically isolated location reading with poor accuracy is tied in time
                //close to a time with very accurate GPS data
                if ((originalCurrentLocation.HorizontalAccuracy >= newValue.HorizontalAccuracy && locationReadAge.TotalSeconds > 20))
                {
                    AndroidLog.Warn(TAG, StringTable.GetText(15444));
                    return;
                }
                else if (newValue.HorizontalAccuracy > 2000f)
                {
                    //if we have really bad accuracy, if the new location is radically different than our last expect it to be another
                    //really bad accuracy, but if its really close to us just suppress it
                    if (newValue.Coordinate.DistanceTo(originalCurrentLocation.Coordinate) < 1000f)
                    {
                        AndroidLog.Warn(TAG, "Current location {0} is close to {1}, ignoring location with really bad accuracy", newValue.HorizontalAccuracy, newValue.Coordinate.DistanceTo(originalCurrentLocation.Coordinate));
                        return;
                    }
                }
                else if (newValue.Coordinate.DistanceTo(originalCurrentLocation.Coordinate) < 50f)
                {
                    return;
                }
            }

            nearestOrJobNameComparer.Location = newValue;
            lock (locationLock)
            {
                // A completed source cannot be set twice, so a fresh one replaces it before the
                // new reading is published.
                if (locationCompletionSource.Task.IsCompleted)
                {
                    locationCompletionSource = new TaskCompletionSource<ClockLocation>();
                }
                if (newValue != null)
                {
                    locationCompletionSource.SetResult(newValue);
                }
            }
            currentLocation = newValue;
            // Runs after currentLocation is written so the tracker sees the new value.
            LocationTracker.Instance.UpdateJobsForCurrentLocation();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// In-place List.Sort is not stable, so jobs the comparer ranks equal may change order
        /// between calls.
        /// </summary>
        public static void SortJobsNearestThenAZ(List<Job> jobs)
        {
            jobs.Sort(nearestOrJobNameComparer);
        }

        public static void SortJobsNearestThenAZ(List<JobUiView> jobs)
        {
            jobs.Sort(nearestOrJobNameComparer);
        }

        /// <summary>
        /// OrderBy is lazy, so the comparer's Location is read when the result is enumerated, not
        /// when this method is called.
        /// </summary>
        public static IEnumerable<Job> SortJobsNearestThenAZ(IEnumerable<Job> jobs)
        {
            return jobs.OrderBy(x => x, nearestOrJobNameComparer);
        }

        public static IEnumerable<JobUiView> SortJobsNearestThenAZ(IEnumerable<JobUiView> jobs)
        {
            // Sorts the UI views by their wrapped Job so both job types use the same comparer.
            return jobs.OrderBy(x => x.Job, nearestOrJobNameComparer);
        }

        /// <summary>
        /// Returns null when the job list is null, the request id does not parse to a job id, or no
        /// job has that id. SingleOrDefault throws if two jobs share the id.
        /// </summary>
        async Task<JobUiView> JobForGeofence(IGeofence geofence)
        {
            var jobs = await HoursTrackerUiModel.JobsAnyOrder;
            if (jobs == null)
            {
                AndroidLog.Warn(TAG, "No jobs");
                return null;
            }
            int jobId;
            if (LocationTracker.TryParseGeofenceId(geofence.RequestId, out jobId))
            {
                return jobs.SingleOrDefault(x => x.Job.JobId == jobId);
            }

            return null;
        }

        #endregion

        #region Geofence handling
        /// <summary>
        /// The reading passed on is the job's own coordinate with a fixed 500 m accuracy and the
        /// current UTC time, not the device fix, so clock-in time is when the event was handled.
        /// </summary>
        async Task HandleArriveActionForTriggeredGeofence(Context context, IGeofence triggeringGeofence)
        {
            var job = await JobForGeofence(triggeringGeofence);
            if (job != null)
            {
                var location = new ClockLocation(job.Job.Coordinate,
                    500d,
                    DateTime.UtcNow);
                HandleArriveActionForJob(context, job, location);
            }
        }

        /// <summary>
        /// Builds the same synthetic job-centred reading as the arrive path; its timestamp becomes
        /// the clock-out time.
        /// </summary>
        async Task HandleLeaveActionForTriggeredGeofence(Context context, IGeofence triggeringGeofence)
        {
            var job = await JobForGeofence(triggeringGeofence);
            if (job != null)
            {
                var location = new ClockLocation(job.Job.Coordinate,
                    500d,
                    DateTime.UtcNow);
                HandleLeaveActionForJob(context, job, location);
            }
        }
#endregion

        /// <summary>
        /// Per-job preference key, e.g. job 42 gives "ClockOutReminder42"; the clock-in form
        /// differs only in prefix.
        /// </summary>
        static string ClockOutReminderKeyForJob(int jobId)
        {
            return "ClockOutReminder" + jobId;
        }

        static string ClockInReminderKeyForJob(int jobId)
        {
            return "ClockInReminder" + jobId;
        }

        /// <summary>
        /// First caller in any 24-hour window wins: a stored time under one day old returns true
        /// and leaves the stored time as it is. Otherwise it writes the current UTC time and
        /// returns false. Example: a write 10 hours ago suppresses; one 30 hours ago is overwritten
        /// and the event goes ahead.
        /// </summary>
        bool ShouldSuppressDuplicateEvents(Context context, string preferenceKey)
        {
            var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(context);
            var lastWrite = prefs.GetDateTime(preferenceKey);
            if (lastWrite != null)
            {
                if ((DateTime.UtcNow - DateTimeKindExtensions.ToUniversalTimeFast(lastWrite.Value)).TotalDays < 1)
                {
                    return true;
                }
            }

            var editor = prefs.Edit();
            editor.PutDateTime(preferenceKey, DateTime.UtcNow);
            // Apply writes asynchronously, but the in-memory preferences already hold the new time
            // for the next check.
            editor.Apply();
            return false;
        }

        /// <summary>
        /// Also clears the clock-out key, so a new clock-in allows both kinds of reminder again.
        /// </summary>
        public static void ClearClockInReminderEventDuplicationKey(Context context, int jobId)
        {
            ClearEventDuplicationStateByKey(context, ClockInReminderKeyForJob(jobId));
            ClearClockOutReminderEventDuplicationKey(context, jobId);
        }

        public static void ClearClockOutReminderEventDuplicationKey(Context context, int jobId)
        {
            ClearEventDuplicationStateByKey(context, ClockOutReminderKeyForJob(jobId));
        }

        static void ClearEventDuplicationStateByKey(Context context, string preferenceKey)
        {
            var editor = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(context).Edit();
            var unused = editor.Remove(preferenceKey);
            editor.Apply();
        }

        public static void JobWasClockedOut(Job job)
        {
            var key = ClockOutReminderKeyForJob(job.JobId);
            ClearEventDuplicationStateByKey(Application.Context, key);
        }

        /// <summary>
        /// Clears the clock-in reminder key and then needs a current reading. When leave actions
        /// are on, a job with a valid coordinate gets its leave action suppressed and persisted if
        /// the reading lies beyond radius plus 1000 m (radius 200 gives 1200 m). That path skips
        /// location learning. Otherwise, when learning is enabled, a reading under 240 s old with
        /// accuracy of 500 m or better may update the job's coordinate.
        /// </summary>
        public static void JobWasClockedIn(Job job)
        {
            var key = ClockInReminderKeyForJob(job.JobId);
            ClearEventDuplicationStateByKey(Application.Context, key);

            var curLocation = currentLocation;
            if (curLocation == null)
            {
                return;
            }

            if (LocationSettings.LeaveAction != LocationLeaveAction.DoNothing)
            {
                if (!LocationCoordinate2D.IsInvalidCoordinate(job.Coordinate))
                {
                    if (!job.Coordinate.IsNearCoordinate(curLocation.Coordinate, job.LocationRadius + 1000d))
                    {
                        job.LocationLeaveActionSuppressed = true;
                        SharedJobFacade.SharedInstance.Persist(job);
                        return;
                    }
                }
            }

            if (LocationSettings.ShouldAutomaticallyLearnJobLocations == false)
            {
                return;
            }

            if (curLocation != null)
            {
                //If we got the event soon after clocking in and we have a reasonably accurate reading, see if the last clock in
                //was based on a location read.  If it was, clear the old one
                if (DateFormatter.ElapsedSince(curLocation.Timestamp).TotalSeconds < 240 && curLocation.HorizontalAccuracy <= 500)
                {
                    if (job.DidAutoUpdateLocationUsingLocation(curLocation))
                    {
                        SharedJobFacade.SharedInstance.Persist(job);
                    }
                }
            }
        }

        #region Local notifications

        /// <summary>
        /// At most one clock-out reminder per job per day. Tapping the body or "Take no action"
        /// opens the job screen with a StopClockAt action, while the clock-out button sends a
        /// broadcast to ClockInOutReceiver with the reading's time.
        /// </summary>
        public void SendClockOutJobReminderNotification(Context context, JobUiView job, ClockLocation location)
        {
            var keyForJob = ClockOutReminderKeyForJob(job.Job.JobId);
            if (ShouldSuppressDuplicateEvents(context, keyForJob))
            {
                AndroidLog.Info(TAG, "Sending duplicate notifications, ignoring {0}", job.JobName);
                return;
            }

            NotificationManagerUtil.RunWithNotificationManager(context, notificationManager =>
            {
                var message = string.Format("{0} is still '{1}'", job.JobName, TimeFormatter.ToLongDateTimeString(location.Timestamp));
                // Each notification kind uses its own id band plus the job id (clock-in reminder
                // 100000000, clock-out reminder 200000000, clock-in 300000000, clock-out
                // 400000000). Job 42 gets 200000042 here, and a repeat for that job replaces the
                // shown one.
                var notificationId = 200000000 + job.Job.JobId;
                var contentIntentForNoAction = JobItemActivity.CreatePendingIntent(context, job.Job.JobId,
                    notificationId,
                    JobItemActivityAction.StopClockAt, location.Timestamp, notificationId);
                var defaultButtonIntent = ClockInOutReceiver
                    .CreateLocationClockOutIntent(job.Job.JobId, location.Timestamp, notificationId);
                // Request code 1 keeps this apart from the clock-in reminder's code 0;
                // UpdateCurrent replaces the extras of a matching existing PendingIntent with
                // these.
                var actionPendingIntent = PendingIntent.GetBroadcast(Application.Context, 1, defaultButtonIntent, PendingIntentFlags.UpdateCurrent);

                //Now build the actual notification
                var notification =
                    new NotificationCompat.Builder(context,
                            StringTable.GetText(42221))
                        .SetTicker(message)
                        .SetContentTitle(message)
                        .SetContentText(
                            string.Format(StringTable.GetText(7005), job.JobName))
                        .SetSmallIcon(Resource.Drawable.SmallIcon_0_departure)
                        .SetContentIntent(contentIntentForNoAction)
                        .AddAction(Resource.Drawable.stop_clock_white,
                            $"Clock out at {TimeFormatter.ToLongDateTimeString(location.Timestamp)}", actionPendingIntent)
                        .AddAction(Resource.Drawable.stop_clock_at_white,
                            "Take no action", contentIntentForNoAction)
                        .SetDefaults((int) (NotificationDefaults.All)).Build();
                //If we use the same id multiple times for some reason it chokes the display of notifications on
                //the Android display
                notificationManager.Notify(notificationId, notification);
            });
        }

        /// <summary>
        /// With no notificationId a new id in the 400000000 band is used with all default alerts. A
        /// supplied id replaces that notification silently, since defaults are set to 0.
        /// </summary>
        public static void SendClockOutJobNotification(Context context, JobUiView job, ClockLocation location, int? notificationId = null)
        {
            NotificationManagerUtil.RunWithNotificationManager(context, notificationManager =>
            {
                var message = string.Format("{0} was clocked-out at {1}", job.JobName, TimeFormatter.ToLongDateTimeString(location.Timestamp));
                var hasNotificationId = notificationId.HasValue;
                //If we use the same id multiple times for some reason it chokes the display of notifications on
                //the Android display
                notificationId = notificationId ?? 400000000 + job.Job.JobId;
                // Unlike the reminder, the content intent carries no clock action, and auto-cancel
                // removes the notification once tapped.
                var intent = JobItemActivity.CreatePendingIntent(context, job.Job.JobId, null, null, null, notificationId);
                var notification =
                    new NotificationCompat.Builder(context,
                            StringTable.GetText(42449))
                        .SetTicker(message)
                        .SetContentTitle(message)
                        .SetContentText(
                            string.Format(StringTable.GetText(7005), job.JobName))
                        .SetSmallIcon(Resource.Drawable.SmallIcon_0_departure)
                        .SetContentIntent(intent)
                        .SetDefaults(hasNotificationId ? 0 : (int)(NotificationDefaults.All))
                        .SetAutoCancel(true)
                        .Build();
                notificationManager.Notify(notificationId.Value, notification);
            });
        }

        /// <summary>
        /// Same id and alert rules as the clock-out notification, but in the 300000000 band and
        /// with the arrival icon.
        /// </summary>
        public static void SendClockInJobNotification(Context context, JobUiView job, ClockLocation location, int? notificationId = null)
        {
            NotificationManagerUtil.RunWithNotificationManager(context, notificationManager =>
            {
                var message = $"{job.JobName} was clocked-in at {TimeFormatter.ToLongDateTimeString(location.Timestamp)}";
                var hasNotificationId = notificationId.HasValue;
                //If we use the same id multiple times for some reason it chokes the display of notifications on
                //the Android display
                notificationId = notificationId ?? 300000000 + job.Job.JobId;
                var intent = JobItemActivity.CreatePendingIntent(context, job.Job.JobId, null, null, null, notificationId);
                var notification =
                    new NotificationCompat.Builder(context,
                            StringTable.GetText(42319))
                        .SetTicker(message)
                        .SetContentTitle(message)
                        .SetContentText(
                            string.Format(StringTable.GetText(7005), job.JobName))
                        .SetSmallIcon(Resource.Drawable.SmallIcon_0_arrival)
                        .SetContentIntent(intent)
                        .SetDefaults(hasNotificationId ? 0 : (int)(NotificationDefaults.All))
                        .SetAutoCancel(true)
                        .Build();
                notificationManager.Notify(notificationId.Value, notification);
            });
        }

        /// <summary>
        /// Duplicate check first, then the static overload with both action buttons.
        /// </summary>
        public void SendClockInJobReminderNotification(Context context, JobUiView job, ClockLocation location)
        {
            var keyForJob = ClockInReminderKeyForJob(job.Job.JobId);
            if (ShouldSuppressDuplicateEvents(context, keyForJob))
            {
                AndroidLog.Info(TAG, "Sending duplicate notifications, ignoring {0}", job.JobName);
                return;
            }

            SendClockInJobReminderNotification(context, job, location, true, true);
        }

        /// <summary>
        /// The leaveButton flag adds the broadcast clock-in action at the reading's time. The
        /// cancelButton flag adds a second action that reuses the content intent, which opens the
        /// job screen with StartClockAt.
        /// </summary>
        static void SendClockInJobReminderNotification(Context context, JobUiView job, ClockLocation location, bool leaveButton = true, bool cancelButton = true)
        {
            NotificationManagerUtil.RunWithNotificationManager(context, notificationManager =>
            {
                var message = $"{job.JobName} is probably '{TimeFormatter.ToLongDateTimeString(location.Timestamp)}'";
                var notificationId = 100000000 + job.Job.JobId;
                var intent = JobItemActivity.CreatePendingIntent(context, job.Job.JobId, notificationId, JobItemActivityAction.StartClockAt, location.Timestamp, notificationId);
                var defaultButtonIntent = ClockInOutReceiver.CreateLocationClockInIntent(job.Job.JobId, location.Timestamp, notificationId);
                // Request code 0 separates this PendingIntent from the clock-out reminder's code
                // 1.
                var actionPendingIntent = PendingIntent.GetBroadcast(Application.Context, 0, defaultButtonIntent, PendingIntentFlags.UpdateCurrent);

                //If we use the same id multiple times for some reason it chokes the display of notifications on
                //the Android display
                var builder = new NotificationCompat.Builder(context,
                        StringTable.GetText(42115))
                    .SetTicker(message)
                    .SetContentTitle(message)
                    .SetContentText(
                        string.Format(StringTable.GetText(7005), job.JobName))
                    .SetSmallIcon(Resource.Drawable.SmallIcon_0_arrival)
                    .SetContentIntent(intent)
                    .SetDefaults((int) (NotificationDefaults.All));

                if (leaveButton)
                {
                    builder = builder
                        .AddAction(Resource.Drawable.start_clock_white,
                            $"Clock in at {TimeFormatter.ToLongDateTimeString(location.Timestamp)}", actionPendingIntent);
                }

                if (cancelButton)
                {
                    builder = builder.AddAction(Resource.Drawable.start_clock_at_white,
                        StringTable.GetText(43105), intent);
                }

                var notification = builder.Build();

                notificationManager.Notify(notificationId, notification);
            });
        }

        /// <summary>
        /// Ignored unless the job is clocked in. Notify posts a once-per-day reminder.
        /// NotifyAndClockOut posts the clocked-out notice, logs an event and clocks out at the
        /// reading's timestamp.
        /// </summary>
        public void HandleLeaveActionForJob(Context context, JobUiView job, ClockLocation location)
        {
            if (job.IsClockedIn == false)
            {
                AndroidLog.Info(TAG, "Save time triggered leave job but job {0} is not clocked in, ignoring event", job.JobName);
                return;
            }

            switch (LocationSettings.LeaveAction)
            {
                case LocationLeaveAction.Notify:
                    SendClockOutJobReminderNotification(context, job, location);
                    break;
                case LocationLeaveAction.NotifyAndClockOut:
                    SendClockOutJobNotification(context, job, location);
                    FlurryAgent.LogEvent(StringTable.GetText(16180),
                        new KeyValuePair<string, string>(
                            StringTable.GetText(16213),
                            StringTable.GetText(16226)));
                    // The notification is posted before ClockOut runs, so it shows even if the
                    // clock-out call then fails.
                    SharedJobFacade.SharedInstance.ClockOut(job.Job, location.Timestamp, true);
                    break;
                case LocationLeaveAction.DoNothing:
                    break;
            }
        }

        /// <summary>
        /// Ignored if the job is already clocked in. Notify posts the daily-limited reminder.
        /// NotifyAndClockIn clocks in at the reading's timestamp without that daily limit.
        /// </summary>
        public void HandleArriveActionForJob(Context context, JobUiView job, ClockLocation location)
        {
            if (job.IsClockedIn == true)
            {
                AndroidLog.Info(TAG, "Save time triggered arrive job but job {0} is already clocked in, ignoring event", job.JobName);
                return;
            }

            switch (LocationSettings.ArriveAction)
            {
                case LocationArriveAction.Notify:
                    SendClockInJobReminderNotification(context, job, location);
                    break;
                case LocationArriveAction.NotifyAndClockIn:
                    SendClockInJobNotification(context, job, location);
                    SharedJobFacade.SharedInstance.ClockIn(job.Job, location.Timestamp, true);
                    break;
                case LocationArriveAction.DoNothing:
                    break;
            }
        }


#endregion
    }
}
