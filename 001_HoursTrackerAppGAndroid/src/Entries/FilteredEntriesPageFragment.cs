using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Filters;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Entries
{
    /// <summary>
    /// Base of Home's Entries and Pay Periods pages: the page's active filters, with which it answers
    /// Home's Set Filters dialog, and its rows, loaded again whenever job or time data changes.
    /// </summary>
    public abstract class FilteredEntriesPageFragment<TItem> : HoursTrackerListFragment, ISetFiltersDialogFragmentController
    {
        private int[] _selectedFilterIds = new int[0];
        private Task _lastLoad = Task.CompletedTask;
        private int _loadCount;

        /// <summary>The type of the filters the page's entries pass.</summary>
        protected abstract FilterType FilterType { get; }

        protected abstract IEnumerable<EntryFilter> AvailableFilters();

        /// <summary>What loads the rows for the filters, as the page is set up now.</summary>
        protected abstract Func<IEnumerable<TItem>> ItemsLoader(List<EntryFilter> filters);

        protected abstract void ShowItems(IEnumerable<TItem> items);

        public override void OnResume()
        {
            base.OnResume();

            NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted(this, (sender, e) => Load());
            Load();
        }

        public override void OnPause()
        {
            base.OnPause();

            NotificationCenter<AppScope>.DefaultCenter.Unsubscribe(this);
        }

        public void GetFilters(out IEnumerable<IFilter> availableFilters, out IEnumerable<IFilter> selectedFilters)
        {
            availableFilters = AvailableFilters().ToList();
            selectedFilters = SelectedFilters();
        }

        public void SetSelectedFilterIds(int[] selectedFilterIds)
        {
            _selectedFilterIds = selectedFilterIds;
            Load();
        }

        public void NavigateToManageFilters()
        {
            StartActivity(FiltersListActivity.CreateIntent(Activity, FilterType));
        }

        protected List<EntryFilter> SelectedFilters()
        {
            return AvailableFilters().Where(filter => _selectedFilterIds.Contains(filter.FilterId)).ToList();
        }

        /// <summary>
        /// The rows load in the background, each load after the one before it, as the shared cache
        /// answers one request at a time; the list shows its progress until the last load asked for
        /// has set its rows, on the UI thread. A failed load is logged and leaves the rows as they
        /// were.
        /// </summary>
        protected void Load()
        {
            var load = Interlocked.Increment(ref _loadCount);
            Activity?.RunOnUiThread(() => SetListShown(false));
            var loader = ItemsLoader(SelectedFilters());
            _lastLoad = _lastLoad.ContinueWith(previous => loader()).ContinueWith(task =>
            {
                if (task.IsFaulted)
                {
                    AndroidLog.Error(GetType().Name, "Unable to load the page's rows: {0}", task.Exception.GetBaseException());
                }

                Activity?.RunOnUiThread(() =>
                {
                    if (!task.IsFaulted)
                    {
                        ShowItems(task.Result);
                    }
                    if (load == _loadCount)
                    {
                        SetListShown(true);
                    }
                });
            });
        }
    }
}
