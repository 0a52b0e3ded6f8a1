/*
 * Wraps the Flurry analytics agent in static methods that the app calls directly. Starting a
 * session first initializes Flurry with the app key. LogEventOnce keeps a per-event flag in the
 * default shared preferences so that an event is reported only the first time. The parameter
 * overloads skip pairs with a null key and send null values as empty strings.
 */
using Android.Content;
using Android.App;

using System;
using System.Collections.Generic;

using FAnalytics = Flurry.Analytics.FlurryAgent;

using C = HoursTrackerApp.GAndroid.Common.AndroidLog;

namespace HoursTrackerApp.GAndroid
{
    public static class FlurryAgent
    {
        public static void OnStartSession(Context context, String appkey)
        {
            // Init has to run before OnStartSession, because the session is started on the agent
            // this call sets up.
            FAnalytics.Init(context, appkey);
            FAnalytics.OnStartSession(context);
        }

        public static void OnEndSession(Context context)
        {
            FAnalytics.OnEndSession(context);
        }

        public static void OnError(String errorId, String message, Exception exception)
        {
            // Only the exception's ToString text reaches Flurry, wrapped in a new Java Throwable.
            FAnalytics.OnError(errorId, message, new Java.Lang.Throwable(exception.ToString()));
        }

        public static void LogEventOnce(String eventName)
        {
            try
            {
                // For example, eventName "Launch" gives the key "HoursTrackerApp.Event.Launch".
                String key = String.Format("HoursTrackerApp.Event.{0}", eventName);

                var preferences = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
                var sent = preferences.GetBoolean(key, false);
                if (sent) { return; }

                // The flag is saved before the event is logged, so an event whose logging fails is
                // not tried again.
                var editor = preferences.Edit();
                editor.PutBoolean(key, true);
                editor.Apply();

                LogEvent(eventName);
            }
            catch (Exception e)
            {
                // Any failure, including reading or writing preferences, is only logged as a
                // warning and is never rethrown.
                C.Warn("FlurryAgent", "LogEventOnce", e.Message);
            }
        }

        public static void LogEvent(String eventName)
        {
            FAnalytics.LogEvent(eventName);
        }

        public static void SetVersionName(String versionName)
        {
            FAnalytics.SetVersionName(versionName);
        }

        public static void LogEvent(String eventName, String key, String value)
        {
            if (key == null)
            {
                // A null key sends the event with no parameters, and the value is ignored.
                LogEvent(eventName);
            }
            else
            {
                LogEvent(eventName, new KeyValuePair<String, String>(key, value ?? ""));
            }
        }

        public static void LogEvent(String eventName, params KeyValuePair<String,String>[] parameters)
        {
            var param = new Dictionary<String, String>();
            foreach (var pair in parameters)
            {
                if (pair.Key == null) { continue; }
                // Dictionary.Add throws on a repeated key, so two pairs with the same key make
                // this call fail.
                param.Add(pair.Key, pair.Value ?? "");
            }

            FAnalytics.LogEvent(eventName, param);
        }

        public static void SetReportLocation(Boolean reportLocation)
        {
            FAnalytics.SetReportLocation(reportLocation);
        }

        public static void SetCaptureUncaughtExceptions(Boolean capture)
        {
            FAnalytics.SetCaptureUncaughtExceptions(capture);
        }
    }
}
