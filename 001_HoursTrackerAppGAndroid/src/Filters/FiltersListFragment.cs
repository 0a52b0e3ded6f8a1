/*
 * Lists the filters of the type given by the host activity. The user can tap a filter to edit it,
 * create a new one from the options menu, or long-press to enter multi-choice action mode and
 * delete a confirmed selection. RefreshList loads filters through HoursTrackerUiModel, and
 * RefreshListImpl fills the adapter, attaches it once and re-applies the checked rows. The
 * _dataLoaded flag stops repeat loads; pausing, FilterTypeMessage notifications and deletion clear
 * it. The fragment is subscribed to those notifications from OnCreate/OnResume until OnPause.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Model;

using Payload;

namespace HoursTrackerApp.GAndroid.Filters
{
    public class FiltersListFragment : HoursTrackerListFragment, AbsListView.IMultiChoiceModeListener, ActionMode.ICallback, IActionModeFragment
    {
        /// <summary>
        /// Serialises the check-and-load in RefreshList with the flag reset in HoursTrackerUpdated,
        /// which may run off the UI thread.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// The action-mode selection is held as items but matched by FilterId, because a reload
        /// replaces the adapter's item objects. It is saved and restored as an id array.
        /// </summary>
        private readonly List<FilterUiView> _checkedFilters = new List<FilterUiView>();

        private IFiltersListFragmentController _controller;
        private FiltersListAdapter _adapter;
        private ActionMode _actionMode = null;

        /// <summary>
        /// _dataLoaded is true once the adapter holds current data. _listLoaded makes sure
        /// ListAdapter is assigned only once.
        /// </summary>
        private bool _dataLoaded = false;
        private bool _listLoaded = false;

        public void FinishActionMode ()
        {
            if (_actionMode != null)
            {
                _actionMode.Finish ();
            }
        }

        public bool OnActionItemClicked (ActionMode mode, IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_filter_contextual_select_all:
                    SelectAll (_adapter);
                    break;
                case Resource.Id.menu_filter_contextual_delete:
                    new AlertDialog.Builder (Activity)
                        .SetTitle (Resource.String.confirm_deletion)
                        .SetMessage (Resource.String.confirm_delete_filters)
                        .SetNegativeButton (Resource.String.cancel, (sender, e) => { })
                        .SetPositiveButton (Resource.String.delete, (sender, e) => DeleteFilters (_checkedFilters.ToArray ()))
                        .Create ()
                        .Show ();
                    break;
            }
            return true;
        }

        private void DeleteFilters (params FilterUiView[] toRemove)
        {
            // Deletion runs on a worker thread. The notification subscription is dropped while
            // deleting, so notifications posted meanwhile are not handled. After deleting, it
            // resubscribes and does one refresh on the UI thread.
            Task.Run (() =>
            {
                NotificationCenter<FilterTypeMessage>.DefaultCenter.Unsubscribe (this);
                foreach (var filterUi in toRemove)
                    switch (_controller.FilterType)
                    {
                        case FilterType.Jobs:
                            SharedFilterFacade.SharedInstance.DeleteJobFilter (filterUi.Filter.FilterId);
                            break;
                        case FilterType.Entries:
                            SharedFilterFacade.SharedInstance.DeleteEntryFilter (filterUi.Filter.FilterId);
                            break;
                        case FilterType.PayPeriods:
                            SharedFilterFacade.SharedInstance.DeletePayPeriodFilter (filterUi.Filter.FilterId);
                            break;
                    }
                NotificationCenter<FilterTypeMessage>.DefaultCenter.SubscribeToPosted (this, HoursTrackerUpdated);
                Activity.RunOnUiThread (() =>
                {
                    FinishActionMode ();
                    // Clearing the flag makes the following RefreshList reload instead of
                    // returning early.
                    _dataLoaded = false;
                    RefreshList ();
                });
            });
        }

        public bool OnCreateActionMode (ActionMode mode, IMenu menu)
        {
            mode.MenuInflater.Inflate (Resource.Menu.menu_filter_contextual, menu);
            mode.Title = "Filters";
            _actionMode = mode;
            return true;
        }

        public void OnDestroyActionMode (ActionMode mode)
        {
            _actionMode = null;
            _checkedFilters.Clear ();
        }

        public bool OnPrepareActionMode (ActionMode mode, IMenu menu)
        {
            return true;
        }

        public void OnItemCheckedStateChanged (ActionMode mode, int position, long id, bool itemChecked)
        {
            var filter = _adapter[position];
            if (filter == null)
                return;
            // The lookup is by FilterId. The add and remove guards keep at most one entry per id,
            // which SingleOrDefault needs so that it does not throw.
            var removeFilter = _checkedFilters.SingleOrDefault (x => x.Filter.FilterId == filter.Filter.FilterId);
            if (!itemChecked)
            {
                if (removeFilter != null)
                    _checkedFilters.Remove (removeFilter);
            }
            else
            {
                if (removeFilter == null)
                    _checkedFilters.Add (filter);
            }
            // The subtitle follows the count. For example, three checked rows give "3 filters
            // selected", and zero clears it.
            switch (_checkedFilters.Count)
            {
                case 0:
                    mode.Subtitle = null;
                    break;
                case 1:
                    mode.Subtitle = "One filter selected";
                    break;
                default:
                    mode.Subtitle = $"{_checkedFilters.Count} filters selected";
                    break;
            }
            mode.Invalidate ();
        }

        public override void OnSaveInstanceState (Bundle outState)
        {
            base.OnSaveInstanceState (outState);
            outState.PutInt ("FilterType", (int) _controller.FilterType);
            outState.PutIntArray ("CheckedFilters", _checkedFilters.Select (x => x.Filter.FilterId).ToArray ());
        }

        public override void OnCreate (Bundle savedInstanceState)
        {
            // Unsubscribing first keeps this instance from being registered twice.
            NotificationCenter<FilterTypeMessage>.DefaultCenter.Unsubscribe (this);
            NotificationCenter<FilterTypeMessage>.DefaultCenter.SubscribeToPosted (this, HoursTrackerUpdated);
            base.OnCreate (savedInstanceState);
            // The host activity must implement IFiltersListFragmentController, or this cast
            // throws.
            _controller = (IFiltersListFragmentController) Activity;
            if (savedInstanceState != null)
            {
                var jobIds = savedInstanceState.GetIntArray ("CheckedFilters");
                if (jobIds != null && jobIds.Length > 0)
                {
                    _checkedFilters.Clear ();
                    // Result blocks until the filters load. The Join keeps only loaded filters
                    // whose id is in the saved array, in the loaded list's order.
                    _checkedFilters.AddRange (HoursTrackerUiModel.GetFilters (_controller.FilterType).Result.Join (jobIds, x => x.Filter.FilterId, x => x, (x, j) => x));
                }
            }
            SetHasOptionsMenu (true);
            // The adapter is created only when missing, so an existing one is kept.
            if (_adapter == null)
            {
                _adapter = new FiltersListAdapter (Activity);
            }
        }

        public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu (menu, inflater);
            inflater.Inflate (Resource.Menu.menu_filters_list, menu);
        }

        public override void OnViewCreated (View view, Bundle savedInstanceState)
        {
            base.OnViewCreated (view, savedInstanceState);
            ListView.SetMultiChoiceModeListener (this);
            // In MultipleModal mode a long press checks a row and starts action mode through this
            // fragment's callbacks.
            ListView.ChoiceMode = ChoiceMode.MultipleModal;
        }

        private void HoursTrackerUpdated (object sender, NotificationCenterEventArgs<FilterTypeMessage> e)
        {
            lock (_syncRoot)
            {
                _dataLoaded = false;
            }
            // The list is only refreshed while resumed. Otherwise the cleared flag makes OnResume
            // reload.
            if (IsResumed)
                Activity.RunOnUiThread (RefreshList);
        }

        public override void OnResume ()
        {
            base.OnResume ();
            NotificationCenter<FilterTypeMessage>.DefaultCenter.SubscribeToPosted (this, HoursTrackerUpdated);
            SetEmptyText ("No filters");
            RefreshList ();
        }

        public override void OnPause ()
        {
            base.OnPause ();
            _dataLoaded = false;
            NotificationCenter<FilterTypeMessage>.DefaultCenter.Unsubscribe (this);
        }

        private void RefreshList ()
        {
            lock (_syncRoot)
            {
                if (_adapter == null)
                    return;
                if (_dataLoaded)
                    return;
                var filtersTask = HoursTrackerUiModel.GetFilters (_controller.FilterType);
                // The list is filled synchronously if the load finishes within 200 ms. If not, the
                // list is invalidated now and filled on the UI thread once the task completes.
                if (filtersTask.Wait (200))
                {
                    RefreshListImpl (filtersTask);
                    return;
                }
                _adapter.NotifyDataSetInvalidated ();
                filtersTask.ContinueWith (t => Activity.RunOnUiThread (() => RefreshListImpl (filtersTask)));
            }
        }

        private void RefreshListImpl (Task<IEnumerable<FilterUiView>> filtersTask)
        {
            if (!_dataLoaded)
            {
                _adapter.SetItems (filtersTask.Result, false);
                _adapter.NotifyDataSetChanged ();
                _dataLoaded = true;
            }
            if (!_listLoaded)
            {
                _listLoaded = true;
                ListAdapter = _adapter;
            }
            // Checks are re-applied by FilterId because positions may shift after a reload. In
            // modal mode SetItemChecked also calls OnItemCheckedStateChanged, and its id guard
            // stops duplicates.
            if (_checkedFilters.Any ())
            {
                for (var i = 0; i < _adapter.Count; i++)
                {
                    var filter = _adapter[i];
                    if (filter == null)
                        continue;
                    if (_checkedFilters.Any (x => x.Filter.FilterId == filter.Filter.FilterId))
                    {
                        if (!ListView.IsItemChecked (i))
                            ListView.SetItemChecked (i, true);
                    }
                    else if (ListView.IsItemChecked (i))
                    {
                        ListView.SetItemChecked (i, false);
                    }
                }
            }
        }

        public override void OnListItemClick (ListView l, View v, int position, long id)
        {
            base.OnListItemClick (l, v, position, id);
            var filter = _adapter[position];
            // Opens the editor for this filter's id and type.
            StartActivity (EditFilterActivity.CreateIntent (Activity, filter.Filter.FilterId, filter.FilterType));
        }

        public override bool OnOptionsItemSelected (IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menu_create_filter)
            {
                // Without an id, the editor opens to create a new filter of the controller's
                // current type.
                StartActivity (EditFilterActivity.CreateIntent (Activity, _controller.FilterType));
            }
            return base.OnOptionsItemSelected (item);
        }
    }
}
