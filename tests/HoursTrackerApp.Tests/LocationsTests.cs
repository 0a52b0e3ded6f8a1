/*
 * Drives the app's location features end to end inside AppHost, using the Play services stub and
 * notification manager in place of the device. Helpers create uniquely named jobs, build location
 * fixes, and play Play services by filling in the pending intents the app registered and handing
 * them straight to the receiver they name. Because the tracker and receivers do their work in the
 * background, the tests poll with AppHost.WaitFor, or sleep where nothing is expected to change.
 * The constructor and Dispose set and restore process-wide statics (granted permissions, Play
 * services availability, tracking settings, the last location), and each test relies on that.
 */
using System;
using System.Linq;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Jobs.EditJob;
using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Model;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Xunit;
using AppServices2 = prinotix.HoursTracker.Csharp.Portable.Business.UserSettings;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using Resource = HoursTrackerApp.GAndroid.Resource;
using Location = prinotix.HoursTracker.Csharp.Portable.Common.Location;

namespace HoursTracker.Tests
{
    /// <summary>
    /// Location awareness: the job's place on the map, the settings screen, geofence transitions
    /// and location updates delivered to LocationTrackerReceiver as Play services fires them, and
    /// the clock buttons that go through ClockInOutReceiver. Each test plays a device on which the
    /// user granted location access and Play services are present, and puts both back when done.
    /// </summary>
    public class LocationsTests : IDisposable
    {
        public LocationsTests()
        {
            // The tests need the app host to be running already.
            Assert.NotNull(AppHost.Application);
            // This clears the test runner's synchronization context, so awaits in app code called
            // from the test thread resume on the thread pool instead of being posted back to the
            // runner.
            SynchronizationContext.SetSynchronizationContext(null);
            // GrantedPermissions is a shared static list that background work may read, so every
            // change happens under its lock.
            lock (Application.GrantedPermissions)
            {
                Application.GrantedPermissions.Add(Manifest.Permission.AccessFineLocation);
                Application.GrantedPermissions.Add(Manifest.Permission.AccessCoarseLocation);
            }
            GoogleApiAvailability.Availability = ConnectionResult.Success;
        }

        public void Dispose()
        {
            // These are statics shared with every other test, so they are put back to the stub's
            // defaults.
            LocationSettings.IsLocationTrackingEnabled = false;
            GoogleApiAvailability.Availability = ConnectionResult.ServiceMissing;
            LocationServices.LastLocation = null;
            lock (Application.GrantedPermissions)
                Application.GrantedPermissions.Clear();
        }

        static int counter;

        /// <summary>
        /// The counter and six hex digits of a Guid keep names unique in the shared database, and
        /// so keep the geofence ids built from them unique. A null latitude leaves the job without
        /// a place. A placed job gets accuracy 25, which the map test reads back.
        /// </summary>
        static Job NewJob(string name, double? latitude = null, double longitude = 0, double radius = 1000)
        {
            var job = new Job { JobName = name + " " + Interlocked.Increment(ref counter) + " " + Guid.NewGuid().ToString("N").Substring(0, 6), HourlyRate = 10f };
            if (latitude.HasValue)
                job.ForceSetLocation(new Location(LocationCoordinate2D.Create(latitude.Value, longitude), 25, DateTime.UtcNow));
            job.LocationRadius = radius;
            SharedJobFacade.SharedInstance.Persist(job);
            return job;
        }

        static Job Stored(int jobId) => AppContext.SharedDataManager.GetJob(jobId);

        static TimeWorkedEntry[] StoredEntries(Job job) =>
            AppContext.SharedDataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None).ToArray();

