using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using HoursTrackerApp.GAndroid;

namespace HoursTrackerApp.Start
{
    /// <summary>
    /// Plays Android's part for the app and no more: installs the app from its build (its
    /// manifest), creates the application and runs its OnCreate, launches the launcher activity,
    /// and follows each activity that an activity starts, printing every step. The first step that throws ends the run, with the
    /// exception shown.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            try
            {
                Run();
                return 0;
            }
            catch (StepFailedException)
            {
                return 1;
            }
        }

        private static void Run()
        {
            // The device: the app installed from its build, its private files and the system
            // services the app looks up.
            PackageManager.Install(AppDomain.CurrentDomain.BaseDirectory);
            var package = Context.ApplicationPackageName;
            var dataDirectory = Path.Combine(Path.GetTempPath(), "hourstracker-start", package);
            Directory.CreateDirectory(dataDirectory);
            System.Environment.SetEnvironmentVariable("HOME", dataDirectory);
            Context.FilesDirectory = Path.Combine(dataDirectory, "files");
            Context.RegisterSystemService(Context.NotificationService, new NotificationManager());
            Context.RegisterSystemService(Context.AlarmService, new AlarmManager());
            Print("device: package {0}, API level {1}, data in {2}", package, (int)Build.VERSION.SdkInt, dataDirectory);

            var appAssembly = typeof(HTApplication).Assembly;
            var applicationType = appAssembly.GetTypes().Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            var application = Step("create " + applicationType.Name, () =>
                (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer));
            Step(applicationType.Name + ".OnCreate", application.OnCreate);

            var launcherType = appAssembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var intent = new Intent(application, launcherType).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);

            Activity foreground = null;
            while (intent != null)
            {
                var activity = Launch(intent);
                if (foreground != null)
                {
                    Stop(foreground, destroy: foreground.IsFinishing);
                }

                foreground = activity;
                intent = NextActivityIntent(activity);
                if (intent == null)
                {
                    break;
                }

                if (activity.IsFinishing)
                {
                    Print("{0} finished", activity.GetType().Name);
                }
            }

            Settle(foreground);
            Print("foreground activity: {0}", foreground.GetType().Name);
        }

        /// <summary>
        /// Creates the activity for the intent and takes it through OnCreate, OnStart and
        /// OnResume.
        /// </summary>
        private static Activity Launch(Intent intent)
        {
            var type = intent.Component.Type;
            var activity = Step("create " + type.Name, () => (Activity)Activator.CreateInstance(type));
            activity.Intent = intent;
            Step(type.Name + ".OnCreate", () => activity.PerformCreate(null));
            if (activity.IsFinishing)
            {
                return activity;
            }

            Step(type.Name + ".OnStart", activity.PerformStart);
            Step(type.Name + ".OnResume", activity.PerformResume);
            return activity;
        }

        private static void Stop(Activity activity, bool destroy)
        {
            var name = activity.GetType().Name;
            if (activity.IsResumed)
            {
                Step(name + ".OnPause", activity.PerformPause);
            }

            if (activity.IsStarted)
            {
                Step(name + ".OnStop", activity.PerformStop);
            }

            if (destroy)
            {
                Step(name + ".OnDestroy", activity.PerformDestroy);
            }
        }

        /// <summary>
        /// The last activity the given one started, printing every intent it started on the way.
        /// </summary>
        private static Intent NextActivityIntent(Activity activity)
        {
            Intent next = null;
            foreach (var started in activity.StartedIntents.ToArray())
            {
                var type = started.Component?.Type;
                var kind = type != null && typeof(Activity).IsAssignableFrom(type) ? "activity" : "service or other";
                Print("{0} started {1} {2}", activity.GetType().Name, kind, type?.Name ?? started.ToString());
                if (kind == "activity")
                {
                    next = started;
                }
            }

            activity.StartedIntents.Clear();
            return next;
        }

        /// <summary>
        /// Background work that the foreground activity started gets a moment to finish, as it
        /// would while the screen is shown.
        /// </summary>
        private static void Settle(Activity activity)
        {
            Thread.Sleep(TimeSpan.FromSeconds(2));
            if (activity is HomeActivity home && home.JobsList != null)
            {
                Print("HomeActivity lists {0} job(s)", home.JobsList.ListAdapter?.Count ?? 0);
            }
        }

        private static T Step<T>(string name, Func<T> step)
        {
            T result = default(T);
            Step(name, () => { result = step(); });
            return result;
        }

        private static void Step(string name, Action step)
        {
            Print("{0}", name);
            try
            {
                step();
            }
            catch (Exception e)
            {
                Print("{0} threw:", name);
                Console.WriteLine(e);
                throw new StepFailedException();
            }
        }

        private static void Print(string format, params object[] args)
        {
            Console.WriteLine("==> " + string.Format(format, args));
        }

        private sealed class StepFailedException : Exception
        {
        }
    }
}
