/*
 * Holds the cloud service's endpoint paths, response header names and web page paths as constants,
 * plus settable base URLs for the API and the web site that the static constructor fills with
 * defaults. SubscribePageUri returns an explicitly assigned value, or otherwise builds one from
 * the web site base and the plans path.
 */
using System;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public static class HoursTrackerCloud
    {
        public const string TokenPath = "/token";
        public const string BackupsPath = "/backups";
        public const string AutomaticBackupPath = "/backups/automatic";
        public const string ManualBackupPath = "/backups/manual";
        public static string BaseServiceUrl { get; set; }
        public static string BaseWebSiteUrl { get; set; }

        public const string CloudSubscriptionStatusHeader = "HoursTrackerCloud-CloudSubscription-Status";
        public const string CloudSubscriptionExpirationHeader = "HoursTrackerCloud-CloudSubscription-ExpirationDateUtc";
        public const string CloudSubscriptionPlansUriHeader = "HoursTrackerCloud-CloudSubscription-PlansUri";
        public const string ForgotPasswordPage = "/Account/Recover";
        private const string CloudSubscriptionPlansPath = "/cloudsubscription/plans";
        public const string SignUpPage = "/Account/Register";

        static HoursTrackerCloud()
        {
            BaseServiceUrl = "https://www.hourstracker.example/api";
            BaseWebSiteUrl = "https://www.hourstracker.example";
        }

        /// <summary>
        /// A new Uri is built on every call, so a property later set to a relative or malformed
        /// string makes this throw.
        /// </summary>
        public static Uri GetBaseServiceUri()
        {
            return new Uri(BaseServiceUrl);
        }

        public static Uri GetBaseWebSiteUri()
        {
            return new Uri(BaseWebSiteUrl);
        }

        private static bool _subscribePageUriSet;
        private static Uri _subscribePageUri;

        public static Uri SubscribePageUri
        {
            // The flag records assignment, not the value, so once set even a null is returned;
            // because the path starts with a slash, it replaces any path in the base URL.
            get { return _subscribePageUriSet ? _subscribePageUri : new Uri(GetBaseWebSiteUri(), CloudSubscriptionPlansPath); }
            set
            {
                _subscribePageUriSet = true;
                _subscribePageUri = value;
            }
        }
    }
}
