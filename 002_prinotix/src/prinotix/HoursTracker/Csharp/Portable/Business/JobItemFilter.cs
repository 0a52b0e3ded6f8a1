/*
 * Filters job-related items by tag. The include and exclude tag sets live on a wrapped Filter, and
 * this class only decides which tag names represent each item before handing the work to that
 * Filter. An item's own tags and its job's tags are merged when both are present. The ICollection
 * overload routes through the covariant overload, while the IEnumerable overload returns the
 * filtered sequence instead.
 */
using prinotix.HoursTracker.Csharp.Portable.Common;
using System.Linq;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    /// <summary>
    ///     Instances of this class act on jobs, denoting what subset of jobs should be used/displayed.
    /// </summary>
    public class JobItemFilter : IFilter<IFilterableJobItem>
    {
        /// <summary>
        /// Holds all filter state; every property below reads and writes through it, so the tag
        /// sets returned are the live sets the filter uses.
        /// </summary>
        private readonly Filter _filter = new Filter();

        #region Properties

        /// <inheritdoc />
        public int FilterId
        {
            get { return _filter.FilterId; }
            set { _filter.FilterId = value; }
        }

        /// <inheritdoc />
        public string Name
        {
            get { return _filter.Name; }
            set { _filter.Name = value; }
        }

        /// <inheritdoc />
        public HashSet<string> IncludeTagNames
        {
            get { return _filter.IncludeTagNames; }
        }

        /// <inheritdoc />
        public HashSet<string> ExcludeTagNames
        {
            get { return _filter.ExcludeTagNames; }
        }

        /// <inheritdoc />
        public HashSet<string> IncludeSystemTagNames
        {
            get { return _filter.IncludeSystemTagNames; }
        }

        /// <inheritdoc />
        public HashSet<string> ExcludeSystemTagNames
        {
            get { return _filter.ExcludeSystemTagNames; }
        }

        #endregion

        /// <inheritdoc />
        public void Apply<TCollectionType>(ICollection<TCollectionType> filterableItems)
            where TCollectionType : class, IFilterableJobItem
        {
            // The collection is wrapped with AsCovariantCollection and cast so that a collection
            // of a derived item type can use the single IFilterableJobItem overload.
            Apply((ICovariantCollection<IFilterableJobItem>)filterableItems.AsCovariantCollection());
        }

        /// <inheritdoc />
        public IEnumerable<TCollectionType> Apply<TCollectionType>(IEnumerable<TCollectionType> filterableItems)
            where TCollectionType : class, IFilterableJobItem
        {
            return _filter.Apply(filterableItems,
                item =>
                {
                    // A null set and an empty set are treated alike as having no tags.
                    bool itemHasJobTagNames = item.JobTagNames != null && item.JobTagNames.Count > 0;
                    bool itemHasTagNames = item.TagNames != null && item.TagNames.Count > 0;

                    if (itemHasJobTagNames && itemHasTagNames)
                    {
                        // Builds a new set rather than adding to either of the item's sets, so the
                        // item is left unchanged; tags {a} and job tags {a, b} give {a, b}.
                        return new HashSet<string>(item.TagNames.Concat(item.JobTagNames));
                    }
                    if (itemHasJobTagNames)
                    {
                        return item.JobTagNames;
                    }
                    // Reached when job tags are absent, so the result is the item's own tags,
                    // which may be null or empty.
                    return item.TagNames;
                });
        }

        /// <inheritdoc />
        public void Apply(ICovariantCollection<IFilterableJobItem> filterableItems)
        {
            // Uses the same tag selection as the enumerable overload; the two lambdas need to stay
            // identical for both paths to agree.
            _filter.Apply(filterableItems,
                item =>
                {
                    bool itemHasJobTagNames = item.JobTagNames != null && item.JobTagNames.Count > 0;
                    bool itemHasTagNames = item.TagNames != null && item.TagNames.Count > 0;

                    if (itemHasJobTagNames && itemHasTagNames)
                    {
                        return new HashSet<string>(item.TagNames.Concat(item.JobTagNames));
                    }
                    if (itemHasJobTagNames)
                    {
                        return item.JobTagNames;
                    }
                    return item.TagNames;
                });
        }
    }
}
