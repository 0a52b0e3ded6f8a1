/*
 * Sets up the process-wide Android application object. On construction it keeps a static reference
 * to itself. OnCreate then initializes subscription purchases, registers the notification channels
 * on API 26 and later, and starts a status fetch for the installed package. Static helpers let
 * activities request and check the fine and coarse location permissions, and low-memory events are
 * passed on to the UI model. The attribute supplies the manifest entries, including the backup
 * agent.
 */
using System;

using Android;
using Android.App;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;

using prinotix.HoursTracker.Csharp.Portable.Data;
using HoursTrackerApp.GAndroid.Locations;

namespace HoursTrackerApp.GAndroid
{
    [Application(
        RestoreAnyVersion = true,
        Debuggable = false,
        Icon = "@mipmap/launchericon",
        Logo = "@drawable/logo",
        BackupAgent = typeof(HoursTrackerBackupAgent))]
    public class HTApplication : Application
    {
        const string FineLocationPermission = Manifest.Permission.AccessFineLocation;
        const string CoarseLocationPermission = Manifest.Permission.AccessCoarseLocation;

        /// <summary>
        /// Set in the constructor, which runs before OnCreate; it stays null until then, so
        /// SharedApplication returns null if read earlier.
        /// </summary>
        static HTApplication theApplication;

        /// <summary>
        /// Xamarin.Android needs this handle constructor to create the managed peer of the Java
        /// application object.
        /// </summary>
        public HTApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            theApplication = this;

            AppContext.Init();
        }

        public static HTApplication SharedApplication
        {
            get
            {
                return theApplication;
            }
        }

        /// <summary>
        /// Asks for both location permissions in one system dialog with request code 0; the answer
        /// arrives in the activity's OnRequestPermissionsResult, not here.
        /// </summary>
        public static void RequestLocationPermissions(Activity activity)
        {
            ActivityCompat.RequestPermissions(activity, new string[]
                {FineLocationPermission, CoarseLocationPermission}, 0);
        }

        /// <summary>
        /// True only when both fine and coarse location are granted; either one missing gives
        /// false.
        /// </summary>
        public static bool HasLocationPermissions()
        {
            return ContextCompat.CheckSelfPermission(Android.App.Application.Context, FineLocationPermission) == Permission.Granted &&
                ContextCompat.CheckSelfPermission(Android.App.Application.Context, CoarseLocationPermission) == Permission.Granted;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            InAppBilling.SubscriptionPurchasesManager.Instance.Init(this);

            // NotificationChannel exists only from API 26, so older devices skip the whole channel
            // setup.
            if ((int)Build.VERSION.SdkInt >= 26)
                NotificationManagerUtil.RunWithNotificationManager(Android.App.Application.Context, (notificationManager) =>
                {
                    if (notificationManager == null)
                        return;

                    // The highlights channel is low importance, with sound, lights and vibration
                    // turned off.
                    var channel = new NotificationChannel("HT_CHANNEL_HOURSTRACKERWIDGET_ID", "Hours Tracker highlights", NotificationImportance.Low);
                    channel.SetSound(null, null);
                    channel.EnableLights(false);
                    channel.EnableVibration(false);

                    // Creating a channel whose ID already exists keeps the user's settings for it,
                    // so repeating this on every launch does not reset them.
                    notificationManager.CreateNotificationChannel(channel);

                    notificationManager.CreateNotificationChannel(new NotificationChannel("HT_CHANNEL_ARRIVALALARM_ID",
                        Resources.GetString(Resource.String.LocationArrivalAlarmNotificationChannel),
                        NotificationImportance.Default));

                    notificationManager.CreateNotificationChannel(new NotificationChannel("HT_CHANNEL_DEPARTUREALARM_ID",
                        Resources.GetString(Resource.String.LocationDepartureAlarmNotificationChannel),
                        NotificationImportance.Default));

                    notificationManager.CreateNotificationChannel(new NotificationChannel(NotificationChannels.ReportChannel,
                        Resources.GetString(Resource.String.ReportGeneratorNotificationChannel),
                        NotificationImportance.Default));

                    notificationManager.CreateNotificationChannel(new NotificationChannel(NotificationChannels.CalendarChannel,
                        Resources.GetString(Resource.String.CalendarSyncNotificationChannel),
                        NotificationImportance.Default));

                    notificationManager.CreateNotificationChannel(new NotificationChannel(NotificationChannels.OtherChannel,
                        Resources.GetString(Resource.String.OtherNotificationChannel),
                        NotificationImportance.Default));

                    notificationManager.CreateNotificationChannel(new NotificationChannel(NotificationChannels.testChannel,
                        Resources.GetString(Resource.String.test_notification_channel),
                        NotificationImportance.Default));
                });

            // The fetch is started but not awaited, so OnCreate returns without waiting on it; the
            // task is handed to EatErrors. Flags 0 asks for the package info with no extra
            // details.
            new HTApiClient().FetchStatus(Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, (PackageInfoFlags)0)).EatErrors();
        }

        /// <summary>
        /// The screens' cached lists are dropped when the system runs low on memory.
        /// </summary>
        public override void OnLowMemory()
        {
            base.OnLowMemory();
            Model.HoursTrackerUiModel.LowMemory();
        }
    }
}
