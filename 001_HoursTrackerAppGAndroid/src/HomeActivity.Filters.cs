using System.Collections.Generic;
using System.Linq;
using HoursTrackerApp.GAndroid.Filters;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// The home screen hosts the Set Filters dialog for its list, the jobs: the dialog lists the
    /// saved job filters with the active ones marked, and its manage button opens the job filters
    /// list.
    /// </summary>
    public partial class HomeActivity : ISetFiltersDialogFragmentController
    {
        private int[] _selectedJobFilterIds = new int[0];

        public void GetFilters(out IEnumerable<IFilter> availableFilters, out IEnumerable<IFilter> selectedFilters)
        {
            var filters = SharedFilterFacade.SharedInstance.GetJobFilters().ToList();
            availableFilters = filters;
            selectedFilters = filters.Where(filter => _selectedJobFilterIds.Contains(filter.FilterId)).ToList();
        }

        public void SetSelectedFilterIds(int[] selectedFilterIds)
        {
            _selectedJobFilterIds = selectedFilterIds;
        }

        public void NavigateToManageFilters()
        {
            StartActivity(FiltersListActivity.CreateIntent(this, FilterType.Jobs));
        }
    }
}
