/*
 * Binds a cloud backup's display strings to the four text views of a list row. CreateViewHolder
 * looks up the row's name, device, date and time views by resource id once and keeps them in a
 * ViewHolder. Populate then copies the matching strings from a CloudBackupUiView into that
 * holder's views, so it needs a holder built by CreateViewHolder.
 */
#nullable disable
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud {
    public static class CloudBackUpListItemPopulator 
    {
        /// <summary>
        /// Only assigns text; formatting of date and time is already done in uiViewModel.
        /// </summary>
        public static void Populate(ViewHolder backupListItemViewHolder, CloudBackupUiView uiViewModel)
        {
            backupListItemViewHolder.Name.Text = uiViewModel.Name;
            backupListItemViewHolder.DeviceName.Text = uiViewModel.DeviceName;
            backupListItemViewHolder.BackupDate.Text = uiViewModel.BackupDate;
            backupListItemViewHolder.BackupTime.Text = uiViewModel.BackupTime;
        }

        public static ViewHolder CreateViewHolder(View backupListItemView)
        {
            // If the layout lacks one of these ids, that field holds null and Populate fails on
            // it.
            return new ViewHolder
            (
                nameTextView: backupListItemView.FindViewById<Android.Widget.TextView>(Resource.Id.textview_item_name),
                deviceNameTextView: backupListItemView.FindViewById<Android.Widget.TextView>(Resource.Id.device_name),
                dateTextView: backupListItemView.FindViewById<Android.Widget.TextView>(Resource.Id.date),
                timeTextView: backupListItemView.FindViewById<Android.Widget.TextView>(Resource.Id.time)
            );
        }

        /// <summary>
        /// Subclasses Java.Lang.Object so it can be stored where a Java object is required, such as
        /// a view's Tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public readonly TextView Name;
            public readonly TextView DeviceName;
            public readonly TextView BackupDate;
            public readonly TextView BackupTime;

            public ViewHolder(TextView nameTextView, TextView deviceNameTextView, TextView dateTextView, TextView timeTextView)
            {
                Name = nameTextView;
                DeviceName = deviceNameTextView;
                BackupDate = dateTextView;
                BackupTime = timeTextView;
            }
        }
    }
}
