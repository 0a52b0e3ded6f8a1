/*
 * Declares saving, deleting by integer id and listing for three filter kinds: job filters, which
 * are Filter, and entry and pay-period filters, which are JobItemFilter. The Apply methods take a
 * filter id and a collection of filterable items and return void, so any effect reaches the caller
 * only through the collection passed in. Each Apply comes in two forms: one over
 * ICovariantCollection, and one over a plain ICollection with a type parameter.
 */
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public interface IFilterFacade {
        // Filter related
        void SaveJobFilter(Filter filter);
        void DeleteJobFilter(int filterId);
        IEnumerable<Filter> GetJobFilters();

        // JobItemFilter related
        void SaveEntryFilter(JobItemFilter filter);
        void DeleteEntryFilter(int filterId);
        IEnumerable<JobItemFilter> GetEntryFilters();

        void SavePayPeriodFilter(JobItemFilter filter);
        void DeletePayPeriodFilter(int filterId);
        IEnumerable<JobItemFilter> GetPayPeriodFilters();

        // Filter convenience methods
        void ApplyJobFilter(ICovariantCollection<IFilterableItem> items, int filterId);
        void ApplyEntryFilter(ICovariantCollection<IFilterableJobItem> items, int filterId);
        void ApplyPayPeriodFilter(ICovariantCollection<IFilterableJobItem> items, int filterId);

        // Same thing as above, but for non-covariant collections
        void ApplyJobFilter<T>(ICollection<IFilterableItem> items, int filterId) where T : class, IFilterableItem;
        void ApplyEntryFilter<T>(ICollection<IFilterableJobItem> items, int filterId) where T : class, IFilterableItem;
        void ApplyPayPeriodFilter<T>(ICollection<IFilterableJobItem> items, int filterId) where T : class, IFilterableItem;
    }
}
