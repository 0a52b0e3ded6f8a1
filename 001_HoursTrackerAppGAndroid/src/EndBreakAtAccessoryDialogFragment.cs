/*
 * Builds a dialog for the "at" form of ending a break, with two buttons that forward to the
 * hosting activity's StopClockAt or ResumeAt. The activity is cast to the controller interface
 * when the dialog is created. Each button closes the dialog after its call, and cancel only closes
 * it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
	public class EndBreakAtAccessoryDialogFragment : DialogFragment
	{
		IClockAccessoryButtonsDialogFragmentController controller;

		public EndBreakAtAccessoryDialogFragment() : base()
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			controller = (IClockAccessoryButtonsDialogFragmentController)Activity;

			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			View dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.EndBreakAtAccessoryDialog, null);

			var stopClockAtButton = dialogView.FindViewById<Button>(Resource.Id.StopClockAtButton);
			var resumeAtButton = dialogView.FindViewById<Button>(Resource.Id.ResumeAtButton);

			// The controller call runs before Dismiss, so the host acts while the dialog is still
			// attached.
			stopClockAtButton.Click += delegate { controller.StopClockAt(); Dismiss(); };
			resumeAtButton.Click += delegate { controller.ResumeAt(); Dismiss(); };

			builder.SetView(dialogView);
			builder.SetNeutralButton("cancel", delegate { });

			return builder.Create(); ;
		}
	}
}
