/*
 * Plain holder for a refresh token, an access token and the access token's lifetime as a TimeSpan.
 */
using System;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class TokenDetails
    {
        #region Properties

        public string RefreshToken { get; set; }

        public string AccessToken { get; set; }

        public TimeSpan ExpiresIn { get; set; }

        #endregion
    }
}
