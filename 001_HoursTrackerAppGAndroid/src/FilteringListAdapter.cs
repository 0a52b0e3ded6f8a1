/*
 * Wraps another list adapter and shows a filtered view of its items. The full item list is kept
 * here, and a filtered copy is pushed into the inner adapter. Item lookup, view types, ids and
 * views are all delegated to the inner adapter, so positions refer to the filtered list. Replacing
 * the filters re-runs filtering, but only when items have already been set and the list is not
 * empty.
 */
using System.Linq;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    public class FilteringListAdapter<TAdapterType, TItemType, TFilterType> : HoursTrackerListAdapter<TItemType>
        where TAdapterType : HoursTrackerListAdapter<TItemType>
        where TItemType : class, FilterableItem
        where TFilterType : IFilter<FilterableItem>
    {
        private readonly TAdapterType listAdapter;

        /// <summary>
        /// This stays null until SetItems is called. It keeps the unfiltered items so that
        /// filtering can be redone from the full set.
        /// </summary>
        private IList<TItemType> allitems;

        private TFilterType[] filters = new TFilterType[0];

        public FilteringListAdapter(TAdapterType listAdapter)
        {
            this.listAdapter = listAdapter;
        }

        public TAdapterType ListAdapter { get { return listAdapter; } }

        public override int ViewTypeCount
        {
            get
            {
                return listAdapter.ViewTypeCount;
            }
        }

        public override int Count
        {
            get
            {
                // Both branches return the inner adapter's count, which is the number of filtered
                // items.
                return listAdapter.Count == 0 ? 0 : listAdapter.Count;
            }
        }

        public override TItemType this[int position]
        {
            get
            {
                // The position indexes the filtered list held by the inner adapter, not allitems.
                return listAdapter[position];
            }
        }

        public override bool HasStableIds
        {
            get
            {
                return listAdapter.HasStableIds;
            }
        }

        public TFilterType[] Filters
        {
            get
            {
                return filters;
            }

            set
            {
                filters = value;

                // With no items yet, or an empty list, new filters are only stored. They take
                // effect on the next SetItems.
                if (allitems != null)
                {
                    if (allitems.Any())
                    {
                        DoFilter();
                    }
                }
            }
        }

        public override void SetItems(IEnumerable<TItemType> items, bool notifyDataSetChanged)
        {
            // An IList argument is kept by reference. Any other sequence is materialized once with
            // ToList.
            allitems = items as IList<TItemType> ?? items.ToList();

            // DoFilter itself ends by calling NotifyDataSetChanged.
            DoFilter();

            if (notifyDataSetChanged)
                NotifyDataSetChanged();
        }

        public override void NotifyDataSetChanged()
        {
            // The inner adapter is refreshed first, then the base class notifies observers of this
            // adapter.
            listAdapter.NotifyDataSetChanged();
            base.NotifyDataSetChanged();
        }

        public override bool AreAllItemsEnabled()
        {
            return listAdapter.AreAllItemsEnabled();
        }

        public override int GetItemViewType(int position)
        {
            return listAdapter.GetItemViewType(position);
        }

        public override bool IsEnabled(int position)
        {
            return listAdapter.IsEnabled(position);
        }

        public override long GetItemId(int position)
        {
            return listAdapter.GetItemId(position);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return listAdapter.GetView(position, convertView, parent);
        }

        private void DoFilter()
        {
            if (filters.Length > 0)
            {
                // Filtering works on a fresh copy made by ToList, so allitems stays unfiltered.
                // The filters run in array order on the same collection, each acting on what the
                // previous ones left.
                var filtereditems = allitems.ToList().AsCovariantCollection();

                foreach (var filter in filters)
                {
                    filter.Apply(filtereditems);
                }

                listAdapter.SetItems(filtereditems, false);
            }
            else
            {
                // With no filters, the inner adapter receives the full list unchanged.
                listAdapter.SetItems(allitems, false);
            }

            NotifyDataSetChanged();
        }
    }
}
