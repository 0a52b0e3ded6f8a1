/*
 * Filters items by user tags and system tags, held in four name sets where an empty set switches
 * its criterion off. Two paths share PassesFilter: one removes failing items from a collection in
 * place, the other lazily yields the items that pass. The caller supplies how to read an item's
 * user tags, while system tags always come from the item's SystemTagNames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class Filter : IFilter<IFilterableItem>, IFilter
	{
		/// <summary>
		/// Callers edit these sets through the properties below. Matching uses the default string
		/// comparer, so it is case-sensitive.
		/// </summary>
		private readonly HashSet<string> _excludeTagNames = new HashSet<string>();
		private readonly HashSet<string> _includeTagNames = new HashSet<string>();
		private readonly HashSet<string> _excludeSystemTagNames = new HashSet<string>();
		private readonly HashSet<string> _includeSystemTagNames = new HashSet<string>();

		#region IFilter<IFilterableItem> implementation

		public int FilterId { get; set; }
		public string Name { get; set; }

		public HashSet<string> IncludeTagNames => this._includeTagNames;

		public HashSet<string> ExcludeTagNames => this._excludeTagNames;

		public HashSet<string> IncludeSystemTagNames => this._includeSystemTagNames;

		public HashSet<string> ExcludeSystemTagNames => this._excludeSystemTagNames;

		internal void Apply<T>(ICovariantCollection<T> filterableItems, Func<T, HashSet<string>> tagNamesFunc)
			where T : class, IFilterableItem
		{
			// The flags are computed once per call, so the per-item checks can skip empty sets.
			bool includeTagsFilterActive = this._includeTagNames.Count > 0;
			bool excludeTagsFilterActive = this._excludeTagNames.Count > 0;
			bool includeSystemTagsFilterActive = this._includeSystemTagNames.Count > 0;
			bool excludeSystemTagsFilterActive = this._excludeSystemTagNames.Count > 0;

			// Failing items are gathered first and removed afterwards, so the collection is not
			// changed while it is being enumerated.
			List<IFilterableItem> itemsToRemove = new List<IFilterableItem>(filterableItems.Count);
			foreach (T item in filterableItems)
			{
				if (!PassesFilter(tagNamesFunc, item, includeTagsFilterActive, excludeTagsFilterActive, includeSystemTagsFilterActive, excludeSystemTagsFilterActive))
				{
					itemsToRemove.Add(item);
				}
			}

			foreach (IFilterableItem itemToRemove in itemsToRemove)
			{
				// The cast back to T always holds, because only T items from the loop above were
				// added.
				T itemToRemoveAsT = (T)itemToRemove;
				filterableItems.Remove(itemToRemoveAsT);
			}
		}

		/// <summary>
		/// This is an iterator, so nothing runs until enumeration starts. The flags reflect the
		/// sets at the first MoveNext, and edits made before then take effect.
		/// </summary>
		internal IEnumerable<T> Apply<T>(IEnumerable<T> filterableItems, Func<T, HashSet<string>> tagNamesFunc)
			where T : class, IFilterableItem
		{
			bool includeTagsFilterActive = this._includeTagNames.Count > 0;
			bool excludeTagsFilterActive = this._excludeTagNames.Count > 0;
			bool includeSystemTagsFilterActive = this._includeSystemTagNames.Count > 0;
			bool excludeSystemTagsFilterActive = this._excludeSystemTagNames.Count > 0;

			foreach (T item in filterableItems)
			{
				if (PassesFilter(tagNamesFunc, item, includeTagsFilterActive, excludeTagsFilterActive, includeSystemTagsFilterActive, excludeSystemTagsFilterActive))
				{
					yield return item;
				}
			}
		}

		/// <summary>
		/// An item must share at least one tag with an active include set and none with an active
		/// exclude set, checked for user tags and then for system tags. A null tag set fails only
		/// when its include set is active. E.g. with include {a,b} and exclude {c}: tags {b} pass,
		/// while {a,c} and null both fail.
		/// </summary>
		private bool PassesFilter<T>(Func<T, HashSet<string>> tagNamesFunc, T item, bool includeTagsFilterActive, bool excludeTagsFilterActive, bool includeSystemTagsFilterActive, bool excludeSystemTagsFilterActive)
			where T : class, IFilterableItem
		{
			HashSet<string> itemTagNames = tagNamesFunc(item);
			if (itemTagNames != null)
			{
				if (includeTagsFilterActive && !this._includeTagNames.Overlaps(itemTagNames))
				{
					return false;
				}

				if (excludeTagsFilterActive && this._excludeTagNames.Overlaps(itemTagNames))
				{
					return false;
				}
			}
			else
			{
				if (includeTagsFilterActive)
				{
					// Item does not have tags, but we have tag filtering. Pass on this item.
					return false;
				}
			}

			HashSet<string> itemSystemTagNames = item.SystemTagNames;
			if (itemSystemTagNames != null)
			{
				if (includeSystemTagsFilterActive && !this._includeSystemTagNames.Overlaps(itemSystemTagNames))
				{
					return false;
				}

				if (excludeSystemTagsFilterActive && this._excludeSystemTagNames.Overlaps(itemSystemTagNames))
				{
					return false;
				}
			}
			else
			{
				if (includeSystemTagsFilterActive)
				{
					// Item does not have tags, but we have tag filtering. Pass on this item.
					return false;
				}
			}

			return true;
		}

		public void Apply<TCollectionType>(ICollection<TCollectionType> filterableItems)
			where TCollectionType : class, IFilterableItem
		{
			// Adapts the collection through AsCovariantCollection and reads user tags from
			// item.TagNames.
			Apply(filterableItems.AsCovariantCollection(), item => item.TagNames);
		}

		public IEnumerable<TCollectionType> Apply<TCollectionType>(IEnumerable<TCollectionType> filterableItems)
			where TCollectionType : class, IFilterableItem
		{
			// Returns the lazy sequence; filtering happens as the caller enumerates it.
			return Apply(filterableItems, item => item.TagNames);
		}

		public void Apply(ICovariantCollection<IFilterableItem> filterableItems)
		{
			Apply(filterableItems, item => item.TagNames);
		}

		#endregion
	}
}
