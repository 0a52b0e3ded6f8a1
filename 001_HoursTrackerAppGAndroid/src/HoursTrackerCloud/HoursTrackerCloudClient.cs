/*
 * Connects the app to its cloud service over HTTP. It signs users in with an OAuth password grant
 * and renews access tokens with the stored refresh token. It also uploads, lists, downloads and
 * deletes database backups, and deletes the account. Tokens and subscription details live in the
 * injected repository, which request setup reads and the token and response handlers write. Every
 * backup and account call goes through TryPerformRequest, which attaches a bearer token, sends
 * once, and on a 401 fetches a new token and sends exactly once more. Most responses are then
 * scanned for subscription headers, which are persisted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class HoursTrackerCloudClient
    {
        private readonly string _appId;
        private readonly string _appVersion;
        /// <summary>
        /// Holds the constructor's databaseId argument, which is sent as the device identifier
        /// header on every request.
        /// </summary>
        private readonly string _deviceId;
        private readonly string _deviceModel;
        private readonly string _operatingSystem;
        /// <summary>
        /// Source and sink for refresh and access tokens, subscription status, expiry and the
        /// subscription plans link.
        /// </summary>
        readonly IHoursTrackerCloudTokenRepo _repo;

        /// <summary>
        /// Stores the arguments as given, with no null or format checks, so a bad value only
        /// surfaces when headers are added.
        /// </summary>
        public HoursTrackerCloudClient(IHoursTrackerCloudTokenRepo repo, string appId, string appVersion, string operatingSystem, string deviceModel, string databaseId)
        {
            _repo = repo;
            _appId = appId;
            _deviceModel = deviceModel;
            _deviceId = databaseId;
            _appVersion = appVersion;
            _operatingSystem = operatingSystem;
        }

        /// <summary>
        /// Builds a new client for each request and each retry, so headers set on one call never
        /// leak into another.
        /// </summary>
        private HttpClient CreateHttpClient()
        {
            var client = new HttpClient();

            client.DefaultRequestHeaders.Add("cf-app-identifier", _appId);
            client.DefaultRequestHeaders.Add("cf-device-identifier", _deviceId);
            client.DefaultRequestHeaders.Add("cf-app-version", _appVersion);
            client.DefaultRequestHeaders.Add("cf-os", _operatingSystem);
            client.DefaultRequestHeaders.Add("cf-device-model", _deviceModel);
            client.DefaultRequestHeaders.Add("cf-request-assets", "iap-google");
            client.DefaultRequestHeaders.Add("user-agent", _deviceModel);
            // After the device model is added, a second user-agent value of the form
            // googleplay/appId/version is appended without header validation.
            client.DefaultRequestHeaders.TryAddWithoutValidation("user-agent", $"googleplay/{_appId}/{_appVersion}");

            return client;
        }

        /// <summary>
        /// Prefers the stored access token and only calls the token endpoint when none is stored.
        /// The result is null when there is no refresh token or the refresh fails, and the caller
        /// then sends the request without authorization.
        /// </summary>
        private async Task<string> GetAccessToken(CancellationToken cancellationToken)
        {
            var accessToken = _repo.GetAccessToken();
            if (accessToken == null)
            {
                var tokenDetails = await FetchAccessToken(cancellationToken);
                accessToken = tokenDetails?.AccessToken;
            }
            return accessToken;
        }

        /// <summary>
        /// The delegate receives a ready client and must build its own request content, because it
        /// may be invoked twice.
        /// </summary>
        private async Task<HttpResponseMessage> TryPerformRequest(Func<HttpClient, Task<HttpResponseMessage>> performRequest, CancellationToken cancellationToken)
        {
            var client = CreateHttpClient();

            cancellationToken.ThrowIfCancellationRequested();

            // Add Access Token
            var accessToken = await GetAccessToken(cancellationToken);
            // With no token the request still goes out unauthenticated. A 401 then leads to
            // another refresh attempt below.
            if (accessToken != null)
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            cancellationToken.ThrowIfCancellationRequested();

            // First Attempt
            var httpResponse = await performRequest(client);

            // If the service responds with unauthorized.
            if (httpResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                cancellationToken.ThrowIfCancellationRequested();

                // Retry with fresh access token.
                var tokenDetails = await FetchAccessToken(cancellationToken);
                // If the refresh yields nothing, the original 401 response is returned, and
                // callers turn it into an exception through their status check.
                if (tokenDetails != null)
                {
                    // A new client is built so the retry carries only the new bearer token.
                    client = CreateHttpClient();
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", tokenDetails.AccessToken);

                    cancellationToken.ThrowIfCancellationRequested();
                    // Only one retry is made. A second 401 is returned as is.
                    httpResponse = await performRequest(client);
                }
            }

            return httpResponse;
        }

        /// <summary>
        /// Reads subscription headers from any service response. Missing or malformed headers are
        /// ignored, and a null response persists nothing.
        /// </summary>
        private void ExtractAppQueryInformation(HttpResponseMessage response)
        {
            CloudSubscriptionStatus? status = null;
            DateTime? expiryDate = null;
            Uri subscribePageUri = null;
            if (response != null)
            {
                if (response.Headers.Contains("cf-subscription-status"))
                {
                    CloudSubscriptionStatus parsedStatus;
                    // Only the first value of the header is parsed. An unknown name leaves status
                    // null.
                    if (Enum.TryParse(response.Headers.First(h => h.Key == "cf-subscription-status").Value.First(), out parsedStatus))
                        status = parsedStatus;
                }

                if (response.Headers.Contains("cf-subscription-expiry"))
                {
                    try
                    {
                        // The header value is wrapped in quotes so Json.NET reads it as a JSON
                        // date string. Parse errors are swallowed and leave expiry null.
                        expiryDate = JsonConvert.DeserializeObject<DateTime?>("\"" + response.Headers.First(h => h.Key == "cf-subscription-expiry").Value.First() + "\"");
                    }
                    catch { }
                }

                if (response.Headers.Contains("location"))
                {
                    try
                    {
                        // A malformed location value is ignored rather than failing the whole
                        // call.
                        subscribePageUri = new Uri(response.Headers.First(h => h.Key == "location").Value.First());
                    }
                    catch { }
                }
            }

            // Status and expiry are stored only as a pair. If either is missing or unparsable, the
            // previously stored values stay.
            if (status != null && expiryDate != null)
            {
                _repo.PersistCloudStatus(status.Value, expiryDate.Value);
            }

            if (subscribePageUri != null)
            {
                _repo.PersistSubscriptionPlansUri(subscribePageUri);
                // Also updates the static shared link, so other code sees it without going through
                // the repository.
                HoursTrackerCloud.SubscribePageUri = subscribePageUri;
            }
        }

        /// <summary>
        /// Password-grant sign-in. A successful response is stored through HandleTokenResponse; any
        /// other status or a cancellation clears the stored tokens and returns null.
        /// </summary>
        public async Task<TokenDetails> Authenticate(CancellationToken cancellationToken, string username, string password)
        {
            try
            {
                var content = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "grant_type", "password" },
                    { "username", username },
                    { "password", password }
                });
                var client = CreateHttpClient();
                // The token endpoint expects the client credentials as HTTP Basic authorization,
                // separate from the user's credentials in the form body.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                        Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", "YOUR_CLIENT_ID", "YOUR_CLIENT_SECRET"))));

                // Resolved against the base service URI with standard relative-URI rules, so a
                // base ending in a slash gets token appended to its path.
                var response = await client.PostAsync(new Uri(HoursTrackerCloud.GetBaseServiceUri(), "token"), content, cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();
                if (response.IsSuccessStatusCode)
                {
                    var token = await HandleTokenResponse(cancellationToken, response);
                    return token;
                }
            }
            catch (OperationCanceledException) { }
            // Network and parsing exceptions are not caught here, so they propagate and leave the
            // stored tokens untouched.
            _repo.ClearTokens();
            return null;
        }

        /// <summary>
        /// Turns a token response into TokenDetails and persists it. For example, expires_in of
        /// 3600 gives a one-hour lifetime and an expiry of now plus one hour in UTC.
        /// </summary>
        private async Task<TokenDetails> HandleTokenResponse(CancellationToken cancellationToken, HttpResponseMessage httpResponse)
        {
            var response = await HandleJsonResponse<OAuthResult>(httpResponse);
            var newTokenDetails = new TokenDetails
            {
                RefreshToken = response.refresh_token,
                AccessToken = response.access_token,
                ExpiresIn = TimeSpan.FromSeconds(response.expires_in)
            };
            // Checked before persisting, so a cancelled call stores no new tokens.
            cancellationToken.ThrowIfCancellationRequested();

            _repo.PersistRefreshToken(newTokenDetails.RefreshToken, newTokenDetails.AccessToken, DateTime.UtcNow.Add(newTokenDetails.ExpiresIn));

            // Token responses can carry the same subscription headers as other calls.
            ExtractAppQueryInformation(httpResponse);

            return newTokenDetails;
        }

        /// <summary>
        /// Refresh-token grant. It returns null without any network call when no refresh token is
        /// stored.
        /// </summary>
        public async Task<TokenDetails> FetchAccessToken(CancellationToken cancellationToken)
        {
            try
            {
                var refreshToken = _repo.GetRefreshToken();
                if (string.IsNullOrEmpty(refreshToken))
                    return null;

                var content = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "grant_type", "refresh_token" },
                    { "refresh_token", refreshToken }
                });

                var client = CreateHttpClient();
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                        Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", "YOUR_CLIENT_ID", "YOUR_CLIENT_SECRET"))));

                cancellationToken.ThrowIfCancellationRequested();
                var response = await client.PostAsync(new Uri(HoursTrackerCloud.GetBaseServiceUri(), "token"), content, cancellationToken);
                if (response.IsSuccessStatusCode)
                {
                    var token = await HandleTokenResponse(cancellationToken, response);
                    return token;
                }
                else if ((int)response.StatusCode >= 400 && (int)response.StatusCode <= 499)
                {
                    _repo.ClearTokens();
                }
            }
            catch (OperationCanceledException) { }
            return null;
        }

        /// <summary>
        /// Uploads the database under the fixed name Automatic Backup. Cancellation yields null,
        /// and a failed status throws.
        /// </summary>
        public async Task<BackupListItemModel> UploadAutomaticBackup(byte[] databaseBytes, string locale, bool is24Hours, CancellationToken cancellationToken)
        {
            try
            {
                var model = new AutomaticBackupModel
                {
                    Name = "Automatic Backup",
                    Locale = locale,
                    Is24Hour = is24Hours,
                    File = databaseBytes
                };

                cancellationToken.ThrowIfCancellationRequested();
                var response = await TryPerformRequest(async (client) =>
                                                        {
                                                            // Json.NET writes the byte array as a base64 string.
                                                            // The content is created inside the delegate so a
                                                            // retry sends a new content object.
                                                            var content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
                                                            return await client.PostAsync(new Uri(HoursTrackerCloud.GetBaseServiceUri(), "backups/automatic"), content, cancellationToken);
                                                        }, cancellationToken);

                response.ThrowCloudServiceErrorExceptionIfNotSuccessful();

                ExtractAppQueryInformation(response);

                return await HandleJsonResponse<BackupListItemModel>(response);
            }
            catch (OperationCanceledException) { }
            return null;
        }

        /// <summary>
        /// Uploads a named backup. A 409 Conflict is reported as backup limit exceeded instead of
        /// being thrown.
        /// </summary>
        public async Task<UploadManualBackupResponse> UploadManualBackup(byte[] databaseBytes, string name, string locale, bool is24Hours, CancellationToken cancellationToken)
        {
            try
            {
                var model = new ManualBackupModel
                {
                    Name = name,
                    Locale = locale,
                    Is24Hour = is24Hours,
                    File = databaseBytes
                };

                var response = await TryPerformRequest(async (client) =>
                                                {
                                                    var content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
                                                    return await client.PostAsync(new Uri(HoursTrackerCloud.GetBaseServiceUri(), "backups/manual"), content, cancellationToken);
                                                }, cancellationToken);

                UploadManualBackupResponse result;
                BackupListItemModel backupModel = null;
                try
                {
                    try
                    {
                        // The body is read before the status check so that a 409 reply can still
                        // supply a backup model.
                        backupModel = await HandleJsonResponse<BackupListItemModel>(response);
                    }
                    catch (JsonException) when (!response.IsSuccessStatusCode) { }
                    response.ThrowCloudServiceErrorExceptionIfNotSuccessful();

                    result = UploadManualBackupResponse.CreateWithSuccess(backupModel);
                }
                catch (CloudServiceErrorException ex)
                {
                    // The limit result carries whatever model was parsed, which may be null. Any
                    // other failure status is rethrown to the caller.
                    if (ex.StatusCode == System.Net.HttpStatusCode.Conflict)
                        result = UploadManualBackupResponse.CreateWithBackupLimitExceeded(backupModel);
                    else
                        throw;
                }

                // Runs for both success and conflict, so subscription headers from a limit
                // response are still stored.
                ExtractAppQueryInformation(response);

                return result;
            }
            catch (OperationCanceledException) { }
            return null;
        }

        /// <summary>
        /// Unlike the upload methods, this lets cancellation exceptions reach the caller instead of
        /// returning null.
        /// </summary>
        public async Task<BackupListModel> GetBackupList(CancellationToken cancellationToken)
        {
            try
            {
                var response = await TryPerformRequest(async (client) => await client.GetAsync(new Uri(HoursTrackerCloud.GetBaseServiceUri(), "backups"), cancellationToken), cancellationToken);

                response.ThrowCloudServiceErrorExceptionIfNotSuccessful();

                ExtractAppQueryInformation(response);

                var model = await HandleJsonResponse<BackupListModel>(response);
                return model;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads the whole body as a string and deserializes it with Json.NET. Read and parse
        /// exceptions propagate to the caller.
        /// </summary>
        private async Task<T> HandleJsonResponse<T>(HttpResponseMessage response) where T : class
        {
            try
            {
                var contentString = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<T>(contentString);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// The location is used as given, so it must be an absolute URI, such as one taken from a
        /// backup list entry.
        /// </summary>
        public async Task<BackupModel> DownloadDatabaseBackup(Uri location, CancellationToken cancellationToken)
        {
            try
            {
                var response = await TryPerformRequest(async (client) => await client.GetAsync(location, cancellationToken), cancellationToken);

                response.ThrowCloudServiceErrorExceptionIfNotSuccessful();

                ExtractAppQueryInformation(response);

                var model = await HandleJsonResponse<BackupModel>(response);
                return model;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Deletes one backup. A failed status throws, and cancellation propagates.
        /// </summary>
        public async Task DeleteDatabaseBackup(Uri location, CancellationToken cancellationToken)
        {
            try
            {
                var response = await TryPerformRequest(async (client) => await client.DeleteAsync(location, cancellationToken), cancellationToken);

                response.ThrowCloudServiceErrorExceptionIfNotSuccessful();

                ExtractAppQueryInformation(response);

                return;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Removes the signed-in user's account, with its backups, from the service.
        /// </summary>
        public async Task DeleteAccount(CancellationToken cancellationToken)
        {
            // The response's subscription headers are not read here. Only its status is checked.
            var response = await TryPerformRequest(async (client) => await client.DeleteAsync(new Uri(HoursTrackerCloud.GetBaseServiceUri(), "account"), cancellationToken), cancellationToken);

            response.ThrowCloudServiceErrorExceptionIfNotSuccessful();
        }
    }
}
