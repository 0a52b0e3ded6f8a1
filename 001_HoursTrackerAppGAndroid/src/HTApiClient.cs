/*
 * Builds a status request from the installed package, device and user settings, sends it as a GET
 * to the app's API, and hands any non-empty response body to HTStatus.PopulateFromJson, which
 * updates and caches the shared status. Network errors from GetAsync surface to whoever awaits
 * FetchStatus.
 */
using System;
using System.Net.Http;
using Android.Content.PM;
using System.Threading.Tasks;
using Android.App;
using Android.Preferences;
using Android.OS;
using System.Net;
using Newtonsoft.Json;

namespace HoursTrackerApp.GAndroid
{
    public class HTApiClient
    {
        /// <summary>
        /// Base address that the relative "status" path is resolved against.
        /// </summary>
        private readonly Uri _apiBaseUri = new Uri("http://api.hourstrackerapp.com");

        public async Task FetchStatus(PackageInfo pInfo)
        {
            var appPackage = pInfo.PackageName;
            var appVersionCode = pInfo.VersionCode.ToString();
            var androidVersion = Build.VERSION.Release;
            // Reads the stored beta-tester flag, which counts as false when it was never saved.
            var isBetatester = PreferenceManager.GetDefaultSharedPreferences(Application.Context)
                                               .GetBoolean("IsBetaTester", false);

            var uriBuilder = new UriBuilder(new Uri(_apiBaseUri, "status"));
            // Each value is URL-encoded so dots or spaces in the package name or Android release
            // can't break the query.
            uriBuilder.Query = $"package={WebUtility.UrlEncode(appPackage)}" +
                               $"&app_edition={WebUtility.UrlEncode(InAppBilling.InAppPurchasesHelper.GetAppEditionString())}" +
                               $"&versioncode={WebUtility.UrlEncode(appVersionCode)}" +
                               $"&android_version={WebUtility.UrlEncode(androidVersion)}" +
                               $"&beta_tester={WebUtility.UrlEncode(isBetatester ? "yes" : "no")}";

            var url = uriBuilder.Uri;
            var httpClient = new HttpClient();
            var httpResponse = await httpClient.GetAsync(url);
            // The body is read whatever the HTTP status code is; a body that isn't valid status
            // JSON is ignored by the catch in PopulateFromJson.
            if (httpResponse.Content != null)
            {
                var json = await httpResponse.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(json))
                {
                    HTStatus.PopulateFromJson(json);
                }
            }
        }
    }
}
