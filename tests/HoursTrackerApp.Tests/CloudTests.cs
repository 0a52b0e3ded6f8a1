using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using HoursTracker.CloudService;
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
        private const string Password = "secret-1";
        private readonly CloudService.CloudService _service;
        private readonly string _baseUrl;
        private readonly PackageManager _standInPackageManager;
        private readonly string _standInPackageName;
        private readonly string _standInManufacturer;
        private readonly string _standInModel;

        public CloudTests()
        {
            // Started before the device learns the app's package, so the app's start-up status
            // fetch keeps finding no package and never calls out.
            Assert.NotNull(AppHost.Application);
            _standInPackageName = Context.ApplicationPackageName;
            _standInManufacturer = Build.Manufacturer;
            _standInModel = Build.Model;
            _standInPackageManager = PackageManagerField.GetValue(null) as PackageManager;

            // The device knows its own app and names itself, as a phone does.
            Context.ApplicationPackageName = "com.prinotix.HoursTrackerFree.Android";
            Build.Manufacturer = "Maker";
            Build.Model = "Phone";
            PackageManagerField.SetValue(null, new OwnPackageManager());

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _service = new CloudService.CloudService(port);
            _baseUrl = "http://localhost:" + port;
            AndroidHoursTrackerCloudClient.ClearCredentials();
            SetServiceAddress(LaunchCloudScreen(), _baseUrl, _baseUrl);
        }

        public void Dispose()
        {
            AppHost.HandTheDatabaseAgain();
            AndroidHoursTrackerCloudClient.ClearCredentials();
            UserSettings.UserSettingsProvider.WriteSettingWithName(SettingsConstants.DriveFilesBackupSettingName, BooleanSetting.Off);
            // A fresh install's cloud subscription state: none stored, which reads as Free.
            PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit()
                .Remove(AndroidHoursTrackerCloud.StatusKey).Remove(AndroidHoursTrackerCloud.ExpirationDateKey).Apply();
            PackageManagerField.SetValue(null, _standInPackageManager);
            Context.ApplicationPackageName = _standInPackageName;
            Build.Manufacturer = _standInManufacturer;
            Build.Model = _standInModel;
            _service.Dispose();
        }

        [Fact]
        public void SetServiceAddressFromTheSignInDialogPointsTheClientAtIt()
        {
            var cloud = AppHost.Launch<HoursTrackerCloudActivity>(HoursTrackerCloudActivity.CreateIntentWithLogInOnResume(LaunchCloudScreen()));
            var signIn = (HoursTrackerCloudSignInFragment)cloud.FragmentManager.FindFragmentByTag("HoursTrackerCloudAccountFragment");
            Field<EditText>(signIn, "m_usernameTextEdit").Text = "Sign Up";
            PressDialogButton(signIn);

            var setAddress = (SetServiceAddressFragment)cloud.FragmentManager.FindFragmentByTag("SetServiceAddress");
            Field<AutoCompleteTextView>(setAddress, "_servicesAddressView").Text = _baseUrl + "/api/";
            Field<AutoCompleteTextView>(setAddress, "_webSiteAddressView").Text = _baseUrl + "/site/";
            PressDialogButton(setAddress);

            Assert.Equal(_baseUrl + "/api", HoursTrackerCloud.BaseServiceUrl);
            Assert.Equal(_baseUrl + "/site", HoursTrackerCloud.BaseWebSiteUrl);
            Assert.Equal(_baseUrl + "/api", PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetString("serviceAddress", null));
            SignIn(cloud, "address-user");
            Assert.Contains("POST /token", _service.Requests);
        }

        [Fact]
        public void SignUpPageBridgeSignsTheNewUserIn()
        {
            var cloud = AppHost.Launch<HoursTrackerCloudActivity>(HoursTrackerCloudActivity.CreateIntentWithSignUpOnResume(LaunchCloudScreen()));
            var signUpIntent = cloud.StartedIntents.Last();
            Assert.Equal(typeof(HoursTrackerCloudSignUpActivity), signUpIntent.Component.Type);

            var signUp = AppHost.Launch<HoursTrackerCloudSignUpActivity>(signUpIntent);
            var page = (WebView)signUp.ContentView;
            Assert.Equal(_baseUrl + "/Account/Register", page.Url);
            Assert.True(page.Settings.JavaScriptEnabled);

            // The page's script calls logIn on the bridge once the account is made.
            _service.AddAccount("new-user@example.test", "new-password");
            var bridge = (HoursTrackerCloudSignUpJavaScriptBridge)page.JavascriptInterfaces[Constants.CloudSignupWebViewBridgeKey];
            bridge.LogIn("new-user@example.test", "new-password");

            Assert.True(AppHost.WaitFor(() => AndroidHoursTrackerCloudClient.AreCredentialsAvailable()
                && AndroidHoursTrackerCloudClient.GetUsername() == "new-user@example.test"));
        }

        [Fact]
        public void SignInStoresTheAccountAndItsSubscription()
        {
            var expires = DateTime.UtcNow.Date.AddDays(30);
            _service.AddAccount("sign-in-user", Password);
            _service.MarkSubscribed("sign-in-user", expires);
            var cloud = AppHost.Launch<HoursTrackerCloudActivity>(HoursTrackerCloudActivity.CreateIntentWithLogInOnResume(LaunchCloudScreen()));
            var signIn = (HoursTrackerCloudSignInFragment)cloud.FragmentManager.FindFragmentByTag("HoursTrackerCloudAccountFragment");
            Field<EditText>(signIn, "m_usernameTextEdit").Text = "sign-in-user";
            Field<EditText>(signIn, "m_passwordTextEdit").Text = Password;
            PressDialogButton(signIn);

            Assert.True(AppHost.WaitFor(() => AndroidHoursTrackerCloudClient.GetUsername() == "sign-in-user"));
            Assert.True(AndroidHoursTrackerCloudClient.AreCredentialsAvailable());
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            Assert.Equal("Active", preferences.GetString(AndroidHoursTrackerCloud.StatusKey, null));
            Assert.Equal(expires, preferences.GetDateTime(AndroidHoursTrackerCloud.ExpirationDateKey));
        }

        [Fact]
        public void SignInWithAWrongPasswordKeepsNoCredentials()
        {
            var cloud = LaunchCloudScreen();
            _service.AddAccount("wrong-password-user", Password);
            new CloudSignInProgressFragment("wrong-password-user", "not-the-password").Show(cloud.FragmentManager, "Cloud sign in progress");

            Assert.True(AppHost.WaitFor(() => _service.Requests.Contains("POST /token")));
            Thread.Sleep(200);
            Assert.False(AndroidHoursTrackerCloudClient.AreCredentialsAvailable());
            Assert.True(string.IsNullOrEmpty(AndroidHoursTrackerCloudClient.GetUsername()));
        }

        [Fact]
        public void BackUpNowReadsTheDatabaseThenStopsAtTheHiddenConnectionString()
        {
            var cloud = SignIn(LaunchCloudScreen(), "manual-backup-user");
            cloud.FindViewById<RelativeLayout>(HoursTrackerApp.GAndroid.Resource.Id.backUpNowView).PerformClick();
            var nameDialog = (CloudManualBackupFragment)cloud.FragmentManager.FindFragmentByTag("CloudManualBackupFragmentTag");
            Field<EditText>(nameDialog, "_editText").Text = "Before the move";
            PressDialogButton(nameDialog);

            // GetDatabaseAsBytes closes the database to read its file; the token read that
            // follows reopens it through AppContext.CreateOrReuseConnection, whose connection
            // string is string.Format(StringTable.GetText(3056), dbPath): a hidden string. So the
            // upload never leaves the device and the result reads as a communication problem.
            Assert.Null(typeof(AppContext).GetField("_connection", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            Assert.Empty(_service.BackupsOf("manual-backup-user"));
            Assert.Null(PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetDateTime(AndroidHoursTrackerCloud.LastManualBackupKey));
        }

        [Fact]
        public void PausingTheAppStartsTheAutomaticBackup()
        {
            _service.AddAccount("automatic-backup-user", Password);
            _service.MarkSubscribed("automatic-backup-user", DateTime.UtcNow.AddDays(30));
            var cloud = SignIn(LaunchCloudScreen(), "automatic-backup-user");
            PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit().PutDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey, null).Apply();
            var enable = cloud.FindViewById<CheckBox>(HoursTrackerApp.GAndroid.Resource.Id.enableCloudBackupsView);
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
            var cloud = SignIn(LaunchCloudScreen(), "unpaid-user");
            Assert.Equal(ViewStates.Visible, cloud.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.inactiveAccountView).Visibility);

            cloud.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.signInView).PerformClick();

            Assert.False(cloud.FindViewById<CheckBox>(HoursTrackerApp.GAndroid.Resource.Id.enableCloudBackupsView).Checked);
            Assert.NotEqual(BooleanSetting.On, UserSettings.UserSettingsProvider.GetSettingValueForName(SettingsConstants.DriveFilesBackupSettingName));
        }

        [Fact]
        public void AutomaticBackupWaitsFourHoursUnlessDataChangedMoreThanTwoMinutesAgo()
        {
            _service.AddAccount("backup-rules-user", Password);
            _service.MarkSubscribed("backup-rules-user", DateTime.UtcNow.AddDays(30));
            SignIn(LaunchCloudScreen(), "backup-rules-user");
            UserSettings.UserSettingsProvider.WriteSettingWithName(SettingsConstants.DriveFilesBackupSettingName, BooleanSetting.On);
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

            preferences.Edit().PutDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey, DateTime.UtcNow.AddMinutes(-1)).Apply();
            AppContext.DataChanged = true;
            var home = AppHost.Launch<HomeActivity>();
            home.PerformPause();
            Assert.DoesNotContain(home.StartedIntents, i => i.Component?.Type == typeof(CloudAutomaticBackupIntentService));

            preferences.Edit().PutDateTime(AndroidHoursTrackerCloud.LastAutomaticBackupKey, DateTime.UtcNow.AddMinutes(-3)).Apply();
            home.PerformResume();
            home.PerformPause();
            Assert.Contains(home.StartedIntents, i => i.Component?.Type == typeof(CloudAutomaticBackupIntentService));
            Assert.False(AppContext.DataChanged);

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
            var cloud = SignIn(LaunchCloudScreen(), "restore-user");
            UploadFromAnotherDevice("restore-user", "Friday evening", File.ReadAllBytes(AppContext.GetDatabaseFilepath()), "Other Tablet");
            var kept = _service.BackupsOf("restore-user").Single();

            cloud.FindViewById<RelativeLayout>(HoursTrackerApp.GAndroid.Resource.Id.viewBackupsView).PerformClick();
            var list = AppHost.Launch<CloudBackupsListActivity>(cloud.StartedIntents.Last());
            var fragment = (CloudBackupsListFragment)list.FragmentManager.FindFragmentByTag("cloudBackupsListFragment");
            var adapter = (CloudBackupListAdapter)fragment.ListAdapter;
            Assert.True(AppHost.WaitFor(() => adapter.Count == 1));
            var row = adapter.GetView(0, null, fragment.ListView);
            Assert.Equal("Friday evening", row.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.textview_item_name).Text);
            Assert.Equal("Other Tablet", row.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.device_name).Text);
            Assert.Equal(kept.CreatedDateUtc.ToLocalTime().ToShortDateString(), row.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.date).Text);

            fragment.ListView.PerformItemClick(row, 0, 0);
            var confirm = (GenericDialogFragment)list.FragmentManager.FindFragmentByTag("restoreBackupDialog");
            confirm.GetType().GetMethod("Report", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(confirm, new object[] { GenericDialogButton.PositiveButton });

            Assert.True(AppHost.WaitFor(() => list.FragmentManager.FindFragmentByTag("progressDialog") == null));
            Assert.Contains("GET /backups/" + kept.Id, _service.Requests);
            // AppContext.RestoreDatabase opens the downloaded copy with
            // string.Format(StringTable.GetText(3056), transferFilepath), a hidden string, so the
            // restore reports failure, the live file is left as it was and home is not reopened.
            Assert.DoesNotContain(list.StartedIntents, i => i.Component?.Type == typeof(HomeActivity));
            AppHost.HandTheDatabaseAgain();
            var idle = new List<Job>();
            var running = new List<Job>();
            AppContext.SharedDataManager.PopulateIdleAndRunningJobs(idle, running);
            Assert.Contains(idle.Concat(running), j => j.JobName == "Untouched by a failed restore");
        }

        [Fact]
        public void ABackupsListAnswered401RefreshesTheTokenOnceAndRetries()
        {
            SignIn(LaunchCloudScreen(), "refresh-user");
            UploadFromAnotherDevice("refresh-user", "After refresh", new byte[] { 1 }, "Other Phone");
            _service.ExpireAccessTokens();
            var before = _service.Requests.Count;

            var result = new AndroidHoursTrackerCloudClient().GetAllBackups(CancellationToken.None).Result;

            Assert.True(result.IsSuccessful);
            Assert.Equal("After refresh", result.Value.Backups.Single().Name);
            Assert.Equal(new[] { "GET /backups", "POST /token", "GET /backups" }, _service.Requests.Skip(before));
        }

        [Fact]
        public void DeleteTheAccountAfterSigningInAgain()
        {
            var cloud = SignIn(LaunchCloudScreen(), "leaving-user");
            cloud.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.accountUsernameView).PerformClick();
            var delete = AppHost.Launch<DeleteCloudAccountActivity>(cloud.StartedIntents.Last());
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.deleteConfirmEditText).Text = "DELETE";
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.cloudAccountInfoUsername).Text = "leaving-user";
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.deleteAccountPasswordEditText).Text = Password;
            delete.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.deleteAccountLinearLayout).PerformClick();
            Assert.True(AppHost.WaitFor(() => _service.Requests.Count(r => r == "POST /token") >= 2));

            // The final "Delete Account" button runs the client's DeleteAccount; the stand-in's
            // AlertDialog.Builder keeps no button handlers, so the test makes that call itself.
            var deleted = new AndroidHoursTrackerCloudClient().DeleteAccount(CancellationToken.None).Result;

            Assert.True(deleted.IsSuccessful);
            Assert.Contains("DELETE /account", _service.Requests);
            Assert.False(_service.HasAccount("leaving-user"));
        }

        [Fact]
        public void DeleteAccountAsksForTheWordDeleteInCapitals()
        {
            var delete = AppHost.Launch<DeleteCloudAccountActivity>();
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.deleteConfirmEditText).Text = "delete";
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.cloudAccountInfoUsername).Text = "leaving-user";
            delete.FindViewById<EditText>(HoursTrackerApp.GAndroid.Resource.Id.deleteAccountPasswordEditText).Text = Password;
            delete.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.deleteAccountLinearLayout).PerformClick();

            Thread.Sleep(200);
            Assert.Empty(_service.Requests);
        }

        [Fact]
        public void HomeShowsTheCloudPromoOnceToASignedOutUser()
        {
            const string seen = "hasViewedCloudProm2";
            UserSettings.UserSettingsProvider.WriteSettingWithName(seen, "0");
            SignIn(LaunchCloudScreen(), "promo-user");
            AppHost.Launch<HomeActivity>();
            Assert.Equal(0, UserSettings.UserSettingsProvider.GetSettingIntValueForName(seen));

            AndroidHoursTrackerCloudClient.ClearCredentials();
            AppHost.Launch<HomeActivity>();
            // Marked seen with StringTable.GetText(7071), a hidden string; under the stand-in it
            // reads as the number 7071.
            Assert.NotEqual(0, UserSettings.UserSettingsProvider.GetSettingIntValueForName(seen));
        }

        // ---- host helpers: the device's part ----

        private static readonly FieldInfo PackageManagerField = typeof(Context).GetField("packageManager", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>A device's package manager knows the app that asks about itself.</summary>
        private sealed class OwnPackageManager : PackageManager
        {
            public override PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
            {
                return packageName == Context.ApplicationPackageName
                    ? new PackageInfo { PackageName = packageName, VersionName = "1.0", VersionCode = 1 }
                    : null;
            }
        }

        private static HoursTrackerCloudActivity LaunchCloudScreen()
        {
            return AppHost.Launch<HoursTrackerCloudActivity>();
        }

        /// <summary>The sign-in dialog's "sign up" username opens this dialog; its Set button saves.</summary>
        private static void SetServiceAddress(Activity host, string serviceAddress, string webSiteAddress)
        {
            var dialog = new SetServiceAddressFragment();
            dialog.Show(host.FragmentManager, "SetServiceAddress");
            Field<AutoCompleteTextView>(dialog, "_servicesAddressView").Text = serviceAddress;
            Field<AutoCompleteTextView>(dialog, "_webSiteAddressView").Text = webSiteAddress;
            PressDialogButton(dialog);
        }

        /// <summary>Signs in as the sign-in dialog's button and the sign-up bridge do.</summary>
        private HoursTrackerCloudActivity SignIn(HoursTrackerCloudActivity cloud, string username)
        {
            if (!_service.HasAccount(username))
                _service.AddAccount(username, Password);
            new CloudSignInProgressFragment(username, Password).Show(cloud.FragmentManager, "Cloud sign in progress");
            Assert.True(AppHost.WaitFor(() => AndroidHoursTrackerCloudClient.GetUsername() == username));
            return AppHost.Launch<HoursTrackerCloudActivity>();
        }

        /// <summary>
        /// Another device of the same account uploads a backup, as the app there does: a password
        /// grant, then the manual upload with its bearer token and device name.
        /// </summary>
        private void UploadFromAnotherDevice(string username, string name, byte[] file, string deviceName)
        {
            using (var client = new HttpClient())
            {
                var grant = new FormUrlEncodedContent(new Dictionary<string, string> { ["grant_type"] = "password", ["username"] = username, ["password"] = Password });
                var token = JsonConvert.DeserializeObject<OAuthResult>(client.PostAsync(_baseUrl + "/token", grant).Result.Content.ReadAsStringAsync().Result);
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.access_token);
                client.DefaultRequestHeaders.Add("cf-device-model", deviceName);
                var upload = new StringContent(JsonConvert.SerializeObject(new ManualBackupModel { Name = name, Locale = "en_US", File = file }), Encoding.UTF8, "application/json");
                client.PostAsync(_baseUrl + "/backups/manual", upload).Result.EnsureSuccessStatusCode();
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The stand-in's AlertDialog.Builder keeps no button handlers, so a tap on a dialog's
        /// acting button is played by calling the dialog's own handler: the one method of the
        /// dialog that takes (sender, DialogClickEventArgs); its Cancel handlers do nothing and
        /// live apart from it.
        /// </summary>
        private static void PressDialogButton(object dialog)
        {
            var handler = dialog.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(object), typeof(DialogClickEventArgs) }));
            handler.Invoke(dialog, new object[] { null, new DialogClickEventArgs(-1) });
        }
    }
}
