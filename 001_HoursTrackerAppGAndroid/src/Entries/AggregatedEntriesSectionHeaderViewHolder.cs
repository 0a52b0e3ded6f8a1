/*
 * Plain holder for a section header's three TextViews, stored as a view tag.
 */
using Android.Widget;

namespace HoursTrackerApp.GAndroid.Entries
{
	public class AggregatedEntriesSectionHeaderViewHolder : Java.Lang.Object
	{
		public TextView DescriptionTextView;
		public TextView HeaderEarningsTextView;
		public TextView HeaderDurationTextView;
	}
}
