/*
 * Sends a job's id, name and hours worked to this broadcast receiver as intent extras. On receipt
 * it shows a tappable notification with sound on the time-per-day-reached channel, saying the
 * daily target was met. The hours travel through the intent as a double and return as a decimal
 * for the duration formatter.
 */
using System;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Jobs;

namespace HoursTrackerApp.GAndroid
{
	[BroadcastReceiver]
	public class TimePerDayReachedNotificationManager : BroadcastReceiver
	{
		/// <summary>
		/// The keys must match those read in OnReceive, with JobId capitalised unlike the other
		/// two.
		/// </summary>
		public static Intent CreateIntent(int jobId, string jobName, decimal timeWorked)
		{
			return new Intent(Intent.ActionSync)
				.SetClass(Application.Context, typeof(TimePerDayReachedNotificationManager))
				.PutExtra("JobId", jobId)
				.PutExtra("jobName", jobName)
				.PutExtra("timeWorked", Convert.ToDouble(timeWorked));
		}

		public override void OnReceive(Context context, Intent intent)
		{
			var notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
			if (notificationManager == null)
			{
				AndroidLog.Warn(GetType().Name, "NOTIFICATION_SERVICE service is null, exiting");
				return;
			}
			// A missing job id or hours value reads as 0.
			var jobId = intent.GetIntExtra("JobId", 0);
			var jobName = intent.GetStringExtra("jobName");
			var timeWorked = intent.GetDoubleExtra("timeWorked", 0);
			var sTimeWorked = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(Convert.ToDecimal(timeWorked));

			// Job 42 gets id 43. Because there is one id per job, a repeat broadcast replaces the
			// earlier notification. For job ids from 0 to 9999998 these ids stay below the near
			// notification's 10000000 + jobId range.
			var notificationId = 1 + jobId;

			var pendingIntent = JobItemActivity.CreatePendingIntent(context, jobId, null, null, null, notificationId);

			var notification = new NotificationCompat.Builder(context, Locations.NotificationManagerUtil.Channels.TimePerDayReached)
				.SetTicker($"Reached {sTimeWorked}/day target for {jobName}")
				.SetContentTitle($"Reached {sTimeWorked}/day target for {jobName}")
				.SetContentText($"You've reached your daily target for {jobName}.")
				.SetSmallIcon(Resource.Drawable.Icon)
				.SetDefaults((int)NotificationDefaults.Sound)
				.SetContentIntent(pendingIntent)
				.Build();

			// AutoCancel removes the notification once it is tapped.
			notification.Flags |= NotificationFlags.AutoCancel;

			notificationManager.Notify(notificationId, notification);
		}
	}
}
