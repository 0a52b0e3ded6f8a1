/*
 * Supplies the rows of a filter list. Each row uses the platform's single-line activated layout
 * and shows the filter's name. Each row id is the filter's FilterId, which backs the stable-id
 * promise made to the list view.
 */
using Android.App;
using Android.Views;
using Android.Widget;

using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Model;

using Object = Java.Lang.Object;

namespace HoursTrackerApp.GAndroid.Filters
{
    public class FiltersListAdapter : HoursTrackerListAdapter<FilterUiView>
    {
        private readonly Activity _context;

        public FiltersListAdapter (Activity context)
        {
            _context = context;
        }

        public override int ViewTypeCount => 1;

        public override bool HasStableIds => true;

        public override long GetItemId (int position)
        {
            // Row ids come from FilterId, not from the position, so an id stays with its filter
            // when the list is reloaded or reordered.
            return Items[position].Filter.FilterId;
        }

        public override int GetItemViewType (int position)
        {
            return 0;
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            // A recycled view is reused only if it carries this adapter's holder; a null or
            // foreign view is inflated fresh.
            if (convertView == null || !(convertView.Tag is FilterItemViewHolder))
            {
                convertView = _context.LayoutInflater.Inflate (Android.Resource.Layout.SimpleListItemActivated1, parent, false);
            }
            var holder = GetViewHolderFromTag (convertView, () => new FilterItemViewHolder (convertView.FindViewById<TextView> (Android.Resource.Id.Text1)));
            var item = Items[position];
            // The holder caches the TextView, so repeat binds skip FindViewById.
            holder.TextView.Text = item.Filter.Name;
            return convertView;
        }

        class FilterItemViewHolder : Object
        {
            public readonly TextView TextView;

            public FilterItemViewHolder (TextView textView)
            {
                TextView = textView;
            }
        }
    }
}
