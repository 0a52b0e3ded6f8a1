/*
 * Shows a list of TagState items as checkable rows. Each row's view is inflated only when no
 * recycled view is passed in. The CheckedTextView is reached through a holder obtained via
 * GetViewHolderFromTag. Text, colour, enabled state and check mark are set on every bind.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using Java.Lang;

namespace HoursTrackerApp.GAndroid
{
    public class TagsListAdapter : HoursTrackerListAdapter<TagState>
    {
        private readonly Activity mContext;

        public TagsListAdapter(Activity context)
        {
            this.mContext = context;
        }

        public override bool HasStableIds => false;

        public override long GetItemId(int position)
        {
            // The position serves as the id, which changes when items move, matching HasStableIds
            // false.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            var current = this.Items[position];

            if (view == null)
            {
                view = this.mContext.LayoutInflater.Inflate(Resource.Layout.SimpleMultipleChoiceRow, parent, false);
            }

            // The factory looks up the CheckedTextView in the row being bound.
            var viewHolder = GetViewHolderFromTag(view, () => new CheckedTextViewHolder(view.FindViewById<CheckedTextView>(Resource.Id.selectRowCheckedTextView)));

            // Both branches disable read-only tags. System tags always show their plain name in
            // black. Other read-only tags get a trailing " *" and grey text.
            if (current.IsSystemTag)
            {
                viewHolder.checkedTextView.Enabled = !current.IsSelectedReadonly;
                viewHolder.checkedTextView.Text = current.TagName;
                viewHolder.checkedTextView.SetTextColor(Color.Black);
            }
            else
            {
                viewHolder.checkedTextView.Enabled = !current.IsSelectedReadonly;
                viewHolder.checkedTextView.Text = current.IsSelectedReadonly ? $@"{current.TagName} *" : current.TagName;
                viewHolder.checkedTextView.SetTextColor(current.IsSelectedReadonly ? Color.Rgb(170, 170, 170) : Color.Black);
            }

            // Set on every bind so that a recycled row does not keep the previous tag's check
            // mark.
            viewHolder.checkedTextView.Checked = current.Selected;

            return view;
        }

        private class CheckedTextViewHolder : Java.Lang.Object
        {
            public readonly CheckedTextView checkedTextView;

            public CheckedTextViewHolder(CheckedTextView checkedTextView)
            {
                this.checkedTextView = checkedTextView;
            }
        }
    }
}
