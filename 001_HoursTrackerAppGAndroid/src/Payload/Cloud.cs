namespace Payload
{
    public static partial class Constants
    {
        /// <summary>
        /// The name under which the cloud sign-up page's scripts reach the app's bridge.
        /// </summary>
        public const string CloudSignupWebViewBridgeKey = "HoursTrackerCloudSignUp";

        public static class IntentExtraKeys
        {
            public const string SignUpOnActivityResume = "SignUpOnActivityResume";
            public const string LogInOnResume = "LogInOnResume";
        }
    }
}
