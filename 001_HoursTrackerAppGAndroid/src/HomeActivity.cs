using Android.App;
using Android.OS;
using HoursTrackerApp.GAndroid.Jobs;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// The home screen: the list of jobs, from which a job's own screen opens.
    /// </summary>
    [Activity(Label = "Hours Tracker")]
    public class HomeActivity : DataManagerActivity
    {
        private const string JobsListFragmentTag = "JobsListFragment";

        public JobsListFragment JobsList { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);

            JobsList = FragmentManager.FindFragmentByTag(JobsListFragmentTag) as JobsListFragment;
            if (JobsList == null)
            {
                JobsList = new JobsListFragment();
                FragmentManager.BeginTransaction()
                    .Add(Resource.Id.fragmentContainer, JobsList, JobsListFragmentTag)
                    .Commit();
            }
        }
    }
}
