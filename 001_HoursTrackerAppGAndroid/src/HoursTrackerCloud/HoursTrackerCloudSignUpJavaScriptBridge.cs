/*
 * Exposes a logIn function to JavaScript in a WebView. A call opens a CloudSignInProgressFragment
 * with the given credentials on the Activity that created the bridge.
 */
#nullable disable
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Data;
using prinotix.HoursTracker.Csharp.Portable.Data.Sqlite;
using Java.Interop;
using System;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class HoursTrackerCloudSignUpJavaScriptBridge : Java.Lang.Object
    {
        private Context _context;
        public HoursTrackerCloudSignUpJavaScriptBridge (Context context)
        {
        _context = context;
        }

        /// <summary>
        /// The Xamarin.Android runtime uses this constructor to wrap an existing Java instance from
        /// its handle.
        /// </summary>
        public HoursTrackerCloudSignUpJavaScriptBridge(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Both attributes are needed: JavascriptInterface lets the WebView call the method, and
        /// Export gives it the Java name "logIn".
        /// </summary>
        [JavascriptInterface]
        [Export ("logIn")]
        public void LogIn (string username, string password)
        {
            // The context must be an Activity, because the fragment is shown through its
            // FragmentManager.
            var context = _context as Activity;

            new CloudSignInProgressFragment(username, password).Show(context.FragmentManager, "CloudSignInProgressFragment");
        }
    }
}
