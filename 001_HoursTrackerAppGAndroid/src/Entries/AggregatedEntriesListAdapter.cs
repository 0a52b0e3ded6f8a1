/*
 * Binds each aggregated time-worked entry to a row of the entriesItem layout, showing the job
 * name, the formatted money earned and the formatted fractional duration. GetView reuses the
 * recycled convertView when it is given and inflates a row only when it is null. The row's three
 * TextViews are reached through a holder from GetViewHolderFromTag, built by the delegate passed
 * to it.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Entries
{
    public class AggregatedEntriesListAdapter : HoursTrackerListAdapter<AggregatedTimeWorkedEntryUiView>
    {
        private readonly Activity _context;

        public AggregatedEntriesListAdapter(Activity context)
        {
            _context = context;
        }

        /// <summary>
        /// Ids are list positions rather than identities of entries, so they do not follow an entry
        /// when the data changes.
        /// </summary>
        public override bool HasStableIds => false;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            var aggregatedEntry = this[position];

            if (view == null)
            {
                // attachToRoot is false so the list attaches the row itself, while parent is still
                // passed so the row's layout params are resolved.
                view = _context.LayoutInflater.Inflate(Resource.Layout.entriesItem, parent, false);
            }

            // The delegate only describes how to build a holder from this row's views;
            // GetViewHolderFromTag decides when it runs.
            var viewHolder = GetViewHolderFromTag(view,
                delegate { return new AggregatedEntryViewHolder(
                        view.FindViewById<TextView>(Resource.Id.DescriptionTextView),
                        view.FindViewById<TextView>(Resource.Id.EarningsTextView),
                        view.FindViewById<TextView>(Resource.Id.DurationTextView));
                });


            viewHolder.DescriptionTextView.Text = aggregatedEntry.Aggregation.JobName;
            viewHolder.EarningsTextView.Text = aggregatedEntry.FormattedTotalMoneyEarned;
            viewHolder.DurationTextView.Text = aggregatedEntry.FormattedTotalFractionalDuration;

            return view;
        }


        /// <summary>
        /// Derives from Java.Lang.Object so an instance can be stored as a View tag.
        /// </summary>
        private class AggregatedEntryViewHolder : Java.Lang.Object
        {
            public AggregatedEntryViewHolder(TextView descriptionTextView, TextView earningsTextView, TextView durationTextView)
            {
                DescriptionTextView = descriptionTextView;
                EarningsTextView = earningsTextView;
                DurationTextView = durationTextView;
            }

            public readonly TextView EarningsTextView;
            public readonly TextView DurationTextView;
            public readonly TextView DescriptionTextView;
        }
    }
}
