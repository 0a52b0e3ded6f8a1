/*
 * Decides whether taggable items pass a filter built from four string sets, and either strips
 * failing items from a collection or yields passing ones lazily. An item passes when its user tags
 * overlap IncludedTagNames and miss ExcludedTagNames, and its system tags likewise overlap
 * IncludedJobNames and miss ExcludedJobNames; an empty set imposes no constraint. The removing and
 * yielding paths share FilterMatch, so they agree on which items pass.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace TimeTracking
{
    public sealed class TagFilter : IFilterTarget<ITaggable>, IFilterDefinition
    {
        public int FilterId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The sets are configured by adding names to the returned references; Overlaps compares
        /// with the default, case-sensitive string comparer.
        /// </summary>
        private readonly HashSet<string> _includedTagNames = new HashSet<string>();

        public HashSet<string> IncludedTagNames
        {
            get { return _includedTagNames; }
        }

        private readonly HashSet<string> _excludedTagNames = new HashSet<string>();
        public HashSet<string> ExcludedTagNames
        {
            get { return _excludedTagNames; }
        }

        private readonly HashSet<string> _includedJobNames = new HashSet<string>();
        public HashSet<string> IncludedJobNames
        {
            get { return _includedJobNames; }
        }

        private readonly HashSet<string> _excludedJobNames = new HashSet<string>();
        public HashSet<string> ExcludedJobNames
        {
            get { return _excludedJobNames; }
        }

        internal void RemoveMatching<T>(ICovariantCollection<T> items, Func<T, HashSet<string>> tagsSelector) 
            where T : class, ITaggable
        {
            // Counts are checked once per call so each item check can skip empty sets.
            var addingTags = (IncludedTagNames.Count > 0);
            var removingTags = (ExcludedTagNames.Count > 0);
            var addingSystemTags = (IncludedJobNames.Count > 0);
            var removingSystemTags = (ExcludedJobNames.Count > 0);

            // Failing items are gathered first and removed afterwards, because removing while
            // enumerating the same collection would invalidate the enumerator; despite the method
            // name, it is the failing items that are removed.
            var removeList = new List<ITaggable>(items.Count);
            foreach (var item in items)
            {
                if (FilterMatch(tagsSelector, item, addingTags, removingTags, addingSystemTags, removingSystemTags)) continue;
                removeList.Add(item);
            }

            foreach (var item in removeList)
            {
                var itemRemoved = items.Remove(item);
            }

        }

        internal IEnumerable<T> WhereMatching<T>(IEnumerable<T> items, Func<T, HashSet<string>> tagsSelector)
            where T : class, ITaggable
        {
            // As an iterator, this body, flags included, runs only when enumeration starts, so
            // changes to the sets made before then still apply.
            var addingTags = (IncludedTagNames.Count > 0);
            var removingTags = (ExcludedTagNames.Count > 0);
            var addingSystemTags = (IncludedJobNames.Count > 0);
            var removingSystemTags = (ExcludedJobNames.Count > 0);

            foreach (var item in items)
            {
                if (!FilterMatch(tagsSelector, item, addingTags, removingTags, addingSystemTags, removingSystemTags)) continue;
                yield return item;
            }
        }

        private bool FilterMatch<T>(Func<T, HashSet<string>> tagsSelector, T item, bool addingTags, bool removingTags, bool addingSystemTags, bool removingSystemTags) where T : class, ITaggable
        {
            var tags = tagsSelector(item);
            // Example: with IncludedTagNames {a} and ExcludedTagNames {b}, tags {a, c} pass this
            // block, {a, b} and {c} fail, and null tags fail because an inclusion set is
            // non-empty.
            if (tags != null)
            {
                if (addingTags)
                {
                    if (!IncludedTagNames.Overlaps(tags)) return false;
                }
                if (removingTags)
                {
                    if (ExcludedTagNames.Overlaps(tags)) return false;
                }
            }
            else
            {
                if (addingTags) return false;
            }

            // System tags always come from the item itself, while user tags come from the
            // selector.
            var systemTags = item.SystemTagNames;
            if (systemTags != null)
            {
                if (addingSystemTags)
                {
                    if (!IncludedJobNames.Overlaps(systemTags)) return false;
                }
                if (removingSystemTags)
                {
                    if (ExcludedJobNames.Overlaps(systemTags)) return false;
                }
            }
            else
            {
                if (addingSystemTags) return false;
            }
            return true;
        }

        public void RemoveMatching<T>(ICollection<T> items) where T : class, ITaggable
        {
            var innerCollection = CollectionAdapter.ToCovariantCollection(items);
            RemoveMatching(innerCollection, t => t.TagNames);
        }

        public IEnumerable<T> WhereMatching<T>(IEnumerable<T> items) where T : class, ITaggable
        {
            return WhereMatching(items, t => t.TagNames);
        }

        public void Apply(ICovariantCollection<ITaggable> items)
        {
            RemoveMatching(items, g => g.TagNames);
        }
    }
}
