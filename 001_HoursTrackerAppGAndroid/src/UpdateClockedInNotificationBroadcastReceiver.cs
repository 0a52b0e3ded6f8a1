/*
 * Each broadcast this receiver gets is passed on as the running-jobs update broadcast. Then, if
 * the clocked-in service is started and a notification manager is available, the receiver starts
 * an intent service. That intent service binds to the clocked-in service, calls LiveUpdate through
 * the binder once connected, and unbinds inside the same callback.
 */
namespace HoursTrackerApp.GAndroid
{
    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using HoursTrackerApp.GAndroid.Common;

    [BroadcastReceiver]
    public class UpdateClockedInNotificationAndWidgetReceiver : BroadcastReceiver
    {
        public UpdateClockedInNotificationAndWidgetReceiver()
        {
        }

        public static Intent CreateIntent(Context context = null)
        {
            // The action is the receiver's full type name, and SetClass makes the intent explicit
            // to this receiver; a null context falls back to Application.Context.
            var intent = new Intent($"{typeof(UpdateClockedInNotificationAndWidgetReceiver).FullName}");
            intent.SetClass(context ?? Application.Context, typeof(UpdateClockedInNotificationAndWidgetReceiver));
            return intent;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // The minute alarm also ticks the running-time displays (RunningJobsUpdateTimerManager).
            context.SendBroadcast(new Intent(Constants.RUNNING_JOBS_UPDATE_ALARM_MANAGER_INTENT_ACTION_STRING));

            if (!ClockedInNotificationAndWidgetService.IsStarted)
            {
                AndroidLog.Warn(nameof(UpdateClockedInNotificationAndWidgetReceiver), $"{nameof(ClockedInNotificationAndWidgetService)} is not started. Not updating.");
                return;
            }

            if (!(context.GetSystemService(Context.NotificationService) is NotificationManager notificationManager))
            {
                AndroidLog.Warn(nameof(UpdateClockedInNotificationAndWidgetReceiver), $"{nameof(NotificationManager)} is not available. Not updating.");
                return;
            }

            // The update runs in an IntentService, whose OnHandleIntent executes on a worker
            // thread rather than in OnReceive.
            context.StartService(new Intent(context, typeof(UpdateClockedInNotificationAndWidgetIntentService)));
        }
    }

    [Service]
    public class UpdateClockedInNotificationAndWidgetIntentService : IntentService
    {
        public UpdateClockedInNotificationAndWidgetIntentService()
        {
        }

        protected override void OnHandleIntent(Intent intent)
        {
            // The started flag is checked again here because it is read at a later time than the
            // receiver's check.
            if (!ClockedInNotificationAndWidgetService.IsStarted)
            {
                AndroidLog.Warn(nameof(UpdateClockedInNotificationAndWidgetIntentService), $"{nameof(ClockedInNotificationAndWidgetService)} is not started. Not updating.");
                return;
            }

            var context = Application.Context;
            var serviceConnection = new AndroidServiceConnection<ClockedInNotificationAndWidgetServiceBinder>(asc =>
            {
                // The value LiveUpdate returns is not awaited, so the unbind right after it can
                // happen before that work finishes.
                var t = asc.Binder.Service.LiveUpdate();
                context.UnbindService(asc);
            });
            // AutoCreate creates the service if needed; the lambda above runs only after
            // OnServiceConnected fires.
            context.BindService(new Intent(context, typeof(ClockedInNotificationAndWidgetService)), serviceConnection, Bind.AutoCreate);
        }
    }

     
}
