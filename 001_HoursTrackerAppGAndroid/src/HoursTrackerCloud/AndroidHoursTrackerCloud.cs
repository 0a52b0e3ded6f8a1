/*
 * Keeps the cloud subscription state in the app's default Android shared preferences, under the
 * string keys declared here. SetSubscriptionStatus writes the status name and expiration date in
 * one edit, then tells the client that subscriptions were updated. GetSubscriptionStatus reads
 * both values back, and the two subscribed checks are built on it.
 */
using System;

using Android.Content;
using Android.Preferences;

using HoursTrackerApp.GAndroid.HoursTrackerCloud;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public static class AndroidHoursTrackerCloud
    {
        /// <summary>
        /// These values are the stored preference keys, so changing one leaves data saved under the
        /// old key unread.
        /// </summary>
        public const string UsernameKey = "AndroidHtcUserKey";
        public const string TokensKey = "AndroidHtcTokensKey";
        public const string AccessTokenExpirationKey = "AndroidHtcTokenExpirationKey";

        public const string StatusKey = "AndroidHtcStatusKey";
        public const string ExpirationDateKey = "AndroidHtcExpirationDateKey";
        public const string LastSubscriptionsUpdateKey = "AndroidHtcLastSubscriptionsUpdateKey";

        public const string LastAutomaticBackupKey = "AndroidHtcLastAutomaticBackupKey";
        public const string LastManualBackupKey = "AndroidHtcLastManualBackupKey";

        public const string BaseWebUrlKey = "AndroidHtcBaseWebsiteUrlKey";
        public const string BaseServiceUrlKey = "AndroidHtcBaseServiceUrlKey";
        public const string SubscribePageUrlKey = "AndroidHtcSubscribePageUrlKey";

        internal static void SetSubscriptionStatus(CloudSubscriptionStatus status, DateTime? expirationDate)
        {
            ISharedPreferencesEditor preferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context).Edit();
            ISharedPreferencesEditor statusEditor = preferences.PutString(StatusKey, status.ToString());
            preferences.PutDateTime(ExpirationDateKey, expirationDate);
            // Apply commits both edits together, so readers in the same process see them at once
            // while the disk write runs in the background.
            preferences.Apply();
            AndroidHoursTrackerCloudClient.RecordSubscriptionsUpdatedNow();
        }

        internal static bool IsCloudSubscribed()
        {
            // Any status other than Free or Trial counts as subscribed.
            return !IsCloudUnsubscribed();
        }

        internal static bool IsCloudUnsubscribed()
        {
            CloudSubscriptionStatus status;
            DateTime? expirationDate;
            GetSubscriptionStatus(out status, out expirationDate);
            return status == CloudSubscriptionStatus.Free || status == CloudSubscriptionStatus.Trial;
        }

        internal static void GetSubscriptionStatus(out CloudSubscriptionStatus status, out DateTime? expirationDate)
        {
            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
            // With no stored status this defaults to Free, so a fresh install reads as
            // unsubscribed. A stored string that is not an enum name makes Enum.Parse throw.
            status = (CloudSubscriptionStatus)Enum.Parse(typeof(CloudSubscriptionStatus), preferences.GetString(StatusKey, CloudSubscriptionStatus.Free.ToString()));
            expirationDate = preferences.GetDateTime(ExpirationDateKey);
        }
    }
}
