using System.Linq;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Xunit;

namespace HoursTracker.Tests
{
    public class AppStartTests
    {
        [Fact]
        public void SplashOpensHomeWhichListsTheJobs()
        {
            Assert.NotNull(AppHost.Application);
            AppContext.SharedDataManager.InsertIntoDatabase(new Job { JobName = "Listed on home" });

            var splash = AppHost.Launch<SplashActivity>();
            Assert.Equal(typeof(HomeActivity), splash.StartedIntents.Single().Component.Type);

            var home = AppHost.Launch<HomeActivity>(splash.StartedIntents.Single());
            Assert.Equal(36d, AppContext.SharedDataManager.GetDatabaseVersion());
            var jobs = (HoursTrackerApp.GAndroid.Jobs.JobListAdapter)home.JobsList.ListAdapter;
            Assert.True(AppHost.WaitFor(() => Enumerable.Range(0, jobs.Count).Any(i => jobs[i].Job.JobName == "Listed on home")));
        }
    }
}
