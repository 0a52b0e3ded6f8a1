/*
 * Base activity that owns a lazily built billing client, starts the purchase flows for two
 * upgrades and passes their results back to that client. On resume it warns when Drive backup is
 * on but cannot run, and on pause it may start the automatic backup service. Two static flags are
 * shared by every instance, so the purchase refresh and the backup warning run once until
 * something clears them; SynchronizePurchasesAgain clears the purchase flag. The purchases-updated
 * receiver is registered in OnResume and unregistered in OnPause. OnDestroy disposes the billing
 * client only if it was created, then puts a fresh Lazy in its place.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using System;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Model;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    public abstract class DataManagerActivity : HoursTrackerActivity
    {
        /// <summary>
        /// Static, so the backup credential check in OnResume runs for the first activity that
        /// resumes, not again for later ones.
        /// </summary>
        private static bool _playGamesSignin;
        /// <summary>
        /// Built on first access through BillingService. OnDestroy disposes it and installs a new
        /// Lazy, so any later access builds a fresh client.
        /// </summary>
        private Lazy<BillingClient> _dataManager;
        /// <summary>
        /// Request code for the pro purchase flow. OnActivityResult treats it and RC_SIGN_IN the
        /// same way.
        /// </summary>
        private const int RC_UNUSED = 1001;
        private const int RC_SIGN_IN = 1002;
        /// <summary>
        /// SynchronizePurchasesAgain clears this, so the next OnStart refreshes purchases again.
        /// </summary>
        private static bool _inAppPurchaseSyncronized;

        private PurchasesUpdatedReceiver _purchasesUpdatedReceiver;

        /// <summary>
        /// Both constructors set up the same Lazy. This one is the runtime's constructor for
        /// wrapping an existing Java object.
        /// </summary>
        protected DataManagerActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            _dataManager = new Lazy<BillingClient>(() => new BillingClient(this));
        }

        protected DataManagerActivity()
        {
            _dataManager = new Lazy<BillingClient>(() => new BillingClient(this));
        }

        public static void SynchronizePurchasesAgain()
        {
            _inAppPurchaseSyncronized = false;
        }

        internal BillingClient BillingService
        {
            get
            {
                return _dataManager.Value; 
            }
        }

        /// <summary>
        /// Shows the premium upgrade purchase dialog.
        /// </summary>
        public void ShowPremiumUpgradePurchaseDialog()
        {
            FlurryAgent.LogEvent("In App Purchase - Show Dialog");
            FlurryAgent.LogEvent("In App Purchase - Premium Upgrade Clicked");
            // The pending intent is fetched in a continuation after the service manager is ready,
            // and the launch is moved to the UI thread. If no intent comes back, the click does
            // nothing.
            var task = BillingService.GetServiceManagerAsync()
                .ContinueWith(t =>
                {
                    var pendingIntent = t.Result.GetProPurchaseIntent();

                    if (pendingIntent != null)
                    {
                        RunOnUiThread(() =>
                        {
                            StartIntentSenderForResult(
                                pendingIntent.IntentSender, 
                                RC_UNUSED,
                                new Intent(), 0, 0, 0);
                        });
                    }
                });
        }

        /// <summary>
        /// Shows the personal upgrade purchase dialog.
        /// </summary>
        public void ShowPersonalUpgradePurchaseDialog()
        {
            FlurryAgent.LogEvent("In App Purchase - Show Dialog");
            FlurryAgent.LogEvent("In App Purchase - Personal Upgrade Clicked");
            var task = BillingService.GetServiceManagerAsync()
                .ContinueWith(t =>
                {
                    // Uses the add-on intent and RC_SIGN_IN, where the pro flow uses RC_UNUSED.
                    // Both results go to the same handling in OnActivityResult.
                    var pendingIntent = t.Result.GetAddOnPurchaseIntent();

                    if (pendingIntent != null)
                    {
                        RunOnUiThread(() =>
                        {
                            StartIntentSenderForResult(
                                pendingIntent.IntentSender, 
                                RC_SIGN_IN,
                                new Intent(), 0, 0, 0);
                        });
                    }
                });
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only results for the two purchase request codes are handled here. A non-Ok result,
            // such as the user backing out, calls InAppPurchaseCancelled. An Ok result that the
            // billing client rejects is only logged.
            if ((requestCode == RC_UNUSED) || (requestCode == RC_SIGN_IN))
            {
                if (resultCode == Result.Ok)
                {
                    if (!BillingService.HandleActivityResult(data))
                    {
                        AndroidLog.Error(GetType().Name, "processActivityResult returned false {0}", requestCode);
                    }
                }
                else
                {
                    AndroidLog.Warn(GetType().Name, "activityResult was not Ok {0}", resultCode.ToString());
                    InAppPurchaseCancelled();
                }
            }
        }

        /// <summary>
        /// Hook for subclasses; the default does nothing.
        /// </summary>
        protected virtual void InAppPurchaseCancelled()
        {

        }

        protected override void OnStart()
        {
            base.OnStart();

            // The flag is set before the refresh starts, so the refresh is not started again until
            // SynchronizePurchasesAgain clears the flag, whatever its outcome.
            if (!_inAppPurchaseSyncronized)
            {
                _inAppPurchaseSyncronized = true;

                BillingService.RefreshPurchasesAsync().EatErrors();
            }
        }

        private bool IsGoogleDriveSyncTurnedOn()
        {
            return AppServices2.UserSettingsProvider.GetSettingValueForName(SettingsConstants.DriveFilesBackupSettingName)
                == BooleanSetting.On;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, unlike the one-time backup check below.
            AndroidHoursTrackerCloudClient.UpdateSubscriptionsFromBackground();

            if (!_playGamesSignin)
            {
                _playGamesSignin = true;

                if (IsGoogleDriveSyncTurnedOn())
                {
                    bool credentialsProblem = false;
                    bool authProblem = false;

                    // Missing credentials take precedence. When they are absent the subscription
                    // check is skipped and the credentials message is shown.
                    if (!AndroidHoursTrackerCloudClient.AreCredentialsAvailable())
                    {
                        credentialsProblem = true;
                    }
                    else if (!AndroidHoursTrackerCloud.IsCloudSubscribed())
                    {
                        authProblem = true;
                    }

                    if (credentialsProblem || authProblem)
                    {
                        var scolds = credentialsProblem
                            ? "Your Google Drive backup credentials were lost. Log in again or disable backup in Settings"
                            : "Your Google Drive backup is not signed in. Log in again or disable backup in Settings";

                        // The asterisk at index 0 is a placeholder that the span over [0,1) draws
                        // as the error icon. The message text is appended after it.
                        var spannable = new SpannableStringBuilder("*");
                        spannable.SetSpan(
                            new ImageSpan(this, Resource.Drawable.ic_error_white_18dp, SpanAlign.Baseline),
                            0, 1, SpanTypes.ExclusiveExclusive);

                        spannable.Append(scolds);
                        Toast.MakeText(this, spannable, ToastLength.Long).Show();
                    }
                }
            }

            // A new receiver is made on each resume and shares the activity's billing Lazy.
            // OnPause unregisters it, so the two calls must stay paired.
            _purchasesUpdatedReceiver = new PurchasesUpdatedReceiver(_dataManager);

            var filter = new IntentFilter(MessageConstants.PurchasesListUpdated);

            RegisterReceiver(_purchasesUpdatedReceiver, filter);
        }

        private void StartGoogleDriveBackupService()
        {
            if (IsGoogleDriveSyncTurnedOn())
            {
                if (AndroidHoursTrackerCloudClient.AreCredentialsAvailable())
                {
                    if (AndroidHoursTrackerCloud.IsCloudSubscribed())
                    {
                        var dt = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context)
                            .GetDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey);

                        // Backup starts when no automatic backup time is stored, when more than
                        // 14400 seconds (4 hours) have passed, or when data changed and more than
                        // 2 minutes have passed. For example, a change 3 minutes after the last
                        // backup triggers one, while a change after 1 minute does not.
                        if (!dt.HasValue
                            || (DateFormatter.ElapsedSince(dt.Value).TotalSeconds > 14400)
                            || (AppContext.DataChanged &&
                                DateFormatter.ElapsedSince(dt.Value).TotalMinutes > 2.0))
                        {
                            // Cleared before the service starts, so the same change does not
                            // trigger another backup on the next pause.
                            AppContext.DataChanged = false;

                            Intent googleDriveBackupIntent = new Intent(this, typeof(CloudAutomaticBackupIntentService));

                            StartService(googleDriveBackupIntent);
                        }
                    }
                }
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // If tracking is still on but the location permissions are gone, tracking is turned
            // off, the jobs list order is reset to A to Z, and a dialog explains why.
            if (LocationSettings.IsLocationTrackingEnabled)
            {
                if (!HTApplication.HasLocationPermissions())
                {
                    LocationSettings.IsLocationTrackingEnabled = false;
                    JobsListFragment.SetJobsListOrderSelection(UiModelJobSortOrder.AtoZ);
                    CreateExplainPermissionsRequiredDialog(new DoNothingDialogController(), int.MinValue)
                        .Show(FragmentManager, "ExplainPermission");
                }
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Matches the RegisterReceiver call in OnResume.
            UnregisterReceiver(_purchasesUpdatedReceiver);

            StartGoogleDriveBackupService();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Only a client that was actually created is disposed. The replacement Lazy keeps
            // BillingService usable if it is accessed after destroy.
            if (_dataManager.IsValueCreated)
            {
                _dataManager.Value.Dispose();

                _dataManager = new Lazy<BillingClient>(() => new BillingClient(this));
            }

            if (_purchasesUpdatedReceiver != null)
            {
                _purchasesUpdatedReceiver.Dispose();
                _purchasesUpdatedReceiver = null;
            }
        }
    }
}
