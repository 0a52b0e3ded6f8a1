using System;
using Android.App;
using HoursTrackerApp.GAndroid.Common;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Each tip's seen state is stored as a "1" setting under a key built from its id. Renaming an
    /// id, or the key text, makes old tips show again.
    /// </summary>
    public static class TipDialogHelper
    {
        /// <summary>
        /// Shows the tip once unless the user has already seen the tip.
        /// </summary>
        /// <param name="tipId">The tip unique identifier. Ensure each tip has a different tipId parameter.</param>
        /// <param name="tipDialogFactory">The <see cref="AlertDialog.Builder"/> responsible for creating the tip.</param>
		public static void ShowTipOnce(string tipId, Func<AlertDialog.Builder> tipDialogFactory)
		{
			// A tip id of "Export" gives the key "Has User Seen Export Tip". RecordTipAsShown
			// builds the same key.
			var hasUserSeenTipKey = $"Has User Seen {tipId} Tip";
			var hasUserSeenTip = AppServices2.UserSettingsProvider.GetSettingIntValueForName(hasUserSeenTipKey);
			// Show returns without waiting for the user, so the tip counts as seen once it is
			// displayed, even if it is never read.
			if (hasUserSeenTip == 0)
			{
				tipDialogFactory().Show();
				AppServices2.UserSettingsProvider.WriteSettingWithName(hasUserSeenTipKey, "1");
			}
		}

		/// <summary>
		/// Shows the tip once after a trigger has been reached
		/// </summary>
		/// <param name="triggerId">The trigger unique identifier. Ensure each tip has a different triggerId and each tip should have a different tipId parameter.</param>
		/// <param name="tipId">The tip unique identifier. Ensure each tip has a different tipId parameter.</param>
		/// <param name="tipDialogFactory">The <see cref="AlertDialog.Builder"/> responsible for creating the tip.</param>
		public static void ShowTipOnceAfterTrigger(string triggerId, string tipId, Func<AlertDialog.Builder> tipDialogFactory)
		{
			var hasUserSeenTipKey = $"Has User Seen {tipId} Tip";
			var hasUserSeenTip = AppServices2.UserSettingsProvider.GetSettingIntValueForName(hasUserSeenTipKey);
			// This check looks for 1, while ShowTipOnce looks for 0. A stored value other than 0
			// or 1 hides the tip there but not here.
			if (hasUserSeenTip == 1)
			{
				return;
			}

			//Check if the user has reached the correct position in the app to see this tip.
			var sourceTriggerKey = $"Has {triggerId} Tip Trigger";
			var hasUserReachedTipTrigger = AppServices2.UserSettingsProvider.GetSettingIntValueForName(sourceTriggerKey);
			// Until RecordTipTrigger has run for this trigger, nothing is shown and the tip stays
			// unseen, so a later call can still show it.
			if (hasUserReachedTipTrigger == 1)
			{
				tipDialogFactory().Show();
				AppServices2.UserSettingsProvider.WriteSettingWithName(hasUserSeenTipKey, "1");
			}
		}

		/// <summary>
		/// This only sets the flag. The tip appears on the next ShowTipOnceAfterTrigger call.
		/// </summary>
		public static void RecordTipTrigger(string triggerId)
		{
			var sourceTriggerKey = $"Has {triggerId} Tip Trigger";
			AppServices2.UserSettingsProvider.WriteSettingWithName(sourceTriggerKey, "1");
		}

		/// <summary>
		/// Marks a tip as seen without showing it. This suppresses both ShowTipOnce and
		/// ShowTipOnceAfterTrigger for that id.
		/// </summary>
		public static void RecordTipAsShown(string tipId)
		{
			var hasUserSeenTipKey = $"Has User Seen {tipId} Tip";
			AppServices2.UserSettingsProvider.WriteSettingWithName(hasUserSeenTipKey, "1");
		}
	}
}
