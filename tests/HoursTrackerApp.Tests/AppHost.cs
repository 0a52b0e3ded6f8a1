using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;

using Android.Runtime;
using Xunit;
using Xunit.Sdk;
using HoursTrackerApp.GAndroid;
using Mono.Data.Sqlite;
using Payload;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using AppContext = HoursTrackerApp.GAndroid.AppContext;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: HoursTracker.Tests.CloseActivitiesAfterEachTest]

namespace HoursTracker.Tests
{
    /// <summary>
    /// Plays the device for the app's tests, once per test run, as the start does: the app
    /// installed from its build (its manifest), a files folder in temp, the application created
    /// and its OnCreate run. The database file is made anew from the seed
    /// schema where the app keeps it (the user's documents folder); since the app's connection
    /// string is a hidden string, the host hands AppContext an unopened connection to that file under the formatted name, and
    /// the app opens, upgrades and uses it as it does on a device.
    /// </summary>
    internal static class AppHost
    {
        static readonly Lazy<Application> Started = new Lazy<Application>(Start);

        public static Application Application => Started.Value;

        static Application Start()
        {
            PackageManager.Install(AppDomain.CurrentDomain.BaseDirectory);
            var home = Path.Combine(Path.GetTempPath(), "hours-app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Context.FilesDirectory = Path.Combine(home, "files");
            Context.RegisterSystemService(Context.NotificationService, new NotificationManager());
            Context.RegisterSystemService(Context.AlarmService, new AlarmManager());

            // The app blocks pool threads on the results of other pool work; enough threads from
            // the start keep a run of tests from waiting on the pool to grow.
            System.Threading.ThreadPool.SetMinThreads(64, 64);

            var application = new HTApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
            var databasePath = AppContext.GetDatabaseFilepath();
            Directory.CreateDirectory(Path.GetDirectoryName(databasePath));
            File.Delete(databasePath);
            using (var connection = new SqliteConnection("Data Source=" + databasePath))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Seed.sql"));
                command.ExecuteNonQuery();
            }
            var fields = typeof(AppContext).GetFields(BindingFlags.NonPublic | BindingFlags.Static);
            fields.Single(f => f.Name == "_connection").SetValue(null, new SqliteConnection("Data Source=" + databasePath));
            fields.Single(f => f.Name == "_connectionString").SetValue(null, string.Format(StringTable.GetText(3056), databasePath));
            return application;
        }

        /// <summary>
        /// Creates the activity for the intent and takes it through OnCreate, OnStart and OnResume.
        /// </summary>
        public static T Launch<T>(Intent intent = null) where T : Activity, new()
        {
            // The stand-in runs UI work at once, on the calling thread, with no context of its own.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            var app = Application;
            var activity = Track(new T());
            activity.Intent = intent ?? new Intent(app, typeof(T));
            activity.PerformCreate(null);
            if (!activity.IsFinishing)
            {
                activity.PerformStart();
                activity.PerformResume();
            }
            return activity;
        }
    
        /// <summary>
        /// The user presses a button of the alert dialog that the fragment shows.
        /// </summary>
        public static void Press(Fragment dialog, DialogButtonType button) =>
            ((AlertDialog)((DialogFragment)dialog).Dialog).GetButton((int)button).PerformClick();

        /// <summary>
        /// Waits up to ten seconds for work the app does in the background.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < until)
            {
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }
    
        static readonly List<Activity> Open = new List<Activity>();

        /// <summary>
        /// Remembers an activity a test opened, so that it is closed when the test ends.
        /// </summary>
        public static T Track<T>(T activity) where T : Activity
        {
            lock (Open)
            {
                Open.Add(activity);
            }
            return activity;
        }

        /// <summary>
        /// Takes every activity the test opened through OnPause and OnStop, as Android does when
        /// the user leaves them, so none stays subscribed into the next test. They are not
        /// destroyed: work they started in the background may still reach them.
        /// </summary>
        public static void CloseAll()
        {
            Activity[] open;
            lock (Open)
            {
                open = Open.ToArray();
                Open.Clear();
            }
            foreach (var activity in open.Reverse())
            {
                try
                {
                    if (activity.IsResumed)
                    {
                        activity.PerformPause();
                    }
                    if (activity.IsStarted)
                    {
                        activity.PerformStop();
                    }
                }
                catch (Exception)
                {
                    // A screen that fails to close has already been checked by its own test.
                }
            }
        }

        /// <summary>
        /// Background work (a backup reads the file with the connection closed) may leave the app
        /// no connection, which it cannot reopen through its hidden connection string: an
        /// unopened one to the file is handed again, under the app's own lock, so no open that
        /// is under way can drop it after. The lists that failed to load meanwhile are dropped,
        /// as after a restore.
        /// </summary>
        public static void HandTheDatabaseAgain()
        {
            // As on a device, the application exists before any of the app's code runs: touching
            // AppContext first would start its location set-up with no application context.
            Assert.NotNull(Application);
            var fields = typeof(AppContext).GetFields(BindingFlags.NonPublic | BindingFlags.Static);
            var connection = fields.Single(f => f.Name == "_connection");
            lock (fields.Single(f => f.Name == "InitLocker").GetValue(null))
            {
                if (connection.GetValue(null) != null)
                {
                    return;
                }
                connection.SetValue(null, new SqliteConnection("Data Source=" + AppContext.GetDatabaseFilepath()));
            }
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(null, new DataManagerChangedJobOrTimeDataNotification());
        }
    }

    internal sealed class CloseActivitiesAfterEachTestAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest) => AppHost.CloseAll();

        /// <summary>
        /// Work an earlier test left running (a backup) may have closed the database.
        /// </summary>
        public override void Before(MethodInfo methodUnderTest) => AppHost.HandTheDatabaseAgain();
    }
}
