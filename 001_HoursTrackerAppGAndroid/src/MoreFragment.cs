/*
 * Shows two rows: a cloud backup row that opens HoursTrackerCloudActivity when tapped, and a
 * second row whose text the adapter decides. While the fragment is resumed it listens for
 * subscription status updates and has the adapter redraw its rows; pausing stops the listening,
 * and destroying disposes the adapter.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using HoursTrackerApp.GAndroid.InAppBilling;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Home's More page: the screen that Home's menu does not reach, cloud backup, and the edition
    /// footer (version, edition, and Subscribe or Change), which is drawn again whenever the
    /// subscription status is updated.
    /// </summary>
    public class MoreFragment : HoursTrackerListFragment
    {
        private const string CloudBackupItem = "HoursTracker Cloud";

        private MoreMenuListAdapter _adapter;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _adapter = new MoreMenuListAdapter(Activity);
            // A tap is matched by a row's first string, so CloudBackupItem has to stay distinct
            // from every other row's first string.
            _adapter.SetItems(new[] { Tuple.Create(CloudBackupItem, ""), Tuple.Create("edition placeholder", "") }, false);
            ListAdapter = _adapter;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The redraw is posted to the UI thread. Activity and _adapter are null-checked
            // because the fragment may be detached or destroyed before the posted work runs.
            NotificationCenter<SubscriptionStatusUpdatedNotification>.DefaultCenter.SubscribeToPosted(this,
                (sender, e) => Activity?.RunOnUiThread(() => _adapter?.NotifyDataSetChanged()));
        }

        public override void OnPause()
        {
            base.OnPause();

            NotificationCenter<SubscriptionStatusUpdatedNotification>.DefaultCenter.Unsubscribe(this);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            _adapter?.Dispose();
            _adapter = null;
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            base.OnListItemClick(l, v, position, id);

            // Only the cloud backup row reacts to a tap.
            if (_adapter[position].Item1 == CloudBackupItem)
            {
                StartActivity(new Intent(Activity, typeof(HoursTrackerCloudActivity)));
            }
        }
    }
}
