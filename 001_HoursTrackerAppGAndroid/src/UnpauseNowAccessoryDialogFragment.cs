/*
 * Builds a dialog for ending a pause right now, offering to clock out or to resume. Its buttons
 * call ClockOutNow or ResumeNow on the hosting activity, cast to the controller interface, and
 * then dismiss the dialog. The neutral cancel button closes it with no call.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
	public class UnpauseNowAccessoryDialogFragment : DialogFragment
	{
		IClockAccessoryButtonsDialogFragmentController controller;

		public UnpauseNowAccessoryDialogFragment() : base()
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			controller = (IClockAccessoryButtonsDialogFragmentController)Activity;

			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			View dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.UnpauseNowAccessoryDialog, null);

			var clockOutButton = dialogView.FindViewById<Button>(Resource.Id.ClockOutNowButton);
			var resumeButton = dialogView.FindViewById<Button>(Resource.Id.UnpauseNowButton);

			clockOutButton.Click += delegate { controller.ClockOutNow(); Dismiss(); };
			// Unpausing now reuses ResumeNow, the same call used for ending a break.
			resumeButton.Click += delegate { controller.ResumeNow(); Dismiss(); };

			builder.SetView(dialogView)
				.SetNeutralButton("cancel", delegate { });

			return builder.Create();
		}
	}
}
