/*
 * Wraps a cloud call's outcome and value. Communication or credential failures become a blocking
 * alert, and its OK button either finishes the activity or dismisses the calling dialog.
 */
using System;
using System.Net;
using Android.App;
using Android.Content;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
	public class CloudResult<T>
	{
		public bool CommmunicationSuccessful { get; set; }

		public bool? ValidCredentials { get; set; }

		public bool? IsSuccessful { get; set; }

		public HttpStatusCode? ErrorStatusCode { get; set; }

		public T Value { get; set; }

		public bool HandledGenericProblems (Activity activity)
		{
			return HandledGenericProblems (activity, () => {
				if (!activity.IsFinishing) {
					activity.Finish ();
				}
			});
		}

		public bool HandledGenericProblems (DialogFragment dialog)
		{
			var activity = dialog.Activity;
			return HandledGenericProblems (activity, dialog.Dismiss);
		}

		private bool HandledGenericProblems (Activity activity, Action onDismissDialog)
		{
			// Communication failure is checked first, so it wins over a credentials problem; true
			// tells the caller to stop.
			if (!CommmunicationSuccessful) {
				// Posted to the UI thread. The alert is not cancelable, so OK is the only way out.
				activity.RunOnUiThread (() => {
					new AlertDialog.Builder (activity)
						.SetMessage (Resource.String.text_cloudCommunicationFailed)
						.SetCancelable (false)
						.SetPositiveButton (Resource.String.text_okay, delegate {
							onDismissDialog ();
						})
						.Create ()
						.Show ();
				});
				return true;
			}
			// Both false and null count as invalid credentials; IsSuccessful and ErrorStatusCode
			// are not consulted here.
			if (ValidCredentials != true) {
				activity.RunOnUiThread (() => {
					new AlertDialog.Builder (activity)
						.SetMessage (Resource.String.text_invalidLoginCredentials)
						.SetCancelable (false)
						.SetPositiveButton (Resource.String.text_okay, delegate {
							onDismissDialog ();
						})
						.Create ()
						.Show ();
				});
				return true;
			}
			return false;
		}
	}

}
