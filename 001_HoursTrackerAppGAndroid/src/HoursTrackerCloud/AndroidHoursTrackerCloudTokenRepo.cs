/*
 * Stores the cloud refresh and access tokens by splitting them across two stores, the app's user
 * settings provider and Android's default shared preferences, and keeps the access-token
 * expiration and subscription plans URI in shared preferences alone. SetTokens joins the pair as
 * "refresh:access", encodes it as UTF-8 then Base64, and deals the characters alternately into the
 * two stores under the same key name. GetTokens reads both halves back and re-interleaves them
 * before decoding. GetAccessToken returns a token only while the stored expiration is more than 30
 * minutes away, and ClearTokens empties both halves and the expiration.
 */
using System;
using System.Text;
using Android.App;
using Android.Preferences;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Payload;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class AndroidHoursTrackerCloudTokenRepo : IHoursTrackerCloudTokenRepo
    {
        #region Public Methods and Operators

        /// <summary>
        /// Returns null when no expiration is stored or it is too close, so callers treat the token
        /// as absent; only otherwise does it decode the stored pair.
        /// </summary>
        public string GetAccessToken()
        {
            var accessTokenExpiration = this.GetAccessTokenExpiration();

            if (!accessTokenExpiration.HasValue)
            {
                return null;
            }

            // If current access token expires in the next 30 minutes, just get a new one
            if (accessTokenExpiration.Value < DateTime.UtcNow.AddMinutes(30))
            {
                return null;
            }

            string refreshToken;
            string accessToken;
            GetTokens(out refreshToken, out accessToken);

            return accessToken;
        }

        /// <summary>
        /// The expiration is kept under its own key in shared preferences, apart from the split
        /// token strings.
        /// </summary>
        public DateTime? GetAccessTokenExpiration()
        {
            var context = Android.App.Application.Context;
            var sharedPrefs = PreferenceManager.GetDefaultSharedPreferences(context);
            return sharedPrefs.GetDateTime(context.GetString(Resource.String.hours_tracker_cloud_token_expiration));
        }

        public string GetRefreshToken()
        {
            string refreshToken;
            string accessToken;
            GetTokens(out refreshToken, out accessToken);

            return refreshToken;
        }

        /// <summary>
        /// Writes the token halves first and the expiration second; each write goes through Apply
        /// on shared preferences.
        /// </summary>
        public void PersistRefreshToken(string refreshToken, string accessToken, DateTime accessTokenExpiration)
        {
            SetTokens(refreshToken, accessToken);
            SetTokenExpiration(accessTokenExpiration);
        }

        #endregion

        public void PersistCloudStatus(CloudSubscriptionStatus status, DateTime expirationDateTimeUtc)
        {
            // call static
            AndroidHoursTrackerCloud.SetSubscriptionStatus(status, expirationDateTimeUtc);
        }

        public void PersistSubscriptionPlansUri(Uri subscriptionPlansUri)
        {
            var context = Application.Context;

            var sharedPrefs = PreferenceManager.GetDefaultSharedPreferences(context);

            sharedPrefs.Edit()
                .PutString(
                    context.GetString(Resource.String.hours_tracker_cloud_plans_uri),
                    subscriptionPlansUri.AbsoluteUri)
                .Apply();
        }

        /// <summary>
        /// With both halves emptied, GetTokens finds an empty combined string and leaves both
        /// tokens null, and the null expiration makes GetAccessToken return null.
        /// </summary>
        public void ClearTokens()
        {
            var context = Android.App.Application.Context;

            // Clear user settings provider
            AppServices2.UserSettingsProvider.WriteSettingWithName(
                context.GetString(Resource.String.hours_tracker_cloud_tokens),
                string.Empty);

            // clear shared preferences as well
            var sharedPrefs = PreferenceManager.GetDefaultSharedPreferences(context);
            sharedPrefs.Edit().PutString(context.GetString(Resource.String.hours_tracker_cloud_tokens), string.Empty)
                .Apply();

            SetTokenExpiration(null);
        }

        #region Methods

        /// <summary>
        /// Passing null removes the stored expiration value, which GetAccessToken reads as no
        /// token.
        /// </summary>
        private static void SetTokenExpiration(DateTime? tokenExpiration)
        {
            var context = Android.App.Application.Context;
            var sharedPrefs = PreferenceManager.GetDefaultSharedPreferences(context);
            sharedPrefs.Edit().PutDateTime(context.GetString(Resource.String.hours_tracker_cloud_token_expiration), tokenExpiration)
                .Apply();
        }

        /// <summary>
        /// Both outputs start null and stay null on every failure path: empty stores, invalid
        /// Base64, or a decoded string that does not split into exactly two parts.
        /// </summary>
        private static void GetTokens(out string refreshToken, out string accessToken)
        {
            refreshToken = null;
            accessToken = null;

            var context = Application.Context;

            var preference = AppServices2.UserSettingsProvider
                                                .GetSettingValueForName(context.GetString(Resource.String.hours_tracker_cloud_tokens))
                             ?? string.Empty;

            var preferenceSharedPrefs = PreferenceManager.GetDefaultSharedPreferences(context)
                                             .GetString(context.GetString(Resource.String.hours_tracker_cloud_tokens), string.Empty);

            // get stored tokens
            var savedTokensBase64 = string.Empty;

            // Reverses the split in SetTokens by taking one character from the user-settings half,
            // then one from the shared-preferences half; halves "ace" and "bd" rebuild "abcde".
            while (preference.Length > 0 || preferenceSharedPrefs.Length > 0)
            {
                if (preference.Length > 0)
                {
                    savedTokensBase64 += preference[0];
                    preference = preference.Substring(1);
                }

                if (preferenceSharedPrefs.Length > 0)
                {
                    savedTokensBase64 += preferenceSharedPrefs[0];
                    preferenceSharedPrefs = preferenceSharedPrefs.Substring(1);
                }
            }

            if (savedTokensBase64 == string.Empty)
            {
                return;
            }

            try
            {
                // FromBase64String throws a FormatException on a malformed string, which the catch
                // below swallows.
                var bytes = Convert.FromBase64String(savedTokensBase64);
                var savedTokens = Encoding.UTF8.GetString(bytes).Split(':');

                // A colon inside either token yields more than two parts, so both tokens stay
                // null.
                if (savedTokens.Length != 2)
                {
                    return;
                }

                refreshToken = savedTokens[0];
                accessToken = savedTokens[1];
            }
            catch (Exception)
            {
                // do nothing
            }
        }

        private static void SetTokens(string refreshToken, string accessToken)
        {
            // The colon separator is what GetTokens splits on after decoding.
            var tokensBase64 =
                Convert.ToBase64String(Encoding.UTF8.GetBytes($"{refreshToken}:{accessToken}"));

            // alternate each char
            var shortTokens = string.Empty;
            var longTokens = string.Empty;

            // Even-index characters go to shortTokens and odd-index ones to longTokens, so "abcde"
            // gives "ace" and "bd"; shortTokens is the same length as longTokens or one longer.
            var isShort = true;
            foreach (var token in tokensBase64)
            {
                if (isShort)
                {
                    shortTokens += token;
                }
                else
                {
                    longTokens += token;
                }

                isShort = !isShort;
            }

            // Save part to shared preferences as well
            AppServices2.UserSettingsProvider.WriteSettingWithName(Android.App.Application.Context.GetString(Resource.String.hours_tracker_cloud_tokens), shortTokens);

            // The odd-index half is stored in shared preferences under the same key name used for
            // the user-settings half.
            var context = Application.Context;
            var sharedPrefs = PreferenceManager.GetDefaultSharedPreferences(context);
            sharedPrefs.Edit().PutString(context.GetString(Resource.String.hours_tracker_cloud_tokens), longTokens).Apply();
        }

        #endregion
    }
}
