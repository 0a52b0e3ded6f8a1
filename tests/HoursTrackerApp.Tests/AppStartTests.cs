/*
 * Drives the Android app's start-up through AppHost: the splash hands over to home, home lists
 * jobs from the shared database at version 36, the what's-new dialog appears only after a stored
 * earlier release, and the More tab leads to the cloud screen. Activities are launched directly,
 * and the intents they start are read back and launched in turn, so each hop is followed by hand.
 */
using System;
using System.Linq;
using Android.App;
using Android.Preferences;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Xunit;
using Resource = HoursTrackerApp.GAndroid.Resource;

namespace HoursTracker.Tests
{
    public class AppStartTests
    {
        [Fact]
        public void SplashOpensHomeWhichListsTheJobs()
        {
            Assert.NotNull(AppHost.Application);
            // The job is inserted before the splash runs, so home's list must show it.
            AppContext.SharedDataManager.InsertIntoDatabase(new Job { JobName = "Listed on home" });

            var splash = AppHost.Launch<SplashActivity>();
            // The splash must start exactly one intent, for home; Single fails on none or several.
            Assert.Equal(typeof(HomeActivity), splash.StartedIntents.Single().Component.Type);

            var home = AppHost.Launch<HomeActivity>(splash.StartedIntents.Single());
            Assert.Equal(36d, AppContext.SharedDataManager.GetDatabaseVersion());
            var jobs = (HoursTrackerApp.GAndroid.Jobs.JobListAdapter)home.JobsList.ListAdapter;
            // The list fills in the background, so WaitFor keeps checking until some row holds the
            // inserted job.
            Assert.True(AppHost.WaitFor(() => Enumerable.Range(0, jobs.Count).Any(i => jobs[i].Job.JobName == "Listed on home")));
        }

        /// <summary>
        /// What's new shows once after an update from another release, and not on a fresh install.
        /// </summary>
        [Fact]
        public void HomeShowsWhatsNewOnceAfterAnUpdate()
        {
            var preferences = PreferenceManager.GetDefaultSharedPreferences(AppHost.Application);
            // With the key removed, the launch looks like a fresh install and no dialog is found;
            // a stored earlier value makes the next launch show it, and after that showing a third
            // launch finds none.
            preferences.Edit().Remove(Payload.StringTable.GetText(7339)).Commit();
            var home = AppHost.Launch<HomeActivity>();
            Assert.Null(home.FragmentManager.FindFragmentByTag(Payload.StringTable.GetText(7475)));

            preferences.Edit().PutString(Payload.StringTable.GetText(7339), "an earlier release").Commit();
            home = AppHost.Launch<HomeActivity>();
            Assert.True(((WhatsNewDialogFragment)home.FragmentManager.FindFragmentByTag(Payload.StringTable.GetText(7475))).Shown);

            home = AppHost.Launch<HomeActivity>();
            Assert.Null(home.FragmentManager.FindFragmentByTag(Payload.StringTable.GetText(7475)));
        }

        [Fact]
        public void HomesMorePageOpensCloudBackup()
        {
            var home = AppHost.Launch<HomeActivity>();
            // Tab index 3 is the More page.
            home.ActionBar.GetTabAt(3).Select();

            var list = ((ListFragment)home.FragmentManager.FindFragmentById(Resource.Id.fragmentContainer)).ListView;
            var rows = Enumerable.Range(0, list.Adapter.Count).Select(i => list.Adapter.GetView(i, null, list)).ToArray();
            // Rows are drawn from the adapter and matched by their Text1 label; FindIndex returns
            // -1 when nothing matches, and the indexing below then throws.
            var cloud = Array.FindIndex(rows, row => row.FindViewById<TextView>(Android.Resource.Id.Text1).Text == "HoursTracker Cloud");
            list.PerformItemClick(rows[cloud], cloud, list.Adapter.GetItemId(cloud));

            var intent = home.StartedIntents.Last();
            Assert.Equal(typeof(HoursTrackerCloudActivity), intent.Component.Type);
            // IsFinishing false means the cloud screen stayed open once launched.
            Assert.False(AppHost.Launch<HoursTrackerCloudActivity>(intent).IsFinishing);
        }
    }
}
