/*
 * Supplies rows for the cloud backups list by filling a reused two-row list item through a view
 * holder; item IDs are simply positions.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Android.App;
using Android.Webkit;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
	public class CloudBackupListAdapter : HoursTrackerListAdapter<CloudBackupUiView>
	{
		private readonly Activity context;

		public CloudBackupListAdapter (Activity context)
		{
			this.context = context;
		}

		public override bool HasStableIds {
			get {
				return false;
			}
		}

		/// <summary>
		/// IDs equal positions, so they shift when items change, which is why HasStableIds returns
		/// false.
		/// </summary>
		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var view = convertView;

			var item = Items [position];
			// Inflate only when there is no recycled row to reuse.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.GenericTwoRowListItem, parent, false);
			}
			var holder = GetViewHolderFromTag<CloudBackUpListItemPopulator.ViewHolder> (view, () => CloudBackUpListItemPopulator.CreateViewHolder (view));
			CloudBackUpListItemPopulator.Populate (holder, item);
			return view;
		}
	}
}
