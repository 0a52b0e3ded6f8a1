/*
 * Builds a dialog for ending a break right now, offering to clock out or to resume. The hosting
 * activity, cast to the controller interface, receives ClockOutNow or ResumeNow and the dialog
 * then dismisses itself. The neutral cancel button closes it with no controller call.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
	public class EndBreakNowAccessoryDialogFragment : DialogFragment
	{
		IClockAccessoryButtonsDialogFragmentController controller;

		public EndBreakNowAccessoryDialogFragment() : base()
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			// The activity is read at dialog creation, so the fragment must already be attached.
			controller = (IClockAccessoryButtonsDialogFragmentController)Activity;

			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			View dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.EndBreakNowAccessoryDialog, null);

			var clockOutButton = dialogView.FindViewById<Button>(Resource.Id.ClockOutNowButton);
			var resumeButton = dialogView.FindViewById<Button>(Resource.Id.ResumeNowButton);

			clockOutButton.Click += delegate { controller.ClockOutNow(); Dismiss(); };
			resumeButton.Click += delegate { controller.ResumeNow(); Dismiss(); };

			builder.SetView(dialogView);
			builder.SetNeutralButton("cancel", delegate { });

			return builder.Create(); ;
		}
	}
}