        /// <summary>
        /// Time is in milliseconds since the Unix epoch; for example, 1970-01-01 00:00:01 UTC gives
        /// 1000. A null time means now.
        /// </summary>
        static Android.Locations.Location Fix(double latitude, double longitude, float accuracy, DateTime? time = null) =>
            new Android.Locations.Location("fused")
            {
                Latitude = latitude,
                Longitude = longitude,
                Accuracy = accuracy,
                Time = (long)((time ?? DateTime.UtcNow) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds
            };

        /// <summary>
        /// This must match the request id under which the tracker registers a job's fence, because
        /// the stub keys its fence table by that id.
        /// </summary>
        static string GeofenceId(Job job) => $"HoursTrackerApp:{job.JobId}:{job.JobName}";

        static void Track(LocationArriveAction arrive, LocationLeaveAction leave)
        {
            LocationSettings.ArriveAction = arrive;
            LocationSettings.LeaveAction = leave;
            LocationSettings.IsLocationTrackingEnabled = true;
        }

        /// <summary>
        /// Plays Play services firing a pending intent the app registered: the intent is filled
        /// in and delivered to the receiver it names, which runs its work in the background.
        /// </summary>
        static void Fire(PendingIntent pendingIntent, Func<Intent, Intent> fillIn)
        {
            // The registered intent is copied, so the fill-in never changes it. The receiver is
            // created from the component's type and run on the application context.
            var intent = fillIn(new Intent(pendingIntent.Intent));
            var receiver = (BroadcastReceiver)Activator.CreateInstance(intent.Component.Type);
            receiver.OnReceive(AppHost.Application, intent);
        }

        static void FireGeofence(int transition, Job job, Android.Locations.Location at)
        {
            IGeofence geofence;
            // The stub adds fences under this same lock from the tracker's background work. The
            // indexer throws when the job has no fence, so callers wait for the fence first.
            lock (LocationServices.Geofences)
                geofence = LocationServices.Geofences[GeofenceId(job)];
            Fire(LocationServices.GeofencesIntent, i => new GeofencingEvent(transition, new[] { geofence }, at).PutInto(i));
        }

        /// <summary>
        /// Delivers the intent directly to a new receiver of the component type, with no pending
        /// intent in between; the tests that use it check the stored job right after, without
        /// waiting.
        /// </summary>
        static void Broadcast(Intent intent) =>
            ((BroadcastReceiver)Activator.CreateInstance(intent.Component.Type)).OnReceive(AppHost.Application, intent);

        static NotificationManager Notifications =>
            (NotificationManager)AppHost.Application.GetSystemService(Context.NotificationService);

        static bool Fenced(Job job)
        {
            lock (LocationServices.Geofences)
                return LocationServices.Geofences.ContainsKey(GeofenceId(job));
        }

        /// <summary>
        /// The tracker sets itself up again on the app's data changes; this waits until the
        /// geofence of the job is registered.
        /// </summary>
        static void WaitForFence(Job job)
        {
            // Asking the tracker to set up again means the wait does not depend on a data-change
            // trigger happening to fire.
            LocationTracker.Instance.SetUp();
            Assert.True(AppHost.WaitFor(() => Fenced(job)));
        }

        [Fact]
        public void TheJobEditorsMapSetsTheJobsPlaceAndRadius()
        {
            var job = NewJob("Mapped", 47.60, -122.33, 200);
            var editor = AppHost.Launch<EditJobActivity>(EditJobActivity.CreateIntent(AppHost.Application, job.JobId));
            editor.FindViewById<Button>(Resource.Id.editJobLocationButton).PerformClick();
            var screen = AppHost.Launch<EditJobLocationActivity>(editor.StartedIntents.Last(i => i.Component.Type == typeof(EditJobLocationActivity)));

            // Play services hands the layout's map to the screen once it is ready.
            var map = new GoogleMap();
            screen.OnMapReady(map);
            var marker = map.Markers.Single();
            // The circle starts at the radius of 200 that the job was created with.
            Assert.Equal(200d, map.Circles.Single().Radius);

            // The user drags the pin across the street, then holds the radius bar at its top.
            map.RaiseMarkerDragStart(marker);
            marker.Position = new LatLng(47.61, -122.34);
            map.RaiseMarkerDragEnd(marker);
            // A drag of the pin turns off automatic updates of the place.
            Assert.False(screen.ResultData.GetBooleanExtra(EditJobLocationActivity.ShouldAutoUpdateExtra, true));
            var seekBar = screen.FindViewById<SeekBar>(Resource.Id.editlocation_seekbar);
            Assert.Equal(ViewStates.Visible, seekBar.Visibility);
            // The radius bar is held at its top until the circle has grown to at least 450, and
            // then released; after release the bar shows 50.
            seekBar.PerformTouchDown(100);
            Assert.True(AppHost.WaitFor(() => map.Circles.Single().Radius >= 450d));
            seekBar.PerformTouchUp();

            var result = screen.ResultData;
            Assert.Equal(Result.Ok, screen.ResultCode);
            Assert.Equal(new[] { 47.61, -122.34 }, result.GetDoubleArrayExtra(EditJobLocationActivity.CoordinateExtra));
            Assert.Equal(map.Circles.Single().Radius, result.GetDoubleExtra(EditJobLocationActivity.RadiusExtra, 0));
            // The accuracy is the 25 set by NewJob.
            Assert.Equal(25d, result.GetDoubleExtra(EditJobLocationActivity.AccuracyExtra, 0));
            Assert.False(result.GetBooleanExtra(EditJobLocationActivity.ShouldAutoUpdateExtra, true));
            Assert.Equal(50, seekBar.Progress);

            // The editor takes the result and saves the job there.
            editor.PerformActivityResult(1, Result.Ok, result);
            editor.ActionBar.CustomView.FindViewById(Resource.Id.doneButton).PerformClick();
            // The job is saved in the background, so the test polls until the new coordinate is
            // stored.
            Assert.True(AppHost.WaitFor(() => Stored(job.JobId).Coordinate == LocationCoordinate2D.Create(47.61, -122.34)));
            Assert.Equal(25d, Stored(job.JobId).LocationAccuracy);
            Assert.False(Stored(job.JobId).LocationShouldAutoUpdate);
        }

        [Fact]
        public void AJobWithoutAPlaceGetsOneAtTheCrosshairAndItsPinCanThenBeDragged()
        {
            var job = NewJob("Unplaced");
            var editor = AppHost.Launch<EditJobActivity>(EditJobActivity.CreateIntent(AppHost.Application, job.JobId));
            editor.FindViewById<Button>(Resource.Id.editJobLocationButton).PerformClick();
            var screen = AppHost.Launch<EditJobLocationActivity>(editor.StartedIntents.Last(i => i.Component.Type == typeof(EditJobLocationActivity)));
            var map = new GoogleMap();
            screen.OnMapReady(map);

            // The user pans the map under the crosshair, sets the place there, then drags the pin.
            map.MoveCamera(CameraUpdateFactory.NewLatLng(new LatLng(51.50, -0.12)));
            // The menu item places the job where the camera was moved, at the crosshair, and the
            // single marker then appears for dragging.
            screen.OnOptionsItemSelected(new MenuItem(Resource.Id.menu_update_crosshair));
            var marker = map.Markers.Single();
            map.RaiseMarkerDragStart(marker);
            marker.Position = new LatLng(51.51, -0.13);
            map.RaiseMarkerDragEnd(marker);

            Assert.Equal(new[] { 51.51, -0.13 }, screen.ResultData.GetDoubleArrayExtra(EditJobLocationActivity.CoordinateExtra));
            Assert.Equal(51.51, map.Circles.Single().Center.Latitude);
        }

        [Fact]
        public void TheHomeMenuOpensTheSettingsWhereArriveLeaveAndPowerAreChosen()
        {
            // Tracking starts off, so clicking the container below turns it on.
            LocationSettings.IsLocationTrackingEnabled = false;
            var job = NewJob("Power", 40.71, -74.00);
            var home = AppHost.Launch<HomeActivity>();
            Assert.True(home.OnOptionsItemSelected(new MenuItem(Resource.Id.LocationAwareness)));
            var screen = AppHost.Launch<LocationAwarenessActivity>(home.StartedIntents.Last(i => i.Component.Type == typeof(LocationAwarenessActivity)));

            screen.FindViewById<LinearLayout>(Resource.Id.androidLocationAwarenessLocationEnabledContainer).PerformClick();
            screen.FindViewById<RadioGroup>(Resource.Id.androidLocationAwarenessArriveActionRadioGroup).Check(Resource.Id.androidArriveActionNotifyAndClockIn);
            screen.FindViewById<RadioGroup>(Resource.Id.androidLocationAwarenessLeaveActionRadioGroup).Check(Resource.Id.androidLeaveActionDoNothing);
            screen.FindViewById<RadioGroup>(Resource.Id.androidLocationAwarenessPowerUsageRadioGroup).Check(Resource.Id.androidLocationAwarenessPowerRadioMostAccurate);

            Assert.True(LocationSettings.IsLocationTrackingEnabled);
            Assert.Equal(LocationArriveAction.NotifyAndClockIn, LocationSettings.ArriveAction);
            Assert.Equal(LocationLeaveAction.DoNothing, LocationSettings.LeaveAction);
            Assert.Equal(LocationAwarenessPowerUsage.MostAccurate, LocationSettings.PowerUsage);
            // The change sets the tracker up again: the job gets its fence and location updates
            // are asked for at the chosen accuracy.
            Assert.True(AppHost.WaitFor(() => Fenced(job)));
            // MostAccurate asks for PriorityHighAccuracy. Switching to LeastPower below must
            // change the stored request to PriorityBalancedPowerAccuracy.
            Assert.True(AppHost.WaitFor(() => LocationServices.LocationUpdatesRequest?.Priority == LocationRequest.PriorityHighAccuracy));

            screen.FindViewById<RadioGroup>(Resource.Id.androidLocationAwarenessPowerUsageRadioGroup).Check(Resource.Id.androidLocationAwarenessPowerRadioLeastPower);
            Assert.True(AppHost.WaitFor(() => LocationServices.LocationUpdatesRequest?.Priority == LocationRequest.PriorityBalancedPowerAccuracy));
        }

        [Fact]
        public void WithoutLocationAccessTrackingStaysOffAndTheReasonIsExplained()
        {
            // With no granted permissions, ticking the box is refused: it unticks again and the
            // permission dialog is shown.
            lock (Application.GrantedPermissions)
                Application.GrantedPermissions.Clear();
            LocationSettings.IsLocationTrackingEnabled = false;
            var screen = AppHost.Launch<LocationAwarenessActivity>();

            screen.FindViewById<CheckBox>(Resource.Id.androidLocationAwarenessLocationEnabled).Checked = true;

            Assert.False(screen.FindViewById<CheckBox>(Resource.Id.androidLocationAwarenessLocationEnabled).Checked);
            Assert.False(LocationSettings.IsLocationTrackingEnabled);
            Assert.NotNull(screen.FragmentManager.FindFragmentByTag("RequestLocationPermissionsDialog"));
        }

        [Fact]
        public void APowerSettingStoredAsBatterySaverShowsAsLeastPower()
        {
            // Older versions stored the retired battery saver choice as 1.
            AppServices2.UserSettingsProvider.WriteSettingWithName("androidLocationSettingsPowerUse", "1");

            var screen = AppHost.Launch<LocationAwarenessActivity>();

            Assert.Equal(Resource.Id.androidLocationAwarenessPowerRadioLeastPower,
                screen.FindViewById<RadioGroup>(Resource.Id.androidLocationAwarenessPowerUsageRadioGroup).CheckedRadioButtonId);
        }

        [Fact]
        public void DwellingAtAJobClocksItInAndLeavingClocksItOut()
        {
            Track(LocationArriveAction.NotifyAndClockIn, LocationLeaveAction.NotifyAndClockOut);
            var job = NewJob("Fenced", 51.50, -0.12, 150);
            WaitForFence(job);
            var fence = (GeofenceBuilder.BuiltGeofence)LocationServices.Geofences[GeofenceId(job)];
            Assert.Equal(150f, fence.Radius);
            // Dwell and exit are 4 and 2, so the fence asks for 6; entry is not among its
            // transitions.
            Assert.Equal(Geofence.GeofenceTransitionDwell | Geofence.GeofenceTransitionExit, fence.TransitionTypes);

            FireGeofence(Geofence.GeofenceTransitionDwell, job, Fix(51.5001, -0.1201, 20));

            Assert.True(AppHost.WaitFor(() => Stored(job.JobId).ClockState == JobClockState.ClockedIn));
            Assert.True(Stored(job.JobId).ClockedInDueToLocation);
            // The notification id is 300000000 plus the job id after a location clock-in;
            // 400000000 plus the id marks the clock-out notice below.
            Assert.NotNull(Notifications.GetActiveNotification(300000000 + job.JobId));
            // The user leaves once the app's jobs list, which the leave action reads, shows the clock-in.
            Assert.True(AppHost.WaitFor(() => HoursTrackerUiModel.JobsAnyOrder.Result.Single(j => j.Job.JobId == job.JobId).IsClockedIn));

            FireGeofence(Geofence.GeofenceTransitionExit, job, Fix(51.51, -0.13, 20));

            Assert.True(AppHost.WaitFor(() => Stored(job.JobId).ClockState == JobClockState.ClockedOut));
            Assert.Single(StoredEntries(job));
            Assert.NotNull(Notifications.GetActiveNotification(400000000 + job.JobId));
        }

        [Fact]
        public void WithTrackingOffAGeofenceTransitionChangesNothing()
        {
            Track(LocationArriveAction.NotifyAndClockIn, LocationLeaveAction.NotifyAndClockOut);
            var job = NewJob("Off", 48.85, 2.35, 150);
            WaitForFence(job);
            // Tracking is turned off only after the fence is registered, so the transition still
            // reaches the receiver.
            LocationSettings.IsLocationTrackingEnabled = false;

            FireGeofence(Geofence.GeofenceTransitionDwell, job, Fix(48.85, 2.35, 20));

            // Nothing is expected to change, so there is no condition to poll for; the sleep gives
            // any background work time to run.
            Thread.Sleep(500);
            Assert.Equal(JobClockState.ClockedOut, Stored(job.JobId).ClockState);
            Assert.Null(Notifications.GetActiveNotification(300000000 + job.JobId));
        }

        [Fact]
        public void ArrivingWithNotifyPostsAReminderWhoseButtonClocksTheJobIn()
        {
            Track(LocationArriveAction.Notify, LocationLeaveAction.Notify);
            var job = NewJob("Reminded", 52.52, 13.40, 150);
            WaitForFence(job);

            FireGeofence(Geofence.GeofenceTransitionDwell, job, Fix(52.52, 13.40, 20));

            // The arrive reminder uses the id 100000000 plus the job id, and with Notify alone the
            // job stays clocked out.
            var notificationId = 100000000 + job.JobId;
            Assert.True(AppHost.WaitFor(() => Notifications.GetActiveNotification(notificationId) != null));
            Assert.Equal(JobClockState.ClockedOut, Stored(job.JobId).ClockState);
            var button = Notifications.GetActiveNotification(notificationId).Actions.First();

            // The button's intent goes straight to its receiver, just as if the user had tapped
            // it.
            Broadcast(button.ActionIntent.Intent);

            Assert.Equal(JobClockState.ClockedIn, Stored(job.JobId).ClockState);
            Assert.True(Stored(job.JobId).ClockedInDueToLocation);
        }

        [Fact]
        public void ALocationUpdateKeepsTheBetterReadingAndAJobLearnsItsPlaceOnClockIn()
        {
            Track(LocationArriveAction.Notify, LocationLeaveAction.DoNothing);
            LocationSettings.ShouldAutomaticallyLearnJobLocations = true;
            var fenced = NewJob("Updates", 35.68, 139.69);
            WaitForFence(fenced);
            // Location updates are requested in the background after set-up, so the test waits for
            // their intent.
            Assert.True(AppHost.WaitFor(() => LocationServices.LocationUpdatesIntent != null));
            var updates = LocationServices.LocationUpdatesIntent;

            // A reading accurate to 5 m becomes the receiver's current location.
            Fire(updates, i => new LocationResult(Fix(35.70, 139.70, 5)).PutInto(i));
            var here = LocationCoordinate2D.Create(35.70, 139.70);
            Assert.True(AppHost.WaitFor(() => LocationTrackerReceiver.CurrentLocation?.Coordinate == here));

            // A rougher reading within the hour is ignored, however far it says the device moved.
            Fire(updates, i => new LocationResult(Fix(35.75, 139.75, 80)).PutInto(i));
            Thread.Sleep(300);
            Assert.Equal(here, LocationTrackerReceiver.CurrentLocation.Coordinate);

            var learner = NewJob("Learner");
            var screen = AppHost.Launch<JobItemActivity>(JobItemActivity.CreateIntent(AppHost.Application, learner.JobId));
            // The learner job has no place, so clocking it in with the stop-clock button makes it
            // take the current location and its 5 m accuracy.
            screen.FragmentManager.FindFragmentById(Resource.Id.jobControlsFragment).View.FindViewById(Resource.Id.editclockin_stop_clock).PerformClick();

            Assert.True(AppHost.WaitFor(() => Stored(learner.JobId).Coordinate == here));
            Assert.Equal(5d, Stored(learner.JobId).LocationAccuracy);
            // This setting is not reset by Dispose, so the test turns it off itself.
            LocationSettings.ShouldAutomaticallyLearnJobLocations = false;
        }

        [Fact]
        public void TheClockButtonsTakeAJobThroughABreakToClockOut()
        {
            var job = NewJob("Buttons");
            // The job starts two hours ago and takes a break from minute 30 to 45. It clocks out
            // at minute 90, and the entry's start-to-end span stays 90 minutes because the break
            // is not taken off that span.
            var start = DateTime.UtcNow.AddHours(-2);

            Broadcast(ClockInOutReceiver.CreateClockInIntent(job.JobId, "widget", start));
            Assert.Equal(JobClockState.ClockedIn, Stored(job.JobId).ClockState);
            Assert.False(Stored(job.JobId).ClockedInDueToLocation);

            // Resume does nothing unless the job is on a break or paused.
            Broadcast(ClockInOutReceiver.CreateResumeIntent(job.JobId, "notification", start.AddMinutes(10)));
            Assert.Equal(JobClockState.ClockedIn, Stored(job.JobId).ClockState);

            Broadcast(ClockInOutReceiver.CreateBreakIntent(job.JobId, "notification", start.AddMinutes(30)));
            Assert.Equal(JobClockState.OnBreak, Stored(job.JobId).ClockState);
            Broadcast(ClockInOutReceiver.CreateResumeIntent(job.JobId, "notification", start.AddMinutes(45)));
            Assert.Equal(JobClockState.ClockedIn, Stored(job.JobId).ClockState);
            Broadcast(ClockInOutReceiver.CreateClockOutIntent(job.JobId, "widget", start.AddMinutes(90)));

            Assert.Equal(JobClockState.ClockedOut, Stored(job.JobId).ClockState);
            var entry = StoredEntries(job).Single();
            Assert.Equal(TimeSpan.FromMinutes(90), entry.DateTimeEnded.ToUniversalTime() - entry.DateTimeStarted.ToUniversalTime());
        }

        [Fact]
        public void AButtonForAJobThatNoLongerExistsDismissesItsNotification()
        {
            // No job has id 987654, so the location clock-in can only dismiss the reminder posted
            // under 100000000 plus that id.
            const int notificationId = 100000000 + 987654;
            Notifications.Notify(notificationId, new Notification());

            Broadcast(ClockInOutReceiver.CreateLocationClockInIntent(987654, DateTime.UtcNow, notificationId));

            Assert.Null(Notifications.GetActiveNotification(notificationId));
        }
    }
}
