using Android.App;
using Android.Widget;
using Object = Java.Lang.Object;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace HoursTrackerApp.GAndroid.ExportData
{
    /// <summary>
    /// Shows each PickJobState as a checked text row and reuses row views.
    /// </summary>
    public class PickJobsListAdapter : HoursTrackerListAdapter<PickJobState>
    {
        private readonly Activity _context;

        public PickJobsListAdapter(Activity context)
        {
            _context = context;
        }

        /// <summary>
        /// Ids are positions, and positions change when the list is reordered.
        /// </summary>
        public override bool HasStableIds
        {
            get
            {
                return false;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // get the data first so we can set the view up
            var job = Items[position];

            // see if we have a cached view to hang the text views off of
            if (convertView == null)
                convertView = _context.LayoutInflater.Inflate(Resource.Layout.PickJobsJob, parent, false);

            // and find the holder
            var viewHolder = GetViewHolderFromTag(convertView, () => new ItemViewHolder(convertView.FindViewById<CheckedTextView>(Resource.Id.PickJobsJobCheckedTextView)));

            // now set the text 
            viewHolder.CheckedText.Text = job.Job.JobName;
            // Set every time, because a reused view may still show the previous row's check state.
            viewHolder.CheckedText.Checked = job.Selected;

            return convertView;
        }

        private class ItemViewHolder : Object
        {
            public readonly CheckedTextView CheckedText;

            public ItemViewHolder(CheckedTextView checkedText)
            {
                CheckedText = checkedText;
            }
        }
    }
}
