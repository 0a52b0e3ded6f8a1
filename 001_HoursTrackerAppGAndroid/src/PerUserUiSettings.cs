/*
 * Holds constants shared across the Android layer: intent action names, keys for stored settings,
 * pending-intent request codes, and the generic dialog's button kinds with the callback reporting
 * which one closed it. An intent reaches only a receiver whose filter names the same action text,
 * so changing an action value here breaks any filter still registered with the old text.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace HoursTrackerApp.GAndroid {
	public static class IntentActions {

		/// <summary>
		/// Each action below begins with this text plus a dot, but as a separate literal, so
		/// changing PackageName alone leaves the actions unchanged.
		/// </summary>
		public const string PackageName = "com.prinotix.HoursTrackerFree.Android";

		public const string TimePerDayNearAction = @"com.prinotix.HoursTrackerFree.Android.TimePerDayNear";
		public const string TimePerDayReachedAction = @"com.prinotix.HoursTrackerFree.Android.TimePerDayReached";
		

		public const string GeoFenceCrossingAction = @"com.prinotix.HoursTrackerFree.Android.GeoFenceCrossing";
		public const string LocationUpdateAction = @"com.prinotix.HoursTrackerFree.Android.LocationUpdate";

		/// <summary>
		/// The suffixes do not follow the constant names: LocationClockInAction ends in ".ClockIn",
		/// while ClockInAction below ends in ".NonLocationClockIn".
		/// </summary>
		public const string LocationClockInAction = @"com.prinotix.HoursTrackerFree.Android.ClockIn";
		public const string LocationClockOutAction = @"com.prinotix.HoursTrackerFree.Android.ClockOut";

		public const string ClockInAction = @"com.prinotix.HoursTrackerFree.Android.NonLocationClockIn";
		public const string ClockOutAction = @"com.prinotix.HoursTrackerFree.Android.NonLocationClockOut";

        public const string PauseAction = @"com.prinotix.HoursTrackerFree.Android.Pause";
        public const string BreakAction = @"com.prinotix.HoursTrackerFree.Android.Break";
        public const string ResumeAction = @"com.prinotix.HoursTrackerFree.Android.Resume";

		public const string UpdateOngoingNotificationsAction = @"com.prinotix.HoursTrackerFree.Android.UpdateOngoingNotifications";

	}

	public static class AndroidAppUserSettings {

		public const string AutoBackupDisabled = @"androidAutomaticBackupDisabled";
		public const string LastAdjustmentKindPicked = @"adjustments-lastkindpicked";
		public const string NextInterstitialAdShowTime = @"androidNextInterstitialAdShowTime";

	}

	public static class AndroidUserSettings {

		public const string AndroidCloudPurchasePromoShown = @"androidCloudSubscriptionSignUpPromoShown";
		public const string OngoingNotifications = @"androidOngoingNotification";

	}

	/// <summary>
	/// From ClockInReminder on, members step by 100,000,000, and WidgetAction at 800,000,000 leaves
	/// 1,347,483,647 before Int32.MaxValue.
	/// </summary>
	public enum RequestCodes {

		TimePerDayReached = 1,
		TimePerDayNear = 10000000,
		ClockInReminder = 100000000,
		ClockOutReminder = 200000000,

		ClockedIn = 300000000,
		ClockedOut = 400000000,
		DebugIn = 500000000,
		DebugOut = 600000000,
		OngoingClockedIn = 700000000,

		WidgetAction = 800000000
	}


	public enum GenericDialogButton {
		PositiveButton,
		NegativeButton,
		NeutralButton
	}


	public interface IGenericDialogFragmentController {

		/// <summary>
		/// The int tag lets one implementer tell apart several generic dialogs, and buttonType says
		/// which button closed this one.
		/// </summary>
		void DialogDidDismiss(int tag, GenericDialogButton buttonType);

	}


}
