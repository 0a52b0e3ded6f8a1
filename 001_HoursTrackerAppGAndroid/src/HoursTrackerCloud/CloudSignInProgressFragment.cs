/*
 * Shows a sign-in progress dialog while it authenticates the given username and password against
 * the cloud service, then replaces itself with an alert that reports the subscription state. Each
 * resume starts a fresh attempt with a new cancellation token, and each pause cancels it. A result
 * that arrives after a pause is dropped, and the attempt runs again on the next resume. The
 * credentials and the signed-in flag survive fragment recreation through the saved-instance
 * bundle. If the hosting activity implements the controller interface, it is told when this dialog
 * is dismissed, with whether sign-in succeeded, and when the result alert is dismissed.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class CloudSignInProgressFragment : DialogFragment
    {
        private string m_password;
        private bool m_signedIn;
        private string m_username;
        private System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();

        /// <summary>
        /// Leaves both credentials null, so they only have values when OnCreateDialog restores them
        /// from a saved bundle.
        /// </summary>
        [Obsolete("not for you, for android.")]
        public CloudSignInProgressFragment()
        {
        }

        /// <summary>
        /// The username and password are kept as given and sent unchanged to TryAuthenticate on
        /// every resume.
        /// </summary>
        public CloudSignInProgressFragment(string username, string password)
        {
            m_username = username;
            m_password = password;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            FlurryAgent.LogEvent("Show sign-in progress");
            var builder = new AlertDialog.Builder(Activity);

            Android.Views.View view = Activity.LayoutInflater.Inflate(Resource.Layout.CloudSignInProgress, null);

            AlertDialog.Builder title = builder.SetTitle("Sign In");
            AlertDialog.Builder view1 = builder.SetView(view);

            // Each lookup falls back to the current field value, so a missing key leaves
            // constructor-supplied values in place.
            if (savedInstanceState != null)
            {
                m_username = savedInstanceState.GetString("CloudSignInProgress.Username", m_username);
                m_password = savedInstanceState.GetString("CloudSignInProgress.Password", m_password);
                m_signedIn = savedInstanceState.GetBoolean("CloudSignInProgress.SignedIn", m_signedIn);
            }

            return builder.Create();
        }

        public override void OnResume()
        {
            base.OnResume();
            // A cancelled source stays cancelled, so every resume needs a new one before starting
            // the attempt, which runs without being awaited.
            _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            SignInAsync().Forget();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Cancels the in-flight attempt; SignInAsync checks the token after its await and
            // stops there.
            _cancellationTokenSource.Cancel();
        }

        private async System.Threading.Tasks.Task SignInAsync()
        {
            // Reset first so that a cancelled or failed attempt reports false to OnDismiss.
            m_signedIn = false;

            var client = new AndroidHoursTrackerCloudClient();

            var token = _cancellationTokenSource.Token;
            var result = await client.TryAuthenticate(m_username, m_password, token);
            // After a pause the result is discarded without touching UI or stored credentials.
            if (token.IsCancellationRequested) return;
            var activity = this.Activity;

            // Only an explicit false clears stored credentials, and m_signedIn becomes true only
            // for an explicit true.
            if (result.ValidCredentials == false)
            {
                AndroidHoursTrackerCloudClient.ClearCredentials();
            }
            this.m_signedIn = result.ValidCredentials == true;
            // The username is stored and the result alert shown only when HandledGenericProblems
            // returns false.
            if (!result.HandledGenericProblems(this))
            {
                AndroidHoursTrackerCloudClient.SetUsername(m_username);

                // Uses the activity captured before the posted work runs.
                activity.RunOnUiThread(() =>
                {
                    var builder = new AlertDialog.Builder(activity);
                    builder.SetNeutralButton("Ok", delegate { });
                    var message = "You have successfully signed into the Hours Tracker cloud service " +
                                  "allowing you to backup your data to the cloud.";

                    CloudSubscriptionStatus subscriptionStatus;
                    DateTime? subscriptionExpiration;
                    AndroidHoursTrackerCloud.GetSubscriptionStatus(out subscriptionStatus, out subscriptionExpiration);

                    // The message branch depends on IsCloudSubscribed, while the status and
                    // expiration read above only shape the subscribed text.
                    if (!AndroidHoursTrackerCloud.IsCloudSubscribed())
                    {
                        FlurryAgent.LogEvent("Inactive subscription on sign-in");

                        message += "\n\nYour subscription to the Hours Tracker cloud service is inactive.";

                        builder.SetPositiveButton("Subscribe", delegate
                        {
                            FlurryAgent.LogEvent("Tap Hours Tracker subscribe link");
                            FlurryAgent.LogEvent("Browse cloud subscription plans");

                            var subscribeIntent = new Intent(Intent.ActionView,
                                                             Android.Net.Uri.Parse(
                                                                 HoursTrackerCloud.SubscribePageUri.AbsoluteUri));
                            activity.StartActivity(subscribeIntent);
                        });
                    }
                    else
                    {
                        // Any status other than Trial is worded as "paid".
                        var statusString = subscriptionStatus == CloudSubscriptionStatus.Trial
                                               ? "free trial"
                                               : "paid";

                        if (subscriptionExpiration.HasValue)
                        {
                            // The UTC expiration is converted to local time and shown as a long
                            // date.
                            message += String.Format("\n\nYour {0} subscription to the Hours Tracker cloud service expires {1}.", statusString, DateTimeKindExtensions.ToLocalTimeFast(subscriptionExpiration.Value).ToLongDateString());
                        }
                        else
                        {
                            message += String.Format("\n\nYour {0} subscription to the Hours Tracker cloud service does not expire.", statusString);

                        }
                    }

                    builder.SetMessage(message);

                    var dialog = builder.Create();
                    // Only the result alert's dismissal triggers SignInSuccessAlertDismissed; the
                    // progress dialog's own dismissal is reported separately in OnDismiss.
                    dialog.DismissEvent += (sender, e) =>
                        {
                            var listener = activity as IHoursTrackerCloudSignInFragmentController;
                            if (listener != null)
                            {
                                listener.SignInSuccessAlertDismissed();
                            }
                        };
                    dialog.Show();

                    // Closing the progress fragment runs OnDismiss, which reports m_signedIn to
                    // the controller.
                    Dismiss();
                });
            }
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            var listener = this.Activity as IHoursTrackerCloudSignInFragmentController;
            if (listener != null)
            {
                listener.SignInDialogDismissed(m_signedIn);
            }
            base.OnDismiss(dialog);
        }

        /// <summary>
        /// Stores the same three keys that OnCreateDialog reads back on recreation.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("CloudSignInProgress.Username", m_username);
            outState.PutString("CloudSignInProgress.Password", m_password);
            outState.PutBoolean("CloudSignInProgress.SignedIn", m_signedIn);
        }
    }
}
