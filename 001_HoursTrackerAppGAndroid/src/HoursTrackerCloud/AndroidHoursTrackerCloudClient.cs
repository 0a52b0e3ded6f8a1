/*
 * Wraps a shared cloud client for an Android app, so that each backup, account and sign-in call
 * returns a CloudResult instead of throwing. Each instance builds its inner client from the
 * package and device details and from service addresses stored in default shared preferences.
 * Static members share one token repository and the username setting, so credential checks and
 * clearing affect every instance. Each public request method passes a delegate to ExecuteRequest,
 * which turns exceptions into status flags. A background path decides from a session or stored
 * timestamp whether a refresh is due.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Newtonsoft.Json;
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Android.Content.PM;
using Android.App;
using Payload;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class AndroidHoursTrackerCloudClient
    {
        private const string _tagName = "HoursTrackerCloudClient";

        /// <summary>
        /// Static and shared by every instance and by the static credential helpers, so tokens
        /// stored or cleared through one client are seen by all.
        /// </summary>
        private static readonly AndroidHoursTrackerCloudTokenRepo _repo = new AndroidHoursTrackerCloudTokenRepo();
        /// <summary>
        /// The time of the last update in this process; it takes precedence over the stored
        /// preference value in UpdateSubscriptionsFromBackground.
        /// </summary>
        private static DateTime? _subscriptionsLastSetInSession;

        private HoursTrackerCloudClient _baseClient;

        public AndroidHoursTrackerCloudClient()
        {
            BuildBaseClient();
        }

        private void BuildBaseClient()
        {
            PackageInfo packageInfo = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0);
            string packageName = packageInfo.PackageName;
            string appVersion = packageInfo.VersionName;
            string deviceInfo = Build.Manufacturer + " " + Build.Model;
            string osVersion = Build.VERSION.Release;

            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

            // Each lookup defaults to the current static value, so a missing key leaves that
            // address unchanged. Because these fields are static, building any client also resets
            // the addresses for all other code that reads them.
            HoursTrackerCloud.BaseServiceUrl = sharedPreferences.GetString(AndroidHoursTrackerCloud.BaseServiceUrlKey, HoursTrackerCloud.BaseServiceUrl);
            HoursTrackerCloud.BaseWebSiteUrl = sharedPreferences.GetString(AndroidHoursTrackerCloud.BaseWebUrlKey, HoursTrackerCloud.BaseWebSiteUrl);
            HoursTrackerCloud.SubscribePageUri = new Uri(sharedPreferences.GetString(AndroidHoursTrackerCloud.SubscribePageUrlKey, HoursTrackerCloud.SubscribePageUri.AbsoluteUri));

            // The URL overrides above are applied before the inner client is built, so it is
            // constructed after they take effect.
            _baseClient = new HoursTrackerCloudClient(_repo, packageName, appVersion, osVersion, deviceInfo, AppContext.DatabaseGuid);
        }

        public static void ClearCredentials()
        {
            // Writing an empty username is enough on its own to make AreCredentialsAvailable
            // return false, whatever the repository holds.
            AppServices2.UserSettingsProvider.WriteSettingWithName(AndroidHoursTrackerCloud.UsernameKey, string.Empty);
            _repo.ClearTokens();
        }

        public static bool AreCredentialsAvailable()
        {
            // A username plus either token counts as available. A stored refresh token with no
            // access token still passes, for example.
            return (!string.IsNullOrEmpty(AndroidHoursTrackerCloudClient.GetUsername()) &&
                (!string.IsNullOrEmpty(_repo.GetAccessToken()) || !string.IsNullOrEmpty(_repo.GetRefreshToken())));
        }

        public static void SetUsername(string username)
        {
            AppServices2.UserSettingsProvider.WriteSettingWithName(AndroidHoursTrackerCloud.UsernameKey, username);
        }

        public static string GetUsername()
        {
            return AppServices2.UserSettingsProvider.GetSettingValueForName(AndroidHoursTrackerCloud.UsernameKey);
        }

        /// <summary>
        /// Shortcut for the common case where the result type is plain CloudResult&lt;T&gt;; the
        /// two-type overload lets callers construct a derived result type.
        /// </summary>
        private async Task<CloudResult<T>> ExecuteRequest<T>(Func<Task<T>> getResponse) where T : class
        {
            return await ExecuteRequest<CloudResult<T>, T>(getResponse);
        }

        /// <summary>
        /// Only a 401 clears ValidCredentials. Any other exception clears
        /// CommmunicationSuccessful and IsSuccessful, leaves ErrorStatusCode null and keeps Value at its default.
        /// </summary>
        private async Task<TResult> ExecuteRequest<TResult, T>(Func<Task<T>> getResponse)
            where TResult : CloudResult<T>, new()
            where T : class
        {
            // The defaults describe a success. Each catch block changes only the flags that apply
            // to its kind of failure.
            T value = default(T);
            bool communicationSuccessful = true;
            bool validCredentials = true;
            HttpStatusCode? errorStatusCode = null;

            try
            {
                value = await getResponse();
            }
            catch (CloudServiceErrorException ex)
            {
                errorStatusCode = ex.StatusCode;
                AndroidLog.Error(_tagName, "HTTP {0}: {1}", ex.StatusCode, ex.HttpRequestException.Message);

                if (ex.StatusCode == HttpStatusCode.Unauthorized)
                {
                    validCredentials = false;
                }
            }
            catch (Exception ex)
            {
                AndroidLog.Error(_tagName, "HTTP Exception: {0}", ex.Message);

                communicationSuccessful = false;
            }

            // Worked case: a service error with status 500 gives IsSuccessful false,
            // ErrorStatusCode 500, CommmunicationSuccessful true and ValidCredentials true, so
            // callers can tell it apart from a 401 and from a network failure.
            return new TResult
            {
                IsSuccessful = !errorStatusCode.HasValue && communicationSuccessful,
                ErrorStatusCode = errorStatusCode,
                Value = value,
                CommmunicationSuccessful = communicationSuccessful,
                ValidCredentials = validCredentials
            };
        }

        public static void RecordSubscriptionsUpdatedNow()
        {
            var now = DateTime.UtcNow;
            // The timestamp is stored in UTC so that DateFormatter.ElapsedSince can compare it
            // with the current time after a restart.
            Android.Content.ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();
            editor.PutDateTime(AndroidHoursTrackerCloud.LastSubscriptionsUpdateKey, now);
            editor.Apply();

            // Cached in memory as well, so later checks in this process do not need to read
            // preferences.
            _subscriptionsLastSetInSession = now;
        }

        public static void UpdateSubscriptionsFromBackground()
        {
            if (AreCredentialsAvailable())
            {
                // The session value is used first; the stored preference is read only when nothing
                // has been recorded in this process.
                var lastUpdated = _subscriptionsLastSetInSession
                    ?? PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetDateTime(AndroidHoursTrackerCloud.LastSubscriptionsUpdateKey);

                // The update runs when no timestamp exists or more than 12 hours have passed. For
                // example, 13 hours elapsed triggers it, while exactly 12 hours does not.
                if (!lastUpdated.HasValue || DateFormatter.ElapsedSince(lastUpdated.Value).TotalHours > 12)
                {
                    var client = new AndroidHoursTrackerCloudClient();
                    // A new client is created and the task is not awaited, so the caller returns
                    // at once. The empty continuation ignores the outcome and takes no further
                    // action.
                    var task = client.UpdateSubscriptions(CancellationToken.None).ContinueWith(t => { });
                }
            }
        }

        public async Task UpdateSubscriptions(CancellationToken cancellationToken)
        {
            // The update consists only of fetching an access token through the inner client.
            // Errors propagate to the caller instead of being wrapped in a CloudResult.
            await _baseClient.FetchAccessToken(cancellationToken);
        }

        public async Task<CloudResult<TokenDetails>> TryAuthenticate(string username, string password, CancellationToken cancellationToken)
        {
            return await ExecuteRequest(async () =>
            {
                var token = await _baseClient.Authenticate(cancellationToken, username, password);
                // A null token is turned into a 401 service error, so ExecuteRequest reports
                // ValidCredentials false, just as it would for rejected credentials.
                if (token == null)
                {
                    throw new CloudServiceErrorException(HttpStatusCode.Unauthorized, new HttpRequestException("Authentication returned no token."));
                }
                return token;
            });
        }

        public async Task<CloudResult<BackupListItemModel>> UploadAutomaticBackup(CancellationToken cancellationToken)
        {
            // The database is read into memory before the request starts, so the upload sends a
            // snapshot taken at call time.
            byte[] fileBytes = AppContext.GetDatabaseAsBytes();

            return await ExecuteRequest(
                () => _baseClient.UploadAutomaticBackup(fileBytes, Java.Util.Locale.Default.ToString(), CultureRetainer.Is24HourPreferredByUser, cancellationToken));
        }

        public async Task<CloudResult<UploadManualBackupResponse>> UploadManualBackup(string backupName, bool force, CancellationToken cancellationToken)
        {
            byte[] fileBytes = AppContext.GetDatabaseAsBytes();

            var response = await ExecuteRequest(
                () => _baseClient.UploadManualBackup(fileBytes, backupName, Java.Util.Locale.Default.ToString(), CultureRetainer.Is24HourPreferredByUser, cancellationToken));

            // A null Value means ExecuteRequest caught a failure, so there is no response to
            // inspect. When the limit flag is set, Value is still returned for the caller to read.
            if (response.Value != null)
            {
                // They made TONS of manual backups, so have passed the limit of what we can show them.
                if (response.Value.BackupLimitExceeded)
                {
                    response.IsSuccessful = false;
                }
            }

            return response;
        }

        public async Task<CloudResult<BackupListModel>> GetAllBackups(CancellationToken cancellationToken)
        {
            return await ExecuteRequest(
                () => _baseClient.GetBackupList(cancellationToken));
        }

        public async Task<CloudResult<BackupModel>> DownloadDatabaseBackup(Uri location, CancellationToken cancellationToken)
        {
            return await ExecuteRequest(
                () => _baseClient.DownloadDatabaseBackup(location, cancellationToken));
        }

        public async Task<CloudResult<Uri>> DeleteDatabaseBackup(Uri location, CancellationToken cancellationToken)
        {
            return await ExecuteRequest(
                async () =>
                {
                    await _baseClient.DeleteDatabaseBackup(location, cancellationToken);
                    // The delete returns nothing, so the location that was passed in becomes the
                    // result value. This lets callers identify which backup was removed.
                    return location;
                });
        }

        public async Task<CloudResult<string>> DeleteAccount(CancellationToken cancellationToken)
        {
            // The username is read after the delete succeeds and is not cleared here; clearing it
            // is left to ClearCredentials.
            return await ExecuteRequest(
                async () =>
                {
                    await _baseClient.DeleteAccount(cancellationToken);
                    // The delete yields nothing, so the deleted account's username is the result
                    // value.
                    return GetUsername();
                });
        }
    }
}
