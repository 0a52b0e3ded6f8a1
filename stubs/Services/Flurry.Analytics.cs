// Plain stand-in for the Flurry analytics SDK (Flurry.Analytics). Nothing is sent anywhere: each call
// is accepted and dropped, so the app runs as with analytics switched off.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Flurry.Analytics {

	public static partial class FlurryAgent {
		public static void Init (Context context, string apiKey) {}
		public static void OnStartSession (Context context) {}
		public static void OnEndSession (Context context) {}
		public static void OnError (string errorId, string message, Java.Lang.Throwable exception) {}
		public static void OnError (string errorId, string message, Exception exception) {}
		public static void LogEvent (string eventName) {}
		public static void LogEvent (string eventName, IDictionary<string, string> parameters) {}
		public static void LogEvent (string eventName, KeyValuePair<string, string> [] parameters) {}
		public static void SetVersionName (string versionName) {}
		public static void SetReportLocation (bool reportLocation) {}
		public static void SetCaptureUncaughtExceptions (bool capture) {}
	}
}
