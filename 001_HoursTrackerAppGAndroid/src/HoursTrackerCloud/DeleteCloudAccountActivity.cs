/*
 * Screen that deletes the user's cloud account only after three checks pass: the confirmation
 * field reads exactly DELETE, the entered username and password authenticate, and the user accepts
 * a final warning dialog. Tapping the layout starts the whole chain, and any failed check shows a
 * dialog with only an OK button and stops there. The delete call runs on the same client instance
 * that just authenticated. Stored credentials are cleared and the activity closed only after the
 * success dialog is dismissed.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Threading;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    [Activity(Label = "Delete Account")]
    public class DeleteCloudAccountActivity : DataManagerActivity
    {
        /// <summary>
        /// The whole layout serves as the delete button, and its Click handler drives the entire
        /// flow.
        /// </summary>
        private LinearLayout _deleteAccountLayout;

        private EditText _usernameEditText;
        private EditText _passwordEditText;
        private EditText _confirmDeleteEditText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ActionBar.SetDisplayHomeAsUpEnabled(true);

            SetContentView(Resource.Layout.delete_account);

            _deleteAccountLayout = FindViewById<LinearLayout>(Resource.Id.deleteAccountLinearLayout);
            _usernameEditText = FindViewById<EditText>(Resource.Id.cloudAccountInfoUsername);
            _passwordEditText = FindViewById<EditText>(Resource.Id.deleteAccountPasswordEditText);
            _confirmDeleteEditText = FindViewById<EditText>(Resource.Id.deleteConfirmEditText);

            _deleteAccountLayout.Click += async (object sender, EventArgs args) =>
            {
                // The comparison is exact and case-sensitive, so "delete" or "DELETE " with a
                // trailing space is refused.
                if (_confirmDeleteEditText.Text != "DELETE")
                {
                    var noDeleteTextDialogBuilder = new Android.App.AlertDialog.Builder(this);

                    // The button handler does nothing itself; pressing it just dismisses the
                    // dialog.
                    noDeleteTextDialogBuilder.SetNegativeButton("OK",
                      delegate (object s, DialogClickEventArgs a)
                      {
                          return;
                      });

                    noDeleteTextDialogBuilder.SetMessage("Type DELETE (in all caps) to confirm you want to delete your account.");
                    noDeleteTextDialogBuilder.Create().Show();
                    return;
                }

                #region Authentication

                // A new client is created on each tap, and the positive-button delegate below
                // captures this same instance, so DeleteAccount runs on the client whose login
                // just succeeded.
                var cloudClient = new AndroidHoursTrackerCloudClient();

                var attemptLogin = await cloudClient.TryAuthenticate(_usernameEditText.Text, _passwordEditText.Text,
                    CancellationToken.None);
                // A failed login gets one generic message and does not say whether the username or
                // the password was wrong.
                if (attemptLogin.IsSuccessful == false)
                {
                    var badUsernameDialogBuilder = new Android.App.AlertDialog.Builder(this);

                    badUsernameDialogBuilder.SetNegativeButton("OK",
                      delegate (object s, DialogClickEventArgs a)
                      {
                          return;
                      });

                    badUsernameDialogBuilder.SetMessage("Incorrect username and/or password.");
                    badUsernameDialogBuilder.Create().Show();
                }
                else
                {
                    var dialogBuilder = new Android.App.AlertDialog.Builder(this);

                    dialogBuilder.SetNegativeButton("Cancel",
                    delegate (object s, DialogClickEventArgs a)
                    {
                        return;
                    });

                    // This is the only path that deletes the account; Cancel just closes the
                    // dialog.
                    dialogBuilder.SetPositiveButton("Delete Account",
                    async delegate (object s, DialogClickEventArgs a)
                    {
                        var attemptDelete =
                            await cloudClient.DeleteAccount(CancellationToken.None);

                        if (attemptDelete.IsSuccessful == false)
                        {
                            var badUsernameDialogBuilder = new Android.App.AlertDialog.Builder(this);

                            badUsernameDialogBuilder.SetNegativeButton("OK",
                              delegate (object g, DialogClickEventArgs h)
                              {
                                  return;
                              });

                            badUsernameDialogBuilder.SetMessage("Delete Account failed. Please contact support for assistance.");
                            badUsernameDialogBuilder.Create().Show();

                        }
                        else
                        {

                            var accountDeletedDialogBuilder = new Android.App.AlertDialog.Builder(this);

                            // Clearing credentials and closing the screen wait until the user
                            // dismisses this dialog, not until the deletion succeeds.
                            accountDeletedDialogBuilder.SetNegativeButton("OK",
                              delegate (object i, DialogClickEventArgs l)
                              {
                                  AndroidHoursTrackerCloudClient.ClearCredentials();
                                  this.Finish();
                                  return;
                              });

                            accountDeletedDialogBuilder.SetMessage("Account Deleted.");
                            accountDeletedDialogBuilder.Create().Show();
                        }
                    });

                    dialogBuilder.SetTitle("Are you sure?");
                    dialogBuilder.SetMessage($"DELETE ACCOUNT is permanent and cannot be undone. Your account and all your data will be removed from HoursTracker Cloud, including any backups you have uploaded along with all history data.");
                    dialogBuilder.Create().Show();
                }

                #endregion
            };
        }
    }
}
