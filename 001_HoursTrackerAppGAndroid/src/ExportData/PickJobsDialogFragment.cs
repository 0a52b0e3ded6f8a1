/*
 * Shows the controller's jobs as checkable rows under a synthetic all-jobs row, and reports the
 * choice to the hosting activity when the dialog closes. OnCreateDialog builds the row states in
 * Initialize and binds them to the adapter. Clicks toggle the shared PickJobState objects and
 * _allJobsSelected. OnSaveInstanceState stores both so Initialize can rebuild them, and OnDismiss
 * turns them into the list for SetSelectedJobs.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Payload;

namespace HoursTrackerApp.GAndroid.ExportData
{
    public class PickJobsDialogFragment : DialogFragment
    {
        /// <summary>
        /// Sentinel job for the all-jobs row, matched by reference rather than by JobId.
        /// </summary>
        private Job _allJobsJob;
        private bool _allJobsSelected;
        private IPickJobsDialogFragmentController _controller;
        private List<PickJobState> _jobs;
        private PickJobsListAdapter _listAdapter;
        private ListView _listView;

        public PickJobsDialogFragment()
            : base()
        {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The hosting activity must implement the controller interface, or this cast throws.
            _controller = (IPickJobsDialogFragmentController)Activity;

            var builder = new AlertDialog.Builder(Activity);
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.Dialog_PickJobs, null);

            Initialize(savedInstanceState);

            _listView = view.FindViewById<ListView>(Resource.Id.PickJobsListView);
            _listAdapter = new PickJobsListAdapter(Activity);
            _listAdapter.SetItems(_jobs, false);
            _listView.Adapter = _listAdapter;
            _listView.ItemClick += ListViewOnItemClicked;

            builder
                .SetView(view)
                .SetPositiveButton(StringTable.GetText(3980), (sender, e) => { });

            var dialog = builder.Create();

            return dialog;
        }

        public override void OnDismiss(Android.Content.IDialogInterface dialog)
        {
            var selectedJobs = new List<Job>(_jobs.Where(pj => pj.Selected && pj.Job != _allJobsJob).Select(pj => pj.Job));

            if (!selectedJobs.Any())
                Toast.MakeText(Activity, StringTable.GetText(37516), ToastLength.Short).Show();

            // An explicit all-jobs choice and an empty selection are both reported as an empty
            // sequence; only a partial selection passes the chosen jobs.
            if (_allJobsSelected || !selectedJobs.Any())
                _controller.SetSelectedJobs(Enumerable.Empty<Job>());
            else
                _controller.SetSelectedJobs(selectedJobs);

            base.OnDismiss(dialog);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // If the all-jobs row is selected, its -1 is saved too; Initialize drops it on restore
            // because no controller job has that id.
            outState.PutIntArray(StringTable.GetText(37609), _jobs.Where(j => j.Selected).Select(j => j.Job.JobId).ToArray());
            outState.PutBoolean(StringTable.GetText(37638), _allJobsSelected);
        }

        private void Initialize(Bundle savedInstanceState)
        {
            _controller.GetJobs(out var allJobsJob, out var jobsIncludeTimeTo);

            var jobs = allJobsJob.ToList();

            List<Job> selectedJobs;

            if (savedInstanceState != null)
            {
                var selectedJobIds = savedInstanceState.GetIntArray(StringTable.GetText(37609));

                selectedJobs = new List<Job>(selectedJobIds.Length);

                foreach (var selectedJobId in selectedJobIds)
                {
                    // Ids with no matching job are skipped, and a JobId shared by two jobs would
                    // make SingleOrDefault throw.
                    var selectedJob = jobs.SingleOrDefault(j => j.JobId == selectedJobId);

                    if (selectedJob != null)
                        selectedJobs.Add(selectedJob);
                }

                _allJobsSelected = savedInstanceState.GetBoolean(StringTable.GetText(37638));
            }
            else
            {
                _allJobsSelected = _controller.AllJobsSelected;

                // Without saved state, selection starts from every job if the controller reports
                // all selected, otherwise from jobsIncludeTimeTo.
                selectedJobs = _allJobsSelected ? new List<Job>(jobs) : jobsIncludeTimeTo.ToList();
            }

            _jobs = jobs
                .Select(job => new PickJobState(job, false))
                .ToList();

            MarkJobsAsSelected(selectedJobs);

            // Selected rows sort first because false orders before true, then by name: unselected
            // B, selected C, selected A becomes A, C, B.
            _jobs = _jobs.OrderBy(j => !j.Selected).ThenBy(j => j.Job.JobName).ToList();

            _allJobsJob = new Job { JobId = -1, JobName = StringTable.GetText(37015) };
            // Inserted after sorting so the all-jobs row sits at index 0, which the click handler
            // relies on.
            _jobs.Insert(0, new PickJobState(_allJobsJob, _allJobsSelected));
        }

        private void MarkJobsAsSelected(IEnumerable<Job> selectedJobs)
        {
            var anyFound = false;

            foreach (var selectedJob in selectedJobs)
            {
                var job = _jobs.SingleOrDefault(j => j.Job.JobId == selectedJob.JobId);

                if (job == null)
                    continue;

                job.Selected = true;
                anyFound = true;
            }

            // During Initialize the adapter is still null, so states are only marked and not
            // pushed to it.
            if (_listAdapter != null && anyFound)
                _listAdapter.SetItems(_jobs, true);
        }

        public override void OnResume()
        {
            base.OnResume();

            // Clears the flags that keep the dialog window from taking focus and using the input
            // method.
            Dialog.Window.ClearFlags(WindowManagerFlags.NotFocusable | WindowManagerFlags.AltFocusableIm);
        }

        private void ListViewOnItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            // we have just selected an item which we want
            var selectedItem = _listAdapter[e.Position];

            // and we selected all jobs
            if (selectedItem.Job == _allJobsJob)
            {
                // set everything else to the new state of all jobs
                foreach (var job in _jobs.Where(j => j.Job != _allJobsJob))
                    job.Selected = !selectedItem.Selected;

                // and toggle all jobs
                selectedItem.Selected = !selectedItem.Selected;
                // Other rows were set to this same new state, so ticking all-jobs ticks every job
                // and unticking it clears them all.
                _allJobsSelected = selectedItem.Selected;

                // and display it 
                _listAdapter.NotifyDataSetChanged();
            }
            else
            {
                // all other jobs
                selectedItem.Selected = !selectedItem.Selected;

                // Rebinds only the clicked row's view to show its new check state.
                _listAdapter.GetView(e.Position, e.View, _listView);

                // here we need to deselect all jobs if we have selected not all jobs
                if (!selectedItem.Selected)
                {
                    // Unticking any job clears the all-jobs row and its flag; ticking jobs one by
                    // one never sets them back.
                    _listAdapter[0].Selected = false;
                    _allJobsSelected = false;

                    _listAdapter.NotifyDataSetChanged();
                }
            }
        }
    }
}
