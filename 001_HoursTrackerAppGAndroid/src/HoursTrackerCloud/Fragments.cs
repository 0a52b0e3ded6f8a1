/*
 * Two dialog fragments run a manual cloud backup. The first asks for a backup name, prefilled with
 * today's local date, and its back-up button opens the second dialog with that name. The second
 * starts the upload in OnResume, cancels it in OnPause and keeps the name across recreation. If
 * the server reports the backup limit and suggests the oldest backup, it shows that backup and
 * offers to delete it and try again. Otherwise it either records the success time in shared
 * preferences or shows a generic failure message.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using System.Threading;
using System.Threading.Tasks;
using Android.Support.V4.Widget;
using Android.Graphics;
using Payload;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using AlertDialog = Android.App.AlertDialog;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class CloudManualBackupFragment : DialogFragment
    {
        /// <summary>
        /// Assigned in OnCreateDialog, so OnCreateView and okButton_Click depend on OnCreateDialog
        /// having run first.
        /// </summary>
        private EditText _editText;

        public CloudManualBackupFragment()
        {
            
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var builder = new AlertDialog.Builder(Activity);
                
            builder.SetTitle(Resource.String.manual_cloud_back_up_label);


            // Inflated without a parent because the alert dialog, not a view group, hosts this
            // view.
            var dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.cloud_manual_backup_fragment, null);
            _editText = dialogView.FindViewById<EditText>(Resource.Id._editText);

            builder.SetNegativeButton(Resource.String.cancel_button_text, delegate { });
            builder.SetPositiveButton(Resource.String.back_up, new EventHandler<DialogClickEventArgs>(okButton_Click));
            builder.SetView(dialogView);

            return builder.Create();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Only a first creation fills in the default name and forces the keyboard; after
            // recreation the field is left alone, so the user's text is not overwritten.
            if (savedInstanceState == null)
            {
                // The format resource receives the local short date, so the default name embeds
                // today's date.
                _editText.Text = string.Format(Resources.GetString(Resource.String.default_cloud_backup_label),
                    DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow).ToShortDateString());
                _editText.RequestFocus();
                Dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            }

            return view;
        }

        void okButton_Click(object sender, DialogClickEventArgs e)
        {
            // Whatever the user typed, including an empty string, becomes the backup name for the
            // progress dialog.
            new CloudManualBackupProgressFragment(_editText.Text).Show(Activity.FragmentManager, "cloudManualBackup");
        }

    }

    public class CloudManualBackupProgressFragment : DialogFragment
    {
        /// <summary>
        /// The parameterless constructor leaves this null, so recreation restores it from the
        /// bundle saved in OnSaveInstanceState.
        /// </summary>
        private string _backupName;
        /// <summary>
        /// Replaced on every OnResume, so a pause cancels only the upload that the latest resume
        /// started.
        /// </summary>
        private System.Threading.CancellationTokenSource _uploadCancellationTokenSource = new System.Threading.CancellationTokenSource();

        [Obsolete("not for you, for android.")]
        public CloudManualBackupProgressFragment()
        {
            
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("BackupName", _backupName);
        }

        public CloudManualBackupProgressFragment(string backupName)
        {
            _backupName = backupName;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var builder = new AlertDialog.Builder(Activity);
            var dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.manual_cloud_backup_progress_fragment, null);
            if (savedInstanceState != null)
            {
                _backupName = savedInstanceState.GetString("BackupName", _backupName);
            }

            builder.SetTitle(Resource.String.backing_up_progress_label);
            builder.SetView(dialogView);

            return builder.Create();
        }

        public override void OnResume()
        {
            base.OnResume();
            _uploadCancellationTokenSource = new System.Threading.CancellationTokenSource();
            // The upload runs without being awaited, so OnResume returns at once; every resume
            // starts a new upload.
            BackUpData().Forget();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Cancelling the token makes BackUpData stop at the token check after the upload
            // returns, so no dialog is shown for a paused fragment.
            _uploadCancellationTokenSource.Cancel();
        }


        private async Task BackUpData()
        {
            var cloudClient = new AndroidHoursTrackerCloudClient();
            var uploadToken = _uploadCancellationTokenSource.Token;
            var cloudResponse = await cloudClient.UploadManualBackup(_backupName, false, uploadToken);

            // A pause during the upload ends here without UI work; the next OnResume uploads
            // again.
            if (uploadToken.IsCancellationRequested)
                return;

            // Captured so the delegates below still have an activity after Dismiss has detached
            // this fragment.
            var activity = Activity;

            if (cloudResponse.HandledGenericProblems(this))
                return;

            // All four conditions must hold; a failure without a delete suggestion falls through
            // to the generic failure message.
            if (cloudResponse.IsSuccessful == false && cloudResponse.Value != null && cloudResponse.Value.BackupLimitExceeded && cloudResponse.Value.OldestBackupDeleteSuggestion != null)
            {
                var builder = new AlertDialog.Builder(activity);
                var dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.overflow_backup_fragment, null);

                var shop = dialogView.FindViewById<LinearLayout>(Resource.Id._clickLayout);
                var subscribeLabel = dialogView.FindViewById<TextView>(Resource.Id._subscribeLabel);
                // Unsubscribed users get the label styled as a link that logs two events and opens
                // the subscribe page; for everyone else the whole clickable row is hidden.
                if (AndroidHoursTrackerCloud.IsCloudUnsubscribed())
                    subscribeLabel.StyleAsHyperlink(delegate
                    {
                        FlurryAgent.LogEvent("Subscribe Clicked");
                        FlurryAgent.LogEvent("Back Up Failed Limit Reached Clicked");
                        var uri = Android.Net.Uri.Parse(HoursTrackerCloud.SubscribePageUri.AbsoluteUri);
                        var intent = new Intent(Intent.ActionView, uri);
                        activity.StartActivity(intent);
                    });
                else
                    shop.Visibility = ViewStates.Gone;

                // Reuses the backup list row layout to show the suggested backup's id, name,
                // device and its local creation date and time.
                var holder = CloudBackUpListItemPopulator.CreateViewHolder(dialogView);
                var item = cloudResponse.Value.OldestBackupDeleteSuggestion;
                CloudBackUpListItemPopulator.Populate(holder, new CloudBackupUiView()
                    {
                        DatabaseId = item.Id.ToString(),
                        Name = item.Name,
                        DeviceName = item.DeviceName,
                        BackupDate = DateTimeKindExtensions.ToLocalTimeFast(item.CreatedDateUtc).ToShortDateString(),
                        BackupTime = DateTimeExtensions.ToLocalShortTimeString(item.CreatedDateUtc)
                    });

                builder.SetTitle(Resource.String.back_up_limit_reached_label);
                builder.SetView(dialogView);
                // Deletes the suggested backup with no cancellation, then shows a fresh progress
                // dialog with the same name on the UI thread, which uploads again when it resumes.
                builder.SetPositiveButton(Resource.String.ok_button, async delegate
                {
                    await cloudClient.DeleteDatabaseBackup(cloudResponse.Value.OldestBackupDeleteSuggestion.Location, CancellationToken.None);
                    activity.RunOnUiThread(() =>
                        new CloudManualBackupProgressFragment(_backupName).Show(activity.FragmentManager, "cloudManualBackup"));
                });
                builder.SetNegativeButton(Resource.String.cancel_button_text, delegate { });
                builder.Create().Show();
                // The progress dialog closes as soon as the limit dialog is shown, so the two
                // never stack.
                Dismiss();
                return;
            }


            // Both outcomes are posted with RunOnUiThread, so the dialogs and the preference write
            // run on the UI thread.
            if (cloudResponse.IsSuccessful == false)
                activity.RunOnUiThread(ShowResultDialog);
            else
                activity.RunOnUiThread(() =>
                    {
                        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
                        var mEditor = sharedPreferences.Edit();
                        // Stores the UTC time of this successful backup under LastManualBackupKey.
                        mEditor.PutDateTime(AndroidHoursTrackerCloud.LastManualBackupKey, DateTime.UtcNow);
                        mEditor.Apply();

                        ShowCompleteDialog();
                    });

            return;
        }

        /// <summary>
        /// Shows the success message in a new dialog, then dismisses the progress dialog.
        /// </summary>
        private void ShowCompleteDialog()
        {
            var builder = new AlertDialog.Builder(Activity);
            builder.SetMessage(Resource.String.back_up_successful_label);
            builder.SetNeutralButton(Resource.String.ok_button, delegate { });
            builder.Create().Show();
            Dismiss();
        }

        /// <summary>
        /// Shows the generic failure message in a new dialog, then dismisses the progress dialog.
        /// </summary>
        private void ShowResultDialog()
        {
            var builder = new AlertDialog.Builder(Activity);
            builder.SetMessage(Resource.String.back_up_generic_problem_label);
            builder.SetPositiveButton(Resource.String.ok_button, delegate { });
            builder.Create().Show();
            Dismiss();
        }
    }
}
