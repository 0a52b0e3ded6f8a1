/*
 * Presents the cloud sign-in form and hands the entered credentials to a
 * CloudSignInProgressFragment, which does the actual authentication. When a username is already
 * stored, the form is prefilled and the link below it acts as "Log Out"; otherwise it reads "Sign
 * Up" and opens the sign-up activity. m_showingCredentials tracks which role the link has and is
 * saved across recreation.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class HoursTrackerCloudSignInFragment : DialogFragment
    {
        private HyperlinkTextView m_forgotPasswordLink;
        private const string RevokeCredentialsButtonText = "Log Out";
        private bool m_showingCredentials = false;
        private EditText m_passwordTextEdit;
        private TextView m_revokeButtonText;
        private EditText m_usernameTextEdit;
        private const string SignUpButtonText = "Sign Up";

        public HoursTrackerCloudSignInFragment()
        {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var builder = new AlertDialog.Builder(Activity);

            AlertDialog.Builder title = builder.SetTitle("Sign In to Cloud Service");

            Android.Views.View view = Activity.LayoutInflater.Inflate(Resource.Layout.CloudSignIn, null);
            m_forgotPasswordLink = view.FindViewById<HyperlinkTextView>(Resource.Id.hyperlink);
            m_passwordTextEdit = view.FindViewById<EditText>(Resource.Id.passwordText);
            m_usernameTextEdit = view.FindViewById<EditText>(Resource.Id.usernameText);
            m_revokeButtonText = view.FindViewById<TextView>(Resource.Id.revokeCredentialsButtonText);

            if (savedInstanceState != null)
            {
                // The restored flag can be overridden just below when a stored username exists.
                m_showingCredentials = savedInstanceState.GetBoolean("CloudSignInFragment.ShowingCredentials");
            }

            // A stored username forces showing-credentials mode with an empty password field, so
            // the user must retype the password.
            var activeUsername = AndroidHoursTrackerCloudClient.GetUsername();
            if (!string.IsNullOrEmpty(activeUsername))
            {
                m_usernameTextEdit.Text = activeUsername;
                m_passwordTextEdit.Text = "";
                TransitionToShowingCredentials();
            }

            // The empty handler still closes the dialog, which leads to OnDismiss.
            builder.SetNegativeButton("Cancel", (sender, e) => { });
            builder.SetPositiveButton("Sign In", (sender, e) =>
                {
                    // The comparison lowercases the text, so "Sign Up" or "SIGN UP" also opens the
                    // service address dialog instead of signing in.
                    if (this.m_usernameTextEdit.Text.ToLower() == "sign up")
                    {
                        var dialogId = new SetServiceAddressFragment();
                        dialogId.Show(this.Activity.FragmentManager, "SetServiceAddress");
                    }
                    else
                    {
                        // The progress fragment receives the field texts as they are at the click.
                        var progressDialog =
                            new CloudSignInProgressFragment(this.m_usernameTextEdit.Text, this.m_passwordTextEdit.Text);
                        progressDialog.Show(this.Activity.FragmentManager, "Cloud sign in progress");
                    }
                });

            // The link's action follows m_showingCredentials: log out and clear the fields, or
            // open sign-up and close this dialog.
            m_revokeButtonText.StyleAsHyperlink(x =>
                {
                    if (m_showingCredentials)
                    {
                        AndroidHoursTrackerCloudClient.ClearCredentials();
                        this.m_usernameTextEdit.Text = string.Empty;
                        this.m_passwordTextEdit.Text = string.Empty;
                        TransitionToNotShowingCredentialsFragment();
                    }
                    else
                    {
                        this.Activity.StartActivity(typeof(HoursTrackerCloudSignUpActivity));
                        this.Dismiss();
                    }
                });

            // Uses the same path as HoursTrackerCloud.ForgotPasswordPage, resolved against the
            // current web site base.
            m_forgotPasswordLink.Uri = new Uri(HoursTrackerCloud.GetBaseWebSiteUri(), "/Account/Recover");

            builder.SetView(view);

            return builder.Create();
        }

        /// <summary>
        /// Always reports false; the real sign-in outcome is reported by the progress fragment's
        /// own OnDismiss.
        /// </summary>
        public override void OnDismiss(IDialogInterface dialog)
        {
            var listener = this.Activity as IHoursTrackerCloudSignInFragmentController;
            if (listener != null)
            {
                listener.SignInDialogDismissed(false);
            }
            base.OnDismiss(dialog);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutBoolean("CloudSignInFragment.ShowingCredentials", m_showingCredentials);
        }

        /// <summary>
        /// Sets the flag immediately, while the link text change is posted to the UI thread.
        /// </summary>
        private void TransitionToShowingCredentials()
        {
            m_showingCredentials = true;
            Activity.RunOnUiThread(() => m_revokeButtonText.Text = RevokeCredentialsButtonText);
        }

        private void TransitionToNotShowingCredentialsFragment()
        {
            m_showingCredentials = false;
            Activity.RunOnUiThread(() => m_revokeButtonText.Text = SignUpButtonText);
        }
    }
}
