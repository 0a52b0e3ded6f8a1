/*
 * Exercises cloud backup and account flows against a local CloudService started per test on a free
 * loopback port: setting the service address, sign-up through the web page bridge, sign-in, manual
 * and automatic backups, listing and restoring, token refresh, account deletion and the home
 * promo. The constructor clears credentials and points the app at the service through its own
 * address dialog. Dispose hands the database back, clears credentials, turns backups off and
 * removes the stored subscription status, so each test starts signed out and free. Helpers at the
 * end play the user's part by launching screens, filling dialogs and pressing buttons, while
 * UploadFromAnotherDevice talks HTTP directly to act as a second device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using Payload;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Xunit;
using AppContext = HoursTrackerApp.GAndroid.AppContext;

namespace HoursTracker.Tests
{
    /// <summary>
    /// The cloud backup jobs, run against the cloud service stand-in (stubs/CloudService), which each
    /// test starts on a free port of this machine. The app is pointed at it through its own
    /// service-address dialog before anything else runs.
    /// </summary>
    public class CloudTests : IDisposable
    {
        /// <summary>
        /// One password serves every account the helpers create, so SignIn and
        /// UploadFromAnotherDevice can authenticate without being told it.
        /// </summary>
        private const string Password = "secret-1";
        private readonly CloudService.CloudService _service;
        private readonly string _baseUrl;

        public CloudTests()
        {
            Assert.NotNull(AppHost.Application);

            // Binding port 0 lets the system pick a free port; the listener is stopped so the
            // service can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _service = new CloudService.CloudService(port);
            _baseUrl = "http://localhost:" + port;
            AndroidHoursTrackerCloudClient.ClearCredentials();
            // Starts signed out, then saves one address for both the API and the web site.
            SetServiceAddress(_baseUrl, _baseUrl);
        }

        public void Dispose()
        {
            AppHost.HandTheDatabaseAgain();
            AndroidHoursTrackerCloudClient.ClearCredentials();
            UserSettings.UserSettingsProvider.WriteSettingWithName(SettingsConstants.DriveFilesBackupSettingName, BooleanSetting.Off);
            // A fresh install's cloud subscription state: none stored, which reads as Free.
            PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit()
                .Remove(AndroidHoursTrackerCloud.StatusKey).Remove(AndroidHoursTrackerCloud.ExpirationDateKey).Apply();
            // The service is disposed last, after the app state that used it has been reset.
            _service.Dispose();
        }

        [Fact]
        public void SetServiceAddressFromTheSignInDialogPointsTheClientAtIt()
        {
            // The trailing slashes let the assertions show they are trimmed: both URLs and the
            // stored serviceAddress end without one.
            SetServiceAddress(_baseUrl + "/api/", _baseUrl + "/site/");

            Assert.Equal(_baseUrl + "/api", HoursTrackerCloud.BaseServiceUrl);
            Assert.Equal(_baseUrl + "/site", HoursTrackerCloud.BaseWebSiteUrl);
            Assert.Equal(_baseUrl + "/api", PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetString("serviceAddress", null));
            SignIn("address-user");
            // The sign-in must reach the new address, which shows as a POST to /token in the
            // service's request log.
            Assert.Contains("POST /token", _service.Requests);
        }

        [Fact]
        public void SignUpPageBridgeSignsTheNewUserIn()
        {
            // The cloud screen launched with the sign-up intent must start
            // HoursTrackerCloudSignUpActivity, read back as its last started intent.
            var cloud = AppHost.Launch<HoursTrackerCloudActivity>(HoursTrackerCloudActivity.CreateIntentWithSignUpOnResume(LaunchCloudScreen()));
            var signUpIntent = cloud.StartedIntents.Last();
            Assert.Equal(typeof(HoursTrackerCloudSignUpActivity), signUpIntent.Component.Type);

            var signUp = AppHost.Launch<HoursTrackerCloudSignUpActivity>(signUpIntent);
            var page = (WebView)signUp.ContentView;
            Assert.Equal(_baseUrl + "/Account/Register", page.Url);
            // JavaScript must be on for the page's script to reach the bridge registered on the
            // WebView.
            Assert.True(page.Settings.JavaScriptEnabled);

            // The page's script calls logIn on the bridge once the account is made.
            _service.AddAccount("new-user@example.test", "new-password");
            // The bridge is taken from the WebView's registered interfaces under the shared key
            // and called directly, as the page's script would call it.
            var bridge = (HoursTrackerCloudSignUpJavaScriptBridge)page.JavascriptInterfaces[Constants.CloudSignupWebViewBridgeKey];
            bridge.LogIn("new-user@example.test", "new-password");

            // Signing in after LogIn happens in the background, so the test waits until
            // credentials exist for the new username.
            Assert.True(AppHost.WaitFor(() => AndroidHoursTrackerCloudClient.AreCredentialsAvailable()
                && AndroidHoursTrackerCloudClient.GetUsername() == "new-user@example.test"));
        }

        [Fact]
        public void SignInStoresTheAccountAndItsSubscription()
        {
            // Date drops the time part, so the stored expiry can be compared for exact equality.
            var expires = DateTime.UtcNow.Date.AddDays(30);
            _service.AddAccount("sign-in-user", Password);
            _service.MarkSubscribed("sign-in-user", expires);

            var cloud = SignIn("sign-in-user");

            Assert.True(AndroidHoursTrackerCloudClient.AreCredentialsAvailable());
            Assert.Equal(ViewStates.Visible, cloud.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.activeAccountView).Visibility);
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            // The subscription lands in default preferences as status "Active" with that exact
            // expiry.
            Assert.Equal("Active", preferences.GetString(AndroidHoursTrackerCloud.StatusKey, null));
            Assert.Equal(expires, preferences.GetDateTime(AndroidHoursTrackerCloud.ExpirationDateKey));
        }

        [Fact]
        public void SignInWithAWrongPasswordKeepsNoCredentials()
        {
            _service.AddAccount("wrong-password-user", Password);
            // PressSignIn returns with the progress dialog still up, and the service then refuses
            // the wrong password.
            var cloud = PressSignIn("wrong-password-user", "not-the-password");
            var progress = (DialogFragment)cloud.FragmentManager.FindFragmentByTag("Cloud sign in progress");

            // The refusal is shown in front of the progress dialog; its OK closes both.
            Assert.True(AppHost.WaitFor(() => cloud.ShownDialogs.LastOrDefault() != progress.Dialog));
            PressFront(cloud, DialogButtonType.Positive);
            Assert.Null(cloud.FragmentManager.FindFragmentByTag("Cloud sign in progress"));
            // After the refusal, no credentials and no username are kept.
            Assert.False(AndroidHoursTrackerCloudClient.AreCredentialsAvailable());
            Assert.True(string.IsNullOrEmpty(AndroidHoursTrackerCloudClient.GetUsername()));
        }

        [Fact]
        public void BackUpNowReadsTheDatabaseThenStopsAtTheHiddenConnectionString()
        {
            // SignIn creates this account without a subscription.
            var cloud = SignIn("manual-backup-user");
            cloud.FindViewById<RelativeLayout>(HoursTrackerApp.GAndroid.Resource.Id.backUpNowView).PerformClick();
            var nameDialog = (DialogFragment)cloud.FragmentManager.FindFragmentByTag("CloudManualBackupFragmentTag");
            // The name is typed into the backup-name dialog; Positive starts the upload and its
            // progress dialog.
            nameDialog.Dialog.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id._editText).Text = "Before the move";
            AppHost.Press(nameDialog, DialogButtonType.Positive);
            var progress = (DialogFragment)cloud.FragmentManager.FindFragmentByTag("cloudManualBackup");

            // GetDatabaseAsBytes closes the database to read its file; the token read that
            // follows reopens it through AppContext.CreateOrReuseConnection, whose connection
            // string is string.Format(StringTable.GetText(3056), dbPath): a hidden string. So the
            // upload never leaves the device and the result reads as a communication problem,
            // shown in front of the progress dialog; its OK closes both.
            Assert.True(AppHost.WaitFor(() => cloud.ShownDialogs.LastOrDefault() != progress.Dialog));
            PressFront(cloud, DialogButtonType.Positive);
            Assert.Null(cloud.FragmentManager.FindFragmentByTag("cloudManualBackup"));
            // The service holds no backup for the user, and no last manual backup time is stored.
            Assert.Empty(_service.BackupsOf("manual-backup-user"));
            Assert.Null(PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetDateTime(AndroidHoursTrackerCloud.LastManualBackupKey));
        }

        [Fact]
        public void PausingTheAppStartsTheAutomaticBackup()
        {
            _service.AddAccount("automatic-backup-user", Password);
            _service.MarkSubscribed("automatic-backup-user", DateTime.UtcNow.AddDays(30));
            var cloud = SignIn("automatic-backup-user");
            // With no last automatic backup recorded, pausing home later starts one.
            PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit().PutDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey, null).Apply();
            var enable = cloud.FindViewById<CheckBox>(HoursTrackerApp.GAndroid.Resource.Id.enableCloudBackupsView);
            // For a subscribed account, tapping the sign-in row checks the backups box, and after
            // the screen finishes the backup setting reads On.
            cloud.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.signInView).PerformClick();
            Assert.True(enable.Checked);
            cloud.Finish();
            Assert.Equal(BooleanSetting.On, UserSettings.UserSettingsProvider.GetSettingValueForName(SettingsConstants.DriveFilesBackupSettingName));

            var home = AppHost.Launch<HomeActivity>();
            home.PerformPause();

            var backup = home.StartedIntents.Last();
            Assert.Equal(typeof(CloudAutomaticBackupIntentService), backup.Component.Type);
            // Android runs the service's work; the upload stops where the manual one does, at
            // the hidden connection string, before any request.
            new CloudAutomaticBackupIntentService().PerformHandleIntent(backup);
            Assert.Empty(_service.BackupsOf("automatic-backup-user"));
        }

        [Fact]
        public void AnAccountThatPaidNothingCannotTurnOnCloudBackups()
        {
            // A signed-in account never marked subscribed shows the inactive account view.
            var cloud = SignIn("unpaid-user");
            Assert.Equal(ViewStates.Visible, cloud.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.inactiveAccountView).Visibility);

            // Tapping the sign-in row leaves the checkbox off and the backup setting not On.
            cloud.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.signInView).PerformClick();

            Assert.False(cloud.FindViewById<CheckBox>(HoursTrackerApp.GAndroid.Resource.Id.enableCloudBackupsView).Checked);
            Assert.NotEqual(BooleanSetting.On, UserSettings.UserSettingsProvider.GetSettingValueForName(SettingsConstants.DriveFilesBackupSettingName));
        }

        [Fact]
        public void AutomaticBackupWaitsFourHoursUnlessDataChangedMoreThanTwoMinutesAgo()
        {
            _service.AddAccount("backup-rules-user", Password);
            _service.MarkSubscribed("backup-rules-user", DateTime.UtcNow.AddDays(30));
            SignIn("backup-rules-user");
            UserSettings.UserSettingsProvider.WriteSettingWithName(SettingsConstants.DriveFilesBackupSettingName, BooleanSetting.On);
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

            // Case one: the last backup was a minute ago and data changed; one minute is under the
            // two-minute gap, so the pause starts no backup.
            preferences.Edit().PutDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey, DateTime.UtcNow.AddMinutes(-1)).Apply();
            AppContext.DataChanged = true;
            var home = AppHost.Launch<HomeActivity>();
            home.PerformPause();
            Assert.DoesNotContain(home.StartedIntents, i => i.Component?.Type == typeof(CloudAutomaticBackupIntentService));

            // Case two: three minutes have passed, more than two, and data is still changed, so
            // this pause starts the backup and clears DataChanged.
            preferences.Edit().PutDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey, DateTime.UtcNow.AddMinutes(-3)).Apply();
            home.PerformResume();
            home.PerformPause();
            Assert.Contains(home.StartedIntents, i => i.Component?.Type == typeof(CloudAutomaticBackupIntentService));
            Assert.False(AppContext.DataChanged);

            // Case three: three hours is under four and DataChanged is now false, so no intent is
            // added; the count taken just before must not grow.
            preferences.Edit().PutDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey, DateTime.UtcNow.AddHours(-3)).Apply();
            var started = home.StartedIntents.Count;
            home.PerformResume();
            home.PerformPause();
            Assert.Equal(started, home.StartedIntents.Count);
        }

        [Fact]
        public void ListBackupsAndRestoreOneStopsAtTheHiddenConnectionString()
        {
            AppContext.SharedDataManager.InsertIntoDatabase(new Job { JobName = "Untouched by a failed restore" });
            var cloud = SignIn("restore-user");
            // The live database file's bytes are uploaded as another device's backup, so the list
            // has exactly one entry to restore.
            UploadFromAnotherDevice("restore-user", "Friday evening", File.ReadAllBytes(AppContext.GetDatabaseFilepath()), "Other Tablet");
            var kept = _service.BackupsOf("restore-user").Single();

            cloud.FindViewById<RelativeLayout>(HoursTrackerApp.GAndroid.Resource.Id.viewBackupsView).PerformClick();
            var list = AppHost.Launch<CloudBackupsListActivity>(cloud.StartedIntents.Last());
            var fragment = (CloudBackupsListFragment)list.FragmentManager.FindFragmentByTag("cloudBackupsListFragment");
            var adapter = (CloudBackupListAdapter)fragment.ListAdapter;
            // The user switches away before the list arrives and comes back; the list still loads.
            list.PerformPause();
            list.PerformResume();
            // The adapter fills in the background; WaitFor keeps checking until its one row
            // appears.
            Assert.True(AppHost.WaitFor(() => adapter.Count == 1));
            var row = adapter.GetView(0, null, fragment.ListView);
            Assert.Equal("Friday evening", row.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.textview_item_name).Text);
            Assert.Equal("Other Tablet", row.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.device_name).Text);
            // The date column shows the backup's UTC creation time, converted to local and printed
            // as a short date.
            Assert.Equal(kept.CreatedDateUtc.ToLocalTime().ToShortDateString(), row.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.date).Text);

            fragment.ListView.PerformItemClick(row, 0, 0);
            // Confirming the restore must still send the download request to the service, shown by
            // the request log below.
            AppHost.Press(list.FragmentManager.FindFragmentByTag("restoreBackupDialog"), DialogButtonType.Positive);

            Assert.True(AppHost.WaitFor(() => list.FragmentManager.FindFragmentByTag("progressDialog") == null));
            Assert.Contains("GET /backups/" + kept.Id, _service.Requests);
            // AppContext.RestoreDatabase opens the downloaded copy with
            // string.Format(StringTable.GetText(3056), transferFilepath), a hidden string, so the
            // restore reports failure, the live file is left as it was and home is not reopened.
            Assert.DoesNotContain(list.StartedIntents, i => i.Component?.Type == typeof(HomeActivity));
            // The database is handed back before jobs are read; the job inserted at the start must
            // still be there.
            AppHost.HandTheDatabaseAgain();
            var idle = new List<Job>();
            var running = new List<Job>();
            AppContext.SharedDataManager.PopulateIdleAndRunningJobs(idle, running);
            Assert.Contains(idle.Concat(running), j => j.JobName == "Untouched by a failed restore");
        }

        [Fact]
        public void ABackupsListAnswered401RefreshesTheTokenOnceAndRetries()
        {
            SignIn("refresh-user");
            // A one-byte file is enough for the listing.
            UploadFromAnotherDevice("refresh-user", "After refresh", new byte[] { 1 }, "Other Phone");
            // Expiring access tokens makes the next authenticated call answer 401; the request
            // count is taken first so only this call's requests are compared.
            _service.ExpireAccessTokens();
            var before = _service.Requests.Count;

            var result = new AndroidHoursTrackerCloudClient().GetAllBackups(CancellationToken.None).Result;

            Assert.True(result.IsSuccessful);
            Assert.Equal("After refresh", result.Value.Backups.Single().Name);
            // Exactly one refresh: the refused listing, the token request, then the retried
            // listing, in that order.
            Assert.Equal(new[] { "GET /backups", "POST /token", "GET /backups" }, _service.Requests.Skip(before));
        }

        [Fact]
        public void DeleteTheAccountAfterTheWordDeleteInCapitalsAndSigningInAgain()
        {
            var cloud = SignIn("leaving-user");
            UploadFromAnotherDevice("leaving-user", "Last week", new byte[] { 1 }, "Other Phone");
            cloud.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.accountUsernameView).PerformClick();
            var delete = AppHost.Launch<DeleteCloudAccountActivity>(cloud.StartedIntents.Last());
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.cloudAccountInfoUsername).Text = "leaving-user";
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.deleteAccountPasswordEditText).Text = Password;
            var confirmWord = delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.deleteConfirmEditText);
            var deleteButton = delete.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.deleteAccountLinearLayout);

            // "delete" in small letters is answered at once by a dialog asking for the capitals.
            confirmWord.Text = "delete";
            deleteButton.PerformClick();
            Assert.Single(delete.ShownDialogs);
            // Negative dismisses that prompt and leaves the account untouched.
            PressFront(delete, DialogButtonType.Negative);

            confirmWord.Text = "DELETE";
            deleteButton.PerformClick();
            // Signed in again, the app asks "Are you sure?"; Delete Account deletes it, and the OK
            // of "Account Deleted." signs out and closes the screen.
            Assert.True(AppHost.WaitFor(() => delete.ShownDialogs.Count == 1));
            // The account still exists while the confirmation dialog is up.
            Assert.True(_service.HasAccount("leaving-user"));
            PressFront(delete, DialogButtonType.Positive);
            Assert.True(AppHost.WaitFor(() => delete.ShownDialogs.Count == 1));
            // This pressing of the next dialog's negative button is the OK that closes it.
            PressFront(delete, DialogButtonType.Negative);

            // The account and its backup are gone from the service, and no credentials remain.
            Assert.False(_service.HasAccount("leaving-user"));
            Assert.Empty(_service.BackupsOf("leaving-user"));
            Assert.False(AndroidHoursTrackerCloudClient.AreCredentialsAvailable());
            Assert.True(delete.IsFinishing);
        }

        [Fact]
        public void DeletingTheAccountWhileTheServiceIsOutOfReachDeletesNothing()
        {
            var cloud = SignIn("unreached-user");
            cloud.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.accountUsernameView).PerformClick();
            var delete = AppHost.Launch<DeleteCloudAccountActivity>(cloud.StartedIntents.Last());
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.cloudAccountInfoUsername).Text = "unreached-user";
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.deleteAccountPasswordEditText).Text = Password;
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.deleteConfirmEditText).Text = "DELETE";
            // The service is disposed before the tap, so every request fails to connect.
            _service.Dispose();

            delete.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.deleteAccountLinearLayout).PerformClick();
            // Signing in again fails, so the one dialog is the failure's, with only its OK.
            Assert.True(AppHost.WaitFor(() => delete.ShownDialogs.Count == 1));
            PressFront(delete, DialogButtonType.Positive);
            // A fixed half-second lets any follow-up dialog or finish happen before the test
            // checks that none did.
            Thread.Sleep(500);

            Assert.Empty(delete.ShownDialogs);
            // Credentials survive and the screen stays open.
            Assert.True(AndroidHoursTrackerCloudClient.AreCredentialsAvailable());
            Assert.False(delete.IsFinishing);
        }

        [Fact]
        public void HomeShowsTheCloudPromoOnceToASignedOutUser()
        {
            const string seen = "hasViewedCloudProm2";
            // Resetting the setting to 0 makes the promo count as unseen.
            UserSettings.UserSettingsProvider.WriteSettingWithName(seen, "0");
            SignIn("promo-user");
            AppHost.Launch<HomeActivity>();
            // While the user is signed in, home leaves the setting at 0.
            Assert.Equal(0, UserSettings.UserSettingsProvider.GetSettingIntValueForName(seen));

            AndroidHoursTrackerCloudClient.ClearCredentials();
            AppHost.Launch<HomeActivity>();
            // Marked seen with StringTable.GetText(7071), a hidden string; under the stand-in it
            // reads as the number 7071.
            Assert.NotEqual(0, UserSettings.UserSettingsProvider.GetSettingIntValueForName(seen));
        }

        // ---- the user's part ----

        private static HoursTrackerCloudActivity LaunchCloudScreen()
        {
            return AppHost.Launch<HoursTrackerCloudActivity>();
        }

        /// <summary>Types into the sign-in dialog that the cloud screen opens, and taps Sign In.</summary>
        private static HoursTrackerCloudActivity PressSignIn(string username, string password)
        {
            // Launches the cloud screen, then relaunches it with the log-in-on-resume intent,
            // which shows the sign-in dialog found by its tag.
            var cloud = AppHost.Launch<HoursTrackerCloudActivity>(HoursTrackerCloudActivity.CreateIntentWithLogInOnResume(LaunchCloudScreen()));
            var signIn = (DialogFragment)cloud.FragmentManager.FindFragmentByTag("HoursTrackerCloudAccountFragment");
            signIn.Dialog.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.usernameText).Text = username;
            signIn.Dialog.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.passwordText).Text = password;
            // Returns without waiting, so callers can still see the progress dialog.
            AppHost.Press(signIn, DialogButtonType.Positive);
            return cloud;
        }

        /// <summary>The sign-in dialog's "Sign Up" username opens the address dialog; its Set button saves.</summary>
        private static void SetServiceAddress(string serviceAddress, string webSiteAddress)
        {
            var cloud = PressSignIn("Sign Up", "");
            var setAddress = (DialogFragment)cloud.FragmentManager.FindFragmentByTag("SetServiceAddress");
            setAddress.Dialog.FindViewById<AutoCompleteTextView>(HoursTrackerApp.GAndroid.Resource.Id.servicesAddress).Text = serviceAddress;
            setAddress.Dialog.FindViewById<AutoCompleteTextView>(HoursTrackerApp.GAndroid.Resource.Id.webSiteAddress).Text = webSiteAddress;
            AppHost.Press(setAddress, DialogButtonType.Positive);
        }

        /// <summary>Signs in through the sign-in dialog, then opens the cloud screen again.</summary>
        private HoursTrackerCloudActivity SignIn(string username)
        {
            // The account is added only if missing, so a test that adds one with a subscription
            // first keeps it.
            if (!_service.HasAccount(username))
                _service.AddAccount(username, Password);
            var cloud = PressSignIn(username, Password);
            // The progress dialog closes once the success alert is in front.
            Assert.True(AppHost.WaitFor(() => cloud.FragmentManager.FindFragmentByTag("Cloud sign in progress") == null));
            Assert.Equal(username, AndroidHoursTrackerCloudClient.GetUsername());
            // A fresh cloud screen is returned so that its views show the signed-in state.
            return AppHost.Launch<HoursTrackerCloudActivity>();
        }

        /// <summary>Presses a button of the dialog in front of the screen.</summary>
        private static void PressFront(Activity screen, DialogButtonType button)
        {
            ((AlertDialog)screen.ShownDialogs.Last()).GetButton((int)button).PerformClick();
        }

        /// <summary>
        /// Another device of the same account uploads a backup, as the app there does: a password
        /// grant, then the manual upload with its bearer token and device name.
        /// </summary>
        private void UploadFromAnotherDevice(string username, string name, byte[] file, string deviceName)
        {
            using (var client = new HttpClient())
            {
                // A form-encoded password grant to /token, as the OAuth 2.0 resource-owner
                // password flow sends it.
                var grant = new FormUrlEncodedContent(new Dictionary<string, string> { ["grant_type"] = "password", ["username"] = username, ["password"] = Password });
                var token = JsonConvert.DeserializeObject<OAuthResult>(client.PostAsync(_baseUrl + "/token", grant).Result.Content.ReadAsStringAsync().Result);
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.access_token);
                // The device name travels in the cf-device-model header, which the backup list
                // later shows as the backup's device.
                client.DefaultRequestHeaders.Add("cf-device-model", deviceName);
                // Json.NET writes the byte array as base64 inside the JSON body.
                var upload = new StringContent(JsonConvert.SerializeObject(new ManualBackupModel { Name = name, Locale = "en_US", File = file }), Encoding.UTF8, "application/json");
                // The test fails at once if the upload is refused.
                client.PostAsync(_baseUrl + "/backups/manual", upload).Result.EnsureSuccessStatusCode();
            }
        }
    }
}
