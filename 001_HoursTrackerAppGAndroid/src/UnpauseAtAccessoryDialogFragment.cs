/*
 * Builds a dialog for the "at" form of ending a pause, with buttons that stop the clock or resume.
 * The hosting activity is cast to the controller interface. The unpause button calls ResumeAt, the
 * stop button calls StopClockAt, and each then dismisses the dialog. The cancel button just closes
 * it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
	public class UnpauseAtAccessoryDialogFragment : DialogFragment
	{
		IClockAccessoryButtonsDialogFragmentController controller;

		public UnpauseAtAccessoryDialogFragment() : base()
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			controller = (IClockAccessoryButtonsDialogFragmentController)Activity;

			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			View dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.UnpauseAtAccessoryDialog, null);

			var stopClockAtButton = dialogView.FindViewById<Button>(Resource.Id.StopClockAtButton);
			var resumeAtButton = dialogView.FindViewById<Button>(Resource.Id.UnpauseAtButton);

			stopClockAtButton.Click += delegate { controller.StopClockAt(); Dismiss(); };
			// Unpausing uses the same ResumeAt call as ending a break.
			resumeAtButton.Click += delegate { controller.ResumeAt(); Dismiss(); };

			builder.SetView(dialogView);
			builder.SetNeutralButton("cancel", delegate { });

			return builder.Create(); ;
		}
	}
}
