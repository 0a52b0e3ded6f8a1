/*
 * Shows a progress dialog while a cloud backup is downloaded from a stored location and the local
 * database is restored from it. The location survives recreation through the saved-state bundle.
 * Each OnResume starts the download, and OnPause cancels the token so a paused run's result is
 * dropped. The next resume starts again with a fresh token source. On success it shows a toast,
 * returns to HomeActivity and dismisses; on failure it logs and shows an alert.
 */
#nullable disable
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using System;
using System.Threading;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class CloudRestoreBackupProgressFragment : DialogFragment
    {
        /// <summary>
        /// Set by the constructor, or read back from saved state in OnCreateDialog.
        /// </summary>
        private Uri databaseLocation;
        /// <summary>
        /// Cancelled in OnPause and replaced in OnResume, because a cancelled source cannot be
        /// reset.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Parameterless constructor for framework recreation; databaseLocation then comes from the
        /// saved bundle.
        /// </summary>
        [Obsolete("not for you, for android.")]
        public CloudRestoreBackupProgressFragment()
        {
        }

        public CloudRestoreBackupProgressFragment(Uri databaseLocation)
        {
            this.databaseLocation = databaseLocation;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // The key must match the one read in OnCreateDialog.
            outState.PutString("DatabaseLocation", databaseLocation.AbsoluteUri);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var builder = new AlertDialog.Builder(Activity);

            View view = Activity.LayoutInflater.Inflate(Resource.Layout.cloud_progress_dialog, null);

            if (savedInstanceState != null)
            {
                databaseLocation = new Uri(savedInstanceState.GetString("DatabaseLocation"));
            }

            builder.SetMessage("Downloading backup...")
                .SetView(view);

            return builder.Create();
        }

        public override void OnResume()
        {
            base.OnResume();
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                _cancellationTokenSource = new CancellationTokenSource();
            }
            // Each resume starts the whole download again.
            DownloadBackupAndRestoreData().Forget();
        }

        public override void OnPause()
        {
            base.OnPause();
            _cancellationTokenSource.Cancel();
        }

        private async System.Threading.Tasks.Task DownloadBackupAndRestoreData()
        {
            var client = new AndroidHoursTrackerCloudClient();
            // Taken once, so replacing the source in a later OnResume does not change this run's
            // check.
            CancellationToken token = _cancellationTokenSource.Token;
            CloudResult<BackupModel> restoreResult = await client.DownloadDatabaseBackup(databaseLocation, token);

            // Checked after the await: a pause during the download drops the result without
            // restoring anything.
            if (token.IsCancellationRequested)
            {
                return;
            }

            // If the download succeeds, then attempt to restore the backup
            Activity? activity = Activity;

            // Activity is null once the fragment is detached, leaving nowhere to show results.
            if (activity == null)
            {
                return;
            }

            try
            {
                // If HandledGenericProblems reports true, stop here and leave the database
                // untouched.
                if (restoreResult.HandledGenericProblems(this))
                {
                    return;
                }

                bool successfullyRestored = AppContext.RestoreDatabase(restoreResult.Value.File);

                if (successfullyRestored)
                {
                    // Navigation and the toast are sent to the UI thread.
                    activity.RunOnUiThread(OnBackupRestored);
                }
                else
                {
                    // Thrown so that a false result gets the same logging and alert as an
                    // exception.
                    throw new Exception("An unknown error occurred attempting to restore your data.");
                }
            }
            catch (Exception deserializeException)
            {
                AndroidLog.Error("CloudRestoreBackupProgressFragment", "Receiving new data had an exception {0}", new object[]
                {
                    deserializeException.Message
                });

                var messageBoxBuilder = new AlertDialog.Builder(activity);
                messageBoxBuilder.SetNeutralButton("Sure!", delegate
                {
                });
                messageBoxBuilder.SetMessage("New data was receved but couldn't be processed. No data was changed on your device. Do you want to contact support to check in on the issue?");

                messageBoxBuilder.Create().Show();
                Dismiss();
            }
        }

        private void OnBackupRestored()
        {
            var intent = new Intent(Android.App.Application.Context, typeof(HomeActivity));
            // ClearTop brings an existing HomeActivity to the front and closes the activities
            // above it.
            intent.AddFlags(ActivityFlags.ClearTop);

            Toast.MakeText(Android.App.Application.Context, Resource.String.backup_restored, ToastLength.Short).Show();

            DataManagerActivity.SynchronizePurchasesAgain();
            StartActivity(intent);
            Dismiss();
        }
    }
}
