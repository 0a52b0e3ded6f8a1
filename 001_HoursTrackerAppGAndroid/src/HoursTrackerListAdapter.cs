using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Base of the app's list adapters: holds the rows, gives them out by position, and keeps one
    /// view holder per row view in the view's Tag.
    /// </summary>
    public abstract class HoursTrackerListAdapter<T> : BaseAdapter<T>
    {
        private List<T> _items = new List<T>();

        public IList<T> Items => _items;

        public override int Count => _items.Count;

        public override T this[int position] => _items[position];

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Replaces the rows; the list is told of the change only when asked.
        /// </summary>
        public virtual void SetItems(IEnumerable<T> items, bool notifyDataSetChanged)
        {
            _items = items == null ? new List<T>() : items.ToList();

            if (notifyDataSetChanged)
            {
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// A row of the layout, reusing convertView, whose one text view shows the text.
        /// </summary>
        protected static View TextRow(Android.App.Activity context, View convertView, ViewGroup parent, int layout, string text)
        {
            var view = convertView ?? context.LayoutInflater.Inflate(layout, parent, false);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = text;
            return view;
        }

        /// <summary>
        /// Returns the holder kept in the view's Tag, making and storing one when the view has none
        /// of this type.
        /// </summary>
        protected TViewHolder GetViewHolderFromTag<TViewHolder>(View view, Func<TViewHolder> createViewHolder)
            where TViewHolder : Java.Lang.Object
        {
            if (view.Tag is TViewHolder viewHolder)
            {
                return viewHolder;
            }

            viewHolder = createViewHolder();
            view.Tag = viewHolder;
            return viewHolder;
        }
    }
}
