/*
 * Builds a dialog whose buttons clock out, pause or start a break right now. The hosting activity
 * must implement the controller interface: OnCreateDialog casts it, inflates the layout and wires
 * each button to one controller call followed by Dismiss. A neutral cancel button closes the
 * dialog without calling the controller.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
	public class ClockOutNowAccessoryDialogFragment : DialogFragment
	{
		IClockAccessoryButtonsDialogFragmentController controller;

		public ClockOutNowAccessoryDialogFragment() : base()
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			// If the host activity does not implement the interface, this cast throws when the
			// dialog is built.
			controller = (IClockAccessoryButtonsDialogFragmentController)Activity;

			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			View dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.ClockOutNowAccessoryDialog, null);

			var clockOutButton = dialogView.FindViewById<Button>(Resource.Id.ClockOutNowButton);
			var pauseButton = dialogView.FindViewById<Button>(Resource.Id.PauseNowButton);
			var breakButton = dialogView.FindViewById<Button>(Resource.Id.BreakNowButton);

			clockOutButton.Click += delegate { controller.ClockOutNow(); Dismiss(); };
			pauseButton.Click += delegate { controller.PauseNow(); Dismiss(); };
			breakButton.Click += delegate { controller.BreakNow(); Dismiss(); };

			builder.SetView(dialogView);
			builder.SetNeutralButton("cancel", delegate { });

			return builder.Create(); ;
		}
	}
}
