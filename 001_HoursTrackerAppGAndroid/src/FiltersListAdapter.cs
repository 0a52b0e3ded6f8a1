/*
 * Adapter that shows FilterState entries as rows of checkable text, using one CheckedTextView per
 * row. FilterState holds a filter's id and name, which are fixed, and its selection flag, which
 * can change.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;

namespace HoursTrackerApp.GAndroid
{
    public class FiltersListAdapter : HoursTrackerListAdapter<FilterState>
    {
        private readonly Activity context;

        public FiltersListAdapter(Activity context)
        {
            this.context = context;
        }

        public override bool HasStableIds
        {
            get
            {
                // Ids are row positions, so they do not follow an item when the list changes.
                return false;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Rows are inflated only when there is no recycled view to reuse.
            View view = convertView; // re-use an existing view, if one is available

            FilterState filterAll = Items[position];

            if (view == null) // otherwise create a new one
                view = context.LayoutInflater.Inflate(Resource.Layout.filter_listitem_dialog, parent, false);

            // The delegate builds a holder around the row's CheckedTextView. GetViewHolderFromTag
            // is handed it for views that do not yet carry one.
            var holder = GetViewHolderFromTag(view, delegate
            {
                return new CheckedItemViewHolder(view.FindViewById<CheckedTextView>(Resource.Id.checkeditem1));
            });

            holder.CheckedText.Text = filterAll.FilterName;
            // The checkmark mirrors Selected each time the row is bound, so it must be updated for
            // recycled rows too.
            holder.CheckedText.Checked = filterAll.Selected;

            return view;
        }

        /// <summary>
        /// The holder derives from Java.Lang.Object because Android view tags must be Java objects.
        /// </summary>
        class CheckedItemViewHolder : Java.Lang.Object
        {
            public readonly CheckedTextView CheckedText;

            public CheckedItemViewHolder(CheckedTextView checkedTextView)
            {
                this.CheckedText = checkedTextView;
            }
        }
    }

    public class FilterState
    {
        private readonly int filterId;
        private readonly string filterName;
        /// <summary>
        /// Unlike the id and name, the selection flag can be changed after construction.
        /// </summary>
        private bool selected;

        public FilterState(int filterId, string filterName, bool selected)
        {
            this.filterId = filterId;
            this.filterName = filterName;
            Selected = selected;
        }

        public int FilterId
        {
            get
            {
                return filterId;
            }
        }

        public string FilterName
        {
            get
            {
                return filterName;
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                selected = value;
            }
        }
    }
}
