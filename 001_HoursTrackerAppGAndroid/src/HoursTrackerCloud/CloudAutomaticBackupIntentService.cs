/*
 * Uploads one automatic cloud backup in the background without showing any status. If the upload
 * succeeds, it stores the current UTC time under LastAutomaticBackupKey in the default shared
 * preferences.
 */
#nullable disable
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Runtime;
using Android.Text;
using System;
using System.Threading;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    /// <summary>
    /// Attempts to back up a user's data. Does not show any status.
    /// </summary>
    [Service]
    public class CloudAutomaticBackupIntentService : IntentService
    {

        /// <summary>
        /// The name passed to IntentService names its worker thread.
        /// </summary>
        public CloudAutomaticBackupIntentService() :
        base("CloudAutomaticBackupIntentService")
        {
        }

        protected override void OnHandleIntent(Intent intent)
        {
            var client = new AndroidHoursTrackerCloudClient();
            // OnHandleIntent returns once the upload is started; the preference write happens in
            // the continuation.
            client.UploadAutomaticBackup(CancellationToken.None)
                  .ContinueWith(task =>{
                      // Only a result of exactly true records the time; false or null keeps the
                      // previous value.
                      if(task.Result.IsSuccessful == true){
                          var editor = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context)
                                                        .Edit();

                          editor.PutDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey, (DateTime?)DateTime.UtcNow);

                          // Apply saves the change asynchronously instead of blocking like Commit.
                          editor.Apply();
                      }
                  });
        }
    }
}
