/*
 * Packs a job's id, name, hours worked and a completion time into an intent for this broadcast
 * receiver. On receipt it unpacks them into a tappable notification with sound on the
 * time-per-day-near channel. The decimal hours travel as a double and the time as a Unix
 * timestamp, and both are converted back and formatted before the text is built. Each job maps to
 * one notification id, so a later broadcast for the same job replaces the earlier notification.
 */
using System;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Jobs;
using Payload;

namespace HoursTrackerApp.GAndroid
{
	[BroadcastReceiver]
	public class TimePerDayNearNotificationManager : BroadcastReceiver
	{
		/// <summary>
		/// The extra keys here must match the ones OnReceive reads, including the capitalised
		/// JobId.
		/// </summary>
		public static Intent CreateIntent(int jobId, string jobName, decimal timeWorked, DateTime timeDone)
		{
			return new Intent(Intent.ActionSync)
				.SetClass(Application.Context, typeof(TimePerDayNearNotificationManager))
				.PutExtra("JobId", jobId)
				.PutExtra("jobName", jobName)
				.PutExtra("timeWorked", Convert.ToDouble(timeWorked))
				.PutExtra("timeDone", timeDone.ToUnixTimestamp());
		}

		public override void OnReceive(Context context, Intent intent)
		{
			var notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
			if (notificationManager == null)
			{
				// Without the notification service the broadcast is dropped and nothing is shown.
				AndroidLog.Warn(GetType().Name, "NOTIFICATION_SERVICE service is null, exiting");
				return;
			}
			// Missing extras fall back to 0, meaning job id 0, zero hours and a Unix timestamp of
			// 0.
			var jobId = intent.GetIntExtra("JobId", 0);
			var jobName = intent.GetStringExtra("jobName");
			var timeWorked = intent.GetDoubleExtra("timeWorked", 0);
			var sTimeDone = DateTimeHelper.DateFromUnixTimestamp(intent.GetDoubleExtra("timeDone", 0)).ToHumanToday();
			var sTimeWorked = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(Convert.ToDecimal(timeWorked));

			// Job 42 gets 10000042, which keeps it apart from the reached notification's 1 + jobId
			// ids for job ids from 0 to 9999998.
			var notificationId = 10000000 + jobId;

			var pendingIntent = JobItemActivity.CreatePendingIntent(context, jobId, null, null, null, notificationId);

			var notification = new NotificationCompat.Builder(context, Locations.NotificationManagerUtil.Channels.TimePerDayNear)
				.SetTicker($"{sTimeWorked}/{sTimeDone} worked for {jobName}")
				.SetContentTitle($"You've worked {sTimeWorked} today for {jobName}")
				.SetContentText($"You've worked {sTimeWorked} for {sTimeDone}.")
				.SetSmallIcon(Resource.Drawable.Icon)
				.SetDefaults((int)NotificationDefaults.Sound)
				.SetContentIntent(pendingIntent)
				.Build();

			// AutoCancel dismisses the notification when the user taps it and opens the job
			// screen.
			notification.Flags |= NotificationFlags.AutoCancel;

			notificationManager.Notify(notificationId, notification);
		}
	}
}
