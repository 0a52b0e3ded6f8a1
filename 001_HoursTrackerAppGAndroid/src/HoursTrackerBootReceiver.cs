/*
 * Runs when the device finishes booting. It restarts location tracking only if location
 * permissions are granted. Then it has the app context handle notifications for the model's jobs.
 */
using System;
using Android.App;
using Android.Content;
using Flurry.Analytics;
using HoursTrackerApp.GAndroid.Common;

namespace HoursTrackerApp.GAndroid
{
	[BroadcastReceiver]
	[IntentFilter(new[] { Android.Content.Intent.ActionBootCompleted }, Priority = -1000)]
	public class HoursTrackerBootReceiver : BroadcastReceiver
	{
		public HoursTrackerBootReceiver() : base()
		{
		}

		public override void OnReceive(Context context, Intent intent)
		{
			if (HTApplication.HasLocationPermissions())
				HoursTrackerApp.GAndroid.Locations.LocationTracker.Instance.SetUp(false);
			// Reading Result blocks this receiver until the jobs task completes.
			AppContext.HandleNotifications(Model.HoursTrackerUiModel.JobsAnyOrder.Result);
		}
	}
}
