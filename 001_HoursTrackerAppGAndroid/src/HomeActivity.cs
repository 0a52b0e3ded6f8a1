using System;
using Android.App;
using Android.OS;
using Android.Views;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using HoursTrackerApp.GAndroid.Jobs;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// The home screen: the list of jobs, from which a job's own screen opens.
    /// </summary>
    [Activity(Label = "Hours Tracker")]
    public partial class HomeActivity : DataManagerActivity, IDeleteOldEntriesDialogController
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
            WhatsNewDialogFragment.ShowIfFirstTime(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            AppUpgradeCloudPromoCallOut.ShowCloudPromoIfNotSeen(this);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.GlobalMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Delete old entries of all jobs asks for the cutoff date, then deletes what is older.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.DeleteOldEntriesAllJobsItem)
            {
                new Entries.DeleteOldEntriesFragment().Show(FragmentManager, nameof(Entries.DeleteOldEntriesFragment));
                return true;
            }
            if (item.ItemId == Resource.Id.LocationAwareness)
            {
                StartActivity(typeof(Locations.LocationAwarenessActivity));
                return true;
            }
            if (item.ItemId == Resource.Id.ExportData)
            {
                StartActivity(ExportData.ExportDataActivity.CreateIntent(this));
                return true;
            }
            if (item.ItemId == Resource.Id.Preferences)
            {
                StartActivity(typeof(Preferences.PreferencesActivity));
                return true;
            }
            if (item.ItemId == Resource.Id.Set_Filters)
            {
                new SetFiltersDialogFragment().Show(FragmentManager, nameof(SetFiltersDialogFragment));
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public void CancelDeleteOldEntries()
        {
        }

        public void DeleteOldEntries(DateTime selectedDate)
        {
            SharedTimeEntryFacade.SharedInstance.DeleteOldTimeEntries(selectedDate);
        }
    }
}
