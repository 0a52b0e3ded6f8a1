using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Jobs
{
    /// <summary>
    /// The home screen's list of jobs, in the order the user chose. The list reloads whenever job
    /// or time data changes, and a tapped job opens its JobItemActivity.
    /// </summary>
    public class JobsListFragment : HoursTrackerListFragment
    {
        private const string JobsListOrderSelectionKey = "androidJobsListOrderSelection";
        private const string LogTag = nameof(JobsListFragment);

        private JobListAdapter _adapter;

        /// <summary>
        /// The order the jobs list uses; A to Z until the user picks another.
        /// </summary>
        public static UiModelJobSortOrder GetJobsListOrderSelection()
        {
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            return (UiModelJobSortOrder)preferences.GetInt(JobsListOrderSelectionKey, (int)UiModelJobSortOrder.AtoZ);
        }

        public static void SetJobsListOrderSelection(UiModelJobSortOrder order)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();
            editor.PutInt(JobsListOrderSelectionKey, (int)order);
            editor.Apply();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            inflater.Inflate(Resource.Menu.JobsListFragmentMenu, menu);
        }

        /// <summary>
        /// New job opens the job editor with no job id, which it takes as a new job.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.New_job)
            {
                StartActivity(new Intent(Activity, typeof(EditJob.EditJobActivity)));
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            _adapter = new JobListAdapter(Activity);
            ListAdapter = _adapter;
        }

        public override void OnResume()
        {
            base.OnResume();

            NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted(this, (sender, e) => LoadJobs());
            LoadJobs();
        }

        public override void OnPause()
        {
            base.OnPause();

            NotificationCenter<AppScope>.DefaultCenter.Unsubscribe(this);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            _adapter?.Dispose();
            _adapter = null;
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            base.OnListItemClick(l, v, position, id);

            StartActivity(JobItemActivity.CreateIntent(Activity, _adapter[position].Job.JobId));
        }

        /// <summary>
        /// The jobs load in the background; the rows change on the UI thread. A failed load is
        /// logged and leaves the list as it was.
        /// </summary>
        private void LoadJobs()
        {
            HoursTrackerUiModel.GetJobs(GetJobsListOrderSelection()).ContinueWith(task =>
            {
                if (task.IsFaulted)
                {
                    AndroidLog.Error(LogTag, "Unable to load jobs: {0}", task.Exception.GetBaseException());
                    return;
                }

                Activity?.RunOnUiThread(() => _adapter?.SetItems(task.Result, true));
            });
        }
    }
}
