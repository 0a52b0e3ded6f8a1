/*
 * Helpers for reaching the system notification manager. RunWithNotificationManager fetches the
 * manager and runs the given action only when it is available, and CancelAfter schedules such a
 * run that cancels one notification after a delay.
 */
using System;
using Android.Content;
using Android.OS;
using Payload;

namespace HoursTrackerApp.GAndroid.Locations
{
    public static class NotificationManagerUtil
    {
        public static void RunWithNotificationManager(Context context, Action<Android.App.NotificationManager> action)
        {
            var notificationManager = context.GetSystemService(Context.NotificationService) as Android.App.NotificationManager;
            // When the service is unavailable, the helper logs a warning and skips the action
            // instead of throwing.
            if (notificationManager == null)
            {
                Common.AndroidLog.Warn(StringTable.GetText(17932), "Unable to get notification service.");
                return;
            }
            action(notificationManager);
        }

        public static void CancelAfter(Context context, int notificationId, TimeSpan delay)
        {
            // new Handler() binds to the calling thread's Looper, so the cancel later runs on that
            // thread. The delay is truncated to whole milliseconds.
            var timer = new Handler().PostDelayed(() => RunWithNotificationManager(context, 
                notificationManager => notificationManager.Cancel(notificationId)), (long)delay.TotalMilliseconds);
        }

        /// <summary>
        /// Fixed string identifiers kept together so that callers share one spelling.
        /// </summary>
        public static class Channels
        {
            public const string OngoingClockedInJob = "ongoing_clocked_in";
            public const string LocationAwarenessArrival = "location_awareness_arrival";
            public const string LocationAwarenessDeparture = "location_awareness_departure";
            public const string LocationAwarenessClockIn = "location_awareness_clock_in";
            public const string LocationAwarenessClockOut = "location_awareness_clock_out";
            public const string TimePerDayNear = "time_per_day_near";
            public const string TimePerDayReached = "time_per_day_reached";
        }
    }
}
