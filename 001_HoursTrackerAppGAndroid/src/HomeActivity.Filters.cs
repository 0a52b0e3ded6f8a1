using System.Collections.Generic;
using System.Linq;
using HoursTrackerApp.GAndroid.Filters;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// The home screen hosts the Set Filters dialog for the page shown: a page with filters of its
    /// own (entries, pay periods) answers it; otherwise the dialog is the jobs list's, listing the
    /// saved job filters with the active ones marked, and its manage button opens the job filters
    /// list.
    /// </summary>
    public partial class HomeActivity : ISetFiltersDialogFragmentController
    {
        private int[] _selectedJobFilterIds = new int[0];

        private ISetFiltersDialogFragmentController PageFilters =>
            FragmentManager.FindFragmentById(Resource.Id.fragmentContainer) as ISetFiltersDialogFragmentController;

        public void GetFilters(out IEnumerable<IFilter> availableFilters, out IEnumerable<IFilter> selectedFilters)
        {
            if (PageFilters != null)
            {
                PageFilters.GetFilters(out availableFilters, out selectedFilters);
                return;
            }
            var filters = SharedFilterFacade.SharedInstance.GetJobFilters().ToList();
            availableFilters = filters;
            selectedFilters = filters.Where(filter => _selectedJobFilterIds.Contains(filter.FilterId)).ToList();
        }

        public void SetSelectedFilterIds(int[] selectedFilterIds)
        {
            if (PageFilters != null)
            {
                PageFilters.SetSelectedFilterIds(selectedFilterIds);
                return;
            }
            _selectedJobFilterIds = selectedFilterIds;
        }

        public void NavigateToManageFilters()
        {
            if (PageFilters != null)
            {
                PageFilters.NavigateToManageFilters();
                return;
            }
            StartActivity(FiltersListActivity.CreateIntent(this, FilterType.Jobs));
        }
    }
}
