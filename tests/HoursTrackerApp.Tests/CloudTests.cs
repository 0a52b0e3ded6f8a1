using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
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
    /// The cloud backup jobs, run against a small cloud service on 127.0.0.1 that each test starts.
    /// The app is pointed at it through its own service-address dialog before anything else runs.
    /// </summary>
    public class CloudTests : IDisposable
    {
        private const string Password = "secret-1";
        private readonly CloudServer _server;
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

            _server = new CloudServer();
            AndroidHoursTrackerCloudClient.ClearCredentials();
            SetServiceAddress(LaunchCloudScreen(), _server.BaseUrl, _server.BaseUrl);
        }

        public void Dispose()
        {
            AppHost.HandTheDatabaseAgain();
            AndroidHoursTrackerCloudClient.ClearCredentials();
            UserSettings.UserSettingsProvider.WriteSettingWithName(SettingsConstants.DriveFilesBackupSettingName, BooleanSetting.Off);
            PackageManagerField.SetValue(null, _standInPackageManager);
            Context.ApplicationPackageName = _standInPackageName;
            Build.Manufacturer = _standInManufacturer;
            Build.Model = _standInModel;
            _server.Dispose();
        }

        [Fact]
        public void SetServiceAddressFromTheSignInDialogPointsTheClientAtIt()
        {
            var cloud = AppHost.Launch<HoursTrackerCloudActivity>(HoursTrackerCloudActivity.CreateIntentWithLogInOnResume(LaunchCloudScreen()));
            var signIn = (HoursTrackerCloudSignInFragment)cloud.FragmentManager.FindFragmentByTag("HoursTrackerCloudAccountFragment");
            Field<EditText>(signIn, "m_usernameTextEdit").Text = "Sign Up";
            PressDialogButton(signIn);

            var setAddress = (SetServiceAddressFragment)cloud.FragmentManager.FindFragmentByTag("SetServiceAddress");
            Field<AutoCompleteTextView>(setAddress, "_servicesAddressView").Text = _server.BaseUrl + "/api/";
            Field<AutoCompleteTextView>(setAddress, "_webSiteAddressView").Text = _server.BaseUrl + "/site/";
            PressDialogButton(setAddress);

            Assert.Equal(_server.BaseUrl + "/api", HoursTrackerCloud.BaseServiceUrl);
            Assert.Equal(_server.BaseUrl + "/site", HoursTrackerCloud.BaseWebSiteUrl);
            Assert.Equal(_server.BaseUrl + "/api", PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetString("serviceAddress", null));
            SignIn(cloud, "address-user");
            Assert.Contains(_server.Requests, r => r.Method == "POST" && r.Path == "/token");
        }

        [Fact]
        public void SignUpPageBridgeSignsTheNewUserIn()
        {
            var cloud = AppHost.Launch<HoursTrackerCloudActivity>(HoursTrackerCloudActivity.CreateIntentWithSignUpOnResume(LaunchCloudScreen()));
            var signUpIntent = cloud.StartedIntents.Last();
            Assert.Equal(typeof(HoursTrackerCloudSignUpActivity), signUpIntent.Component.Type);

            var signUp = AppHost.Launch<HoursTrackerCloudSignUpActivity>(signUpIntent);
            var page = (WebView)signUp.ContentView;
            Assert.Equal(_server.BaseUrl + "/Account/Register", page.Url);
            Assert.True(page.Settings.JavaScriptEnabled);

            // The page's script calls logIn on the bridge once the account is made.
            _server.Users["new-user@example.test"] = "new-password";
            var bridge = (HoursTrackerCloudSignUpJavaScriptBridge)page.JavascriptInterfaces[Constants.CloudSignupWebViewBridgeKey];
            bridge.LogIn("new-user@example.test", "new-password");

            Assert.True(AppHost.WaitFor(() => AndroidHoursTrackerCloudClient.AreCredentialsAvailable()
                && AndroidHoursTrackerCloudClient.GetUsername() == "new-user@example.test"));
            Assert.Equal("grant_type=password&username=new-user%40example.test&password=new-password", _server.Requests.Single(r => r.Path == "/token").Body);
        }

        [Fact]
        public void SignInStoresTheAccountAndItsSubscription()
        {
            var cloud = AppHost.Launch<HoursTrackerCloudActivity>(HoursTrackerCloudActivity.CreateIntentWithLogInOnResume(LaunchCloudScreen()));
            var signIn = (HoursTrackerCloudSignInFragment)cloud.FragmentManager.FindFragmentByTag("HoursTrackerCloudAccountFragment");
            _server.Users["sign-in-user"] = Password;
            Field<EditText>(signIn, "m_usernameTextEdit").Text = "sign-in-user";
            Field<EditText>(signIn, "m_passwordTextEdit").Text = Password;
            PressDialogButton(signIn);

            Assert.True(AppHost.WaitFor(() => AndroidHoursTrackerCloudClient.GetUsername() == "sign-in-user"));
            Assert.True(AndroidHoursTrackerCloudClient.AreCredentialsAvailable());
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            Assert.Equal("Active", preferences.GetString(AndroidHoursTrackerCloud.StatusKey, null));
            Assert.Equal(new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc), preferences.GetDateTime(AndroidHoursTrackerCloud.ExpirationDateKey));
        }

        [Fact]
        public void SignInWithAWrongPasswordKeepsNoCredentials()
        {
            var cloud = LaunchCloudScreen();
            _server.Users["wrong-password-user"] = Password;
            new CloudSignInProgressFragment("wrong-password-user", "not-the-password").Show(cloud.FragmentManager, "Cloud sign in progress");

            Assert.True(AppHost.WaitFor(() => _server.Requests.Any(r => r.Path == "/token")));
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
            Assert.DoesNotContain(_server.Requests, r => r.Path.StartsWith("/backups"));
            Assert.Null(PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetDateTime(AndroidHoursTrackerCloud.LastManualBackupKey));
        }

        [Fact]
        public void PausingTheAppStartsTheAutomaticBackup()
        {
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
            Assert.DoesNotContain(_server.Requests, r => r.Path.StartsWith("/backups"));
        }

        [Fact]
        public void AutomaticBackupWaitsFourHoursUnlessDataChangedMoreThanTwoMinutesAgo()
        {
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
            var backupId = _server.AddBackup("Friday evening", File.ReadAllBytes(AppContext.GetDatabaseFilepath()));

            cloud.FindViewById<RelativeLayout>(HoursTrackerApp.GAndroid.Resource.Id.viewBackupsView).PerformClick();
            var list = AppHost.Launch<CloudBackupsListActivity>(cloud.StartedIntents.Last());
            var fragment = (CloudBackupsListFragment)list.FragmentManager.FindFragmentByTag("cloudBackupsListFragment");
            var adapter = (CloudBackupListAdapter)fragment.ListAdapter;
            Assert.True(AppHost.WaitFor(() => adapter.Count == 1));
            var row = adapter.GetView(0, null, fragment.ListView);
            Assert.Equal("Friday evening", row.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.textview_item_name).Text);
            Assert.Equal("Test device", row.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.device_name).Text);

            fragment.ListView.PerformItemClick(row, 0, 0);
            var confirm = (GenericDialogFragment)list.FragmentManager.FindFragmentByTag("restoreBackupDialog");
            confirm.GetType().GetMethod("Report", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(confirm, new object[] { GenericDialogButton.PositiveButton });

            Assert.True(AppHost.WaitFor(() => list.FragmentManager.FindFragmentByTag("progressDialog") == null));
            Assert.Contains(_server.Requests, r => r.Method == "GET" && r.Path == "/backups/" + backupId);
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
            _server.RejectNextBearer = true;
            _server.AddBackup("After refresh", new byte[] { 1 });

            var result = new AndroidHoursTrackerCloudClient().GetAllBackups(CancellationToken.None).Result;

            Assert.True(result.IsSuccessful);
            Assert.Equal("After refresh", result.Value.Backups.Single().Name);
            var requests = _server.Requests.Skip(1).Select(r => r.Method + " " + r.Path + " " + r.Body).ToList();
            Assert.Equal(new[] { "GET /backups ", "POST /token grant_type=refresh_token&refresh_token=refresh-refresh-user", "GET /backups " }, requests);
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
            Assert.True(AppHost.WaitFor(() => _server.Requests.Count(r => r.Path == "/token") == 2));

            // The final "Delete Account" button runs the client's DeleteAccount; the stand-in's
            // AlertDialog.Builder keeps no button handlers, so the test makes that call itself.
            var deleted = new AndroidHoursTrackerCloudClient().DeleteAccount(CancellationToken.None).Result;

            Assert.True(deleted.IsSuccessful);
            Assert.Equal("Bearer access-leaving-user", _server.Requests.Last().Authorization);
            Assert.Equal("DELETE /account", _server.Requests.Last().Method + " " + _server.Requests.Last().Path);
            Assert.False(_server.Users.ContainsKey("leaving-user"));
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
            Assert.Empty(_server.Requests);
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
            _server.Users[username] = Password;
            new CloudSignInProgressFragment(username, Password).Show(cloud.FragmentManager, "Cloud sign in progress");
            Assert.True(AppHost.WaitFor(() => AndroidHoursTrackerCloudClient.GetUsername() == username));
            return AppHost.Launch<HoursTrackerCloudActivity>();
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

        /// <summary>
        /// The cloud service, on 127.0.0.1, answering as the app's client expects: tokens for
        /// password and refresh grants (with the subscription headers), the backups list,
        /// uploads, one backup's file, deleting a backup and deleting the account.
        /// </summary>
        private sealed class CloudServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly ConcurrentDictionary<Guid, Tuple<string, byte[]>> _backups = new ConcurrentDictionary<Guid, Tuple<string, byte[]>>();

            public CloudServer()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                BaseUrl = "http://127.0.0.1:" + port;
                _listener.Prefixes.Add(BaseUrl + "/");
                _listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string BaseUrl { get; }

            public ConcurrentDictionary<string, string> Users { get; } = new ConcurrentDictionary<string, string>();

            private readonly List<Request> _requests = new List<Request>();

            /// <summary>The requests received so far, in order.</summary>
            public IList<Request> Requests
            {
                get
                {
                    lock (_requests)
                        return _requests.ToList();
                }
            }

            public bool RejectNextBearer { get; set; }

            public Guid AddBackup(string name, byte[] file)
            {
                var id = Guid.NewGuid();
                _backups[id] = Tuple.Create(name, file);
                return id;
            }

            public void Dispose()
            {
                _listener.Close();
            }

            private void Serve()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = _listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    try
                    {
                        Answer(context);
                    }
                    finally
                    {
                        context.Response.Close();
                    }
                }
            }

            private void Answer(HttpListenerContext context)
            {
                var request = context.Request;
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var seen = new Request(request.HttpMethod, request.Url.AbsolutePath, request.Headers["Authorization"], body);
                lock (_requests)
                    _requests.Add(seen);
                var response = context.Response;

                if (seen.Path == "/token")
                {
                    var form = body.Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => WebUtility.UrlDecode(p[1]));
                    string user = null;
                    if (form["grant_type"] == "password" && Users.TryGetValue(form["username"], out var password) && password == form["password"])
                        user = form["username"];
                    if (form["grant_type"] == "refresh_token" && form["refresh_token"].StartsWith("refresh-"))
                        user = form["refresh_token"].Substring("refresh-".Length);
                    if (user == null)
                    {
                        response.StatusCode = 400;
                        return;
                    }
                    response.Headers.Add("cf-subscription-status", "Active");
                    response.Headers.Add("cf-subscription-expiry", "2030-01-01T00:00:00Z");
                    Json(response, new { access_token = "access-" + user, refresh_token = "refresh-" + user, expires_in = 3600 });
                    return;
                }

                if (seen.Authorization == null || !seen.Authorization.StartsWith("Bearer access-") || RejectNextBearer)
                {
                    RejectNextBearer = false;
                    response.StatusCode = 401;
                    return;
                }
                var bearerUser = seen.Authorization.Substring("Bearer access-".Length);

                if (seen.Method == "GET" && seen.Path == "/backups")
                {
                    Json(response, new { Backups = _backups.Select(b => Item(b.Key, b.Value.Item1)).ToList() });
                }
                else if (seen.Method == "POST" && (seen.Path == "/backups/manual" || seen.Path == "/backups/automatic"))
                {
                    var upload = JsonConvert.DeserializeObject<ManualBackupModel>(body);
                    Json(response, Item(AddBackup(upload.Name, upload.File), upload.Name));
                }
                else if (seen.Method == "GET" && seen.Path.StartsWith("/backups/") && _backups.TryGetValue(Guid.Parse(seen.Path.Substring(9)), out var backup))
                {
                    Json(response, new { BackupId = Guid.Parse(seen.Path.Substring(9)), Name = backup.Item1, Type = 0, CreatedDateUtc = "2026-01-02T10:00:00Z", Locale = "en_US", Is24Hour = false, File = backup.Item2 });
                }
                else if (seen.Method == "DELETE" && seen.Path.StartsWith("/backups/") && _backups.TryRemove(Guid.Parse(seen.Path.Substring(9)), out _))
                {
                    response.StatusCode = 200;
                }
                else if (seen.Method == "DELETE" && seen.Path == "/account")
                {
                    Users.TryRemove(bearerUser, out _);
                    response.StatusCode = 200;
                }
                else
                {
                    response.StatusCode = 404;
                }
            }

            private object Item(Guid id, string name)
            {
                return new { Id = id, Name = name, CreatedDateUtc = "2026-01-02T10:00:00Z", Type = 0, Location = BaseUrl + "/backups/" + id, DeviceName = "Test device" };
            }

            private static void Json(HttpListenerResponse response, object value)
            {
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
                response.ContentType = "application/json";
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
        }

        private sealed class Request
        {
            public Request(string method, string path, string authorization, string body)
            {
                Method = method;
                Path = path;
                Authorization = authorization;
                Body = body;
            }

            public string Method { get; }
            public string Path { get; }
            public string Authorization { get; }
            public string Body { get; }
        }
    }
}
