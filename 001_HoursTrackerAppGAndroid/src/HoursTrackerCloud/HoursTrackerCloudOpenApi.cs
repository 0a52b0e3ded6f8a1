/*
 * Declares the cloud backup kinds, subscription states and the callbacks a cloud sign-in fragment
 * reports to.
 */
namespace HoursTrackerApp.GAndroid.HoursTrackerCloud {
	public enum BackupType {
		Manual,
		Automatic
	}

	public enum CloudSubscriptionStatus {
		Active,
		Expired,
		Free,
		Trial
	}

	public interface IHoursTrackerCloudSignInFragmentController {

		void SignInDialogDismissed(bool tryAgain);
		void SignInSuccessAlertDismissed();

	}

}
