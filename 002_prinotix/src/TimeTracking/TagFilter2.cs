/*
 * Wraps a TagFilter, forwarding its id, name and the included and excluded tag and job name sets,
 * and applies it to job info items. Both paths pick each item's tags the same way. When both lists
 * are non-empty, the item's tags and its job's tags are merged. When only job tags exist, those
 * are used. Otherwise the item's own tags are used. The enumerable overload returns matches
 * through WhereMatching. The collection overload goes through Apply, which passes items to
 * RemoveMatching.
 */
using System.Collections.Generic;

using System.Linq;




namespace TimeTracking

{
	public sealed class TagFilter2 : IFilterTarget<IJobInfo>, IFilterDefinition

	{

		/// <summary>
		/// All filter state lives in this wrapped instance, and every property below reads or
		/// writes it directly.
		/// </summary>
		readonly TagFilter _Base = new TagFilter();



		#region IFilterDefinition implementation



		public int FilterId

		{

			get { return _Base.FilterId; }

			set { _Base.FilterId = value; }

		}



		public string Name

		{

			get { return _Base.Name; }

			set { _Base.Name = value; }

		}



		public HashSet<string> IncludedTagNames {

			get {

				return _Base.IncludedTagNames;

			}

		}



		public HashSet<string> ExcludedTagNames {

			get {

				return _Base.ExcludedTagNames;

			}

		}



		public HashSet<string> IncludedJobNames {

			get {

				return _Base.IncludedJobNames;

			}

		}



		public HashSet<string> ExcludedJobNames {

			get {

				return _Base.ExcludedJobNames;

			}

		}



		#endregion



		#region IFilterTarget implementation



		/// <summary>

		/// Filters the collection by tags.

		/// </summary>

		/// <param name="collection">Collection.</param>

		/// <typeparam name="TCollectionType">The 1st type parameter.</typeparam>

		public void FilterByTags<TCollectionType>(System.Collections.Generic.ICollection<TCollectionType> collection) where TCollectionType : class, IJobInfo {

			// Views the collection as a covariant collection of IJobInfo so the shared Apply path
			// can act on it in place.
			this.Apply((prinotix.HoursTracker.Csharp.Portable.Common.ICovariantCollection<IJobInfo>)CollectionAdapter.ToCovariant<TCollectionType>(collection));

		}



		public IEnumerable<TCollectionType> FilterByTags<TCollectionType>(IEnumerable<TCollectionType> collection) where TCollectionType : class, IJobInfo {

			return this._Base.WhereMatching(collection, (TCollectionType arg) => {

				bool hasJobTags = arg.JobTagNames != null && arg.JobTagNames.Count > 0;

				bool hasTags = arg.TagNames != null && arg.TagNames.Count > 0;

				if (hasJobTags && hasTags) {

					// A new set merges both lists, so a name in both appears once; tags {a,b} and
					// job tags {b,c} give {a,b,c}.
					return new HashSet<string>(arg.TagNames.Union(arg.JobTagNames));

				} else if (hasJobTags) {

					return arg.JobTagNames;

				}

				// Reached when job tags are null or empty, so this may hand back a null or empty
				// list.
				return arg.TagNames;



			});

		}



		public void Apply(prinotix.HoursTracker.Csharp.Portable.Common.ICovariantCollection<IJobInfo> collection) {

			// Uses the same tag choice as the enumerable overload; keep the two lambdas in step
			// when changing either.
			_Base.RemoveMatching(collection, (IJobInfo arg) => {

				bool hasJobTags = arg.JobTagNames != null && arg.JobTagNames.Count > 0;

				bool hasTags = arg.TagNames != null && arg.TagNames.Count > 0;

				if (hasJobTags && hasTags) {

					return new HashSet<string>(arg.TagNames.Union(arg.JobTagNames));

				} else if (hasJobTags) {

					return arg.JobTagNames;

				}

				return arg.TagNames;

			});

		}



		#endregion



	}

}
