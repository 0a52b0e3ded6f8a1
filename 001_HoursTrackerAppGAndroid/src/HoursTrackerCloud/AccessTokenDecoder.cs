/*
 * Takes the middle segment of a dot-separated token, converts its URL-safe base64 to standard
 * base64, decodes it as UTF-8 JSON and returns the top-level claims as a string dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class AccessTokenDecoder
    {
        public Dictionary<string, string> DecodeTokenClaims(string accessToken)
        {
            var encodedClaims = accessToken.Split('.')[1];
            encodedClaims = encodedClaims.Replace('_', '/').Replace('-', '+');
            // Restores stripped padding: a segment of length 22 (22 % 4 = 2) gets "==", and one of
            // length 23 gets "=".
            switch (encodedClaims.Length % 4)
            {
                case 2: encodedClaims += "=="; break;
                case 3: encodedClaims += "="; break;
            }
            var jsonBytes = Convert.FromBase64String(encodedClaims);
            var jsonString = Encoding.UTF8.GetString(jsonBytes);
            var claims = JObject.Parse(jsonString).ToObject<Dictionary<string, string>>();
            return claims;
        }
    }
}
