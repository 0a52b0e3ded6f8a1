/*
 * Builds a dialog for the "at" actions of a running clock: stop the clock, pause or take a break.
 * OnCreateDialog casts the hosting activity to the controller interface and inflates the layout.
 * It wires each of the three buttons to StopClockAt, PauseAt or BreakAt, and each button then
 * closes the dialog. A neutral cancel button closes it without any call.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
	public class StopClockAtAccessoryDialogFragment : DialogFragment
	{
		IClockAccessoryButtonsDialogFragmentController controller;

		public StopClockAtAccessoryDialogFragment() : base()
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			// The host activity must implement the interface, or this cast throws.
			controller = (IClockAccessoryButtonsDialogFragmentController)Activity;

			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			View dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.StopClockAtAccessoryDialog, null);

			var stopClockAtButton = dialogView.FindViewById<Button>(Resource.Id.StopClockAtButton);
			var pauseAtButton = dialogView.FindViewById<Button>(Resource.Id.PauseAtButton);
			var breakAtButton = dialogView.FindViewById<Button>(Resource.Id.BreakAtButton);

			stopClockAtButton.Click += delegate { controller.StopClockAt(); Dismiss(); };
			pauseAtButton.Click += delegate { controller.PauseAt(); Dismiss(); };
			breakAtButton.Click += delegate { controller.BreakAt(); Dismiss(); };

			builder.SetView(dialogView);
			builder.SetNeutralButton("cancel", delegate { });

			return builder.Create(); ;
		}
	}
}
