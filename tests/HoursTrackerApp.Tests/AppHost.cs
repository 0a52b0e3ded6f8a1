using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

using Android.Runtime;
using Xunit;
using HoursTrackerApp.GAndroid;
using Mono.Data.Sqlite;
using Payload;
using AppContext = HoursTrackerApp.GAndroid.AppContext;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HoursTracker.Tests
{
    /// <summary>
    /// Plays the device for the app's tests, once per test run: a files folder in temp, the
    /// application created and its OnCreate run. The database file is made anew from the seed
    /// schema where the app keeps it (the user's documents folder); since the app's connection string is a hidden string, the
    /// host hands AppContext an unopened connection to that file under the formatted name, and
    /// the app opens, upgrades and uses it as it does on a device.
    /// </summary>
    internal static class AppHost
    {
        static readonly Lazy<Application> Started = new Lazy<Application>(Start);

        public static Application Application => Started.Value;

        static Application Start()
        {
            var home = Path.Combine(Path.GetTempPath(), "hours-app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Context.FilesDirectory = Path.Combine(home, "files");
            Context.RegisterSystemService(Context.NotificationService, new NotificationManager());
            Context.RegisterSystemService(Context.AlarmService, new AlarmManager());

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
            var application = new HTApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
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
            var activity = new T { Intent = intent ?? new Intent(app, typeof(T)) };
            activity.PerformCreate(null);
            if (!activity.IsFinishing)
            {
                activity.PerformStart();
                activity.PerformResume();
            }
            return activity;
        }
    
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
    }
}
