/*
 * Saves, deletes, lists and applies three kinds of filters (job, entry and pay-period), each
 * passed to the matching IDataManager calls. Saving goes through one generic helper that chooses
 * insert or update by FilterId. Applying loads the filter by id and calls its Apply on the given
 * collection. The generic overloads convert an ICollection with AsCovariantCollection and forward
 * to the covariant ones.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Data;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class FilterFacade : IFilterFacade
    {
        private readonly IDataManager _dataManager;

        public FilterFacade(IDataManager dataManager)
        {
            // A missing data manager fails here at construction rather than on the first filter
            // call.
            if (dataManager == null)
            {
                throw new ArgumentNullException("dataManager");
            }
            _dataManager = dataManager;
        }

        /// <summary>
        /// FilterId 0 marks a filter not yet stored, so it is inserted; any other id is updated.
        /// The caller supplies the insert and update delegates, so all three filter kinds share
        /// this rule.
        /// </summary>
        private void SaveFilter<T>(T filter, Action<T> saveAction, Action<T> updateAction) where T : IFilter
        {
            if (filter.FilterId == 0) {
                saveAction(filter);
            }
            else {
                updateAction(filter);
            }
        }

        public void SaveJobFilter(Filter filter)
        {
            SaveFilter(filter, _dataManager.InsertJobFilter, _dataManager.UpdateJobFilter);
        }

        public void DeleteJobFilter(int filterId)
        {
            _dataManager.DeleteJobFilter(filterId);
        }

        public IEnumerable<Filter> GetJobFilters()
        {
            return _dataManager.GetAllJobFilters();
        }

        public void SaveEntryFilter(JobItemFilter filter)
        {
            // Entry and pay-period filters share the JobItemFilter type but go to separate insert
            // and update calls.
            SaveFilter(filter, _dataManager.InsertEntryFilter, _dataManager.UpdateEntryFilter);
        }

        public void DeleteEntryFilter(int filterId)
        {
            _dataManager.DeleteEntryFilter(filterId);
        }

        public IEnumerable<JobItemFilter> GetEntryFilters()
        {
            return _dataManager.GetAllEntryFilters();
        }

        public void SavePayPeriodFilter(JobItemFilter filter)
        {
            SaveFilter(filter, _dataManager.InsertPayPeriodFilter, _dataManager.UpdatePayPeriodFilter);
        }

        public void DeletePayPeriodFilter(int filterId)
        {
            _dataManager.DeletePayPeriodFilter(filterId);
        }

        public IEnumerable<JobItemFilter> GetPayPeriodFilters()
        {
            return _dataManager.GetAllPayPeriodFilters();
        }

        public void ApplyJobFilter<T>(ICollection<IFilterableItem> items, int filterId)
            where T : class, IFilterableItem
        {
            // The conversion lets this ICollection overload reuse the covariant overload below.
            ApplyJobFilter(items.AsCovariantCollection(), filterId);
        }

        public void ApplyEntryFilter<T>(ICollection<IFilterableJobItem> items, int filterId)
            where T : class, IFilterableItem
        {
            ApplyEntryFilter(items.AsCovariantCollection(), filterId);
        }

        public void ApplyPayPeriodFilter<T>(ICollection<IFilterableJobItem> items, int filterId)
            where T : class, IFilterableItem
        {
            ApplyPayPeriodFilter(items.AsCovariantCollection(), filterId);
        }

        public void ApplyJobFilter(ICovariantCollection<IFilterableItem> items, int filterId)
        {
            var filter = _dataManager.GetJobFilter(filterId);
            // If the data manager returns null for the id, the items are left untouched instead of
            // throwing.
            if (filter != null) {
                filter.Apply(items);
            }
        }

        public void ApplyEntryFilter(ICovariantCollection<IFilterableJobItem> items, int filterId)
        {
            var filter = _dataManager.GetEntryFilter(filterId);

            if (filter != null) {
                filter.Apply(items);
            }
        }

        public void ApplyPayPeriodFilter(ICovariantCollection<IFilterableJobItem> items, int filterId)
        {
            var filter = _dataManager.GetPayPeriodFilter(filterId);

            if (filter != null) {
                filter.Apply(items);
            }
        }
    }
}
