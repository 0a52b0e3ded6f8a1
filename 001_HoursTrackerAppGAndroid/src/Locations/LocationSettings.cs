namespace HoursTrackerApp.GAndroid.Locations
{
	/// <summary>
	/// static location settings we are interested in
	/// </summary>
	public static class LocationSettings
	{
		/// <summary>
		/// value for "are location notifications enabled?"
		/// </summary>
		const string kLocationTrackingEnabledKey = "androidLocationSettingsLocationTrackingEnabled";

		/// <summary>
		/// key for "if we are tracking locations, should we add geofences for job sites for users that clock in/out with GPS on?"
		/// </summary>
		const string kAutomaticallyLearnJobLocationsKey = "androidLocationSettingsAutomaticallyLearnJobLocations";

		/// <summary>
		/// key for "when a user comes near a job site (geofence)"
		/// </summary>
		const string kArriveActionKey = "androidLocationSettingsArriveAction";

		/// <summary>
		/// key for "when a user leaves a job site (geofence)"
		/// </summary>
		const string kLeaveActionKey = "androidLocationSettingsLeaveAction";

		/// <summary>
		/// key for our power use
		/// </summary>
		const string kPowerUseKey = "androidLocationSettingsPowerUse";

		/// <summary>
		/// do we have settings that mean we should be watching for geofence crossings
		/// </summary>
		public static bool ShouldWatchForFenceCrossings
		{
			get
			{
				// True only when tracking is on and at least one crossing has an action. For
				// example, tracking on with arrive DoNothing and leave Notify gives true, but
				// tracking off always gives false.
				return IsLocationTrackingEnabled && ((ArriveAction != LocationArriveAction.DoNothing) || (LeaveAction != LocationLeaveAction.DoNothing));
			}
		}

		/// <summary>
		/// value for "are location notifications enabled?"
		/// </summary>
		public static bool IsLocationTrackingEnabled
		{
			get 
			{
				// This flag lives in the default shared preferences, not the user settings
				// provider the other settings use. It is false until first written.
				return Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).GetBoolean(LocationSettings.kLocationTrackingEnabledKey, false);
			}
			set
			{
				var editor = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit();
				editor.PutBoolean(LocationSettings.kLocationTrackingEnabledKey, value);
				// Apply updates the in-memory value at once and writes to disk in the background.
				editor.Apply();
			}
		}

		/// <summary>
		/// when we are tracking locations, should we add geofences for job sites for users that clock in/out with GPS on?
		/// </summary>
		/// <value><c>true</c> if should automatically learn job locations; otherwise, <c>false</c>.</value>
		public static bool ShouldAutomaticallyLearnJobLocations
		{
			get
			{
				var settings = AppServices2.UserSettingsProvider;
				return settings.GetSettingIntValueForName(kAutomaticallyLearnJobLocationsKey) != 0;
			}
			set
			{
				var settings = AppServices2.UserSettingsProvider;
				settings.WriteSettingWithName(kAutomaticallyLearnJobLocationsKey, value ? "1" : "0");
			}
		}

		/// <summary>
		/// what we do when a user comes within a certain distance of a defined job site
		/// </summary>
		public static LocationArriveAction ArriveAction
		{
			get
			{
				var settings = AppServices2.UserSettingsProvider;
				var result = settings.GetSettingValueForName(kArriveActionKey);
				// An unset key reads as Notify, so users who never chose still get arrival
				// notifications.
				if (string.IsNullOrEmpty(result))
					return LocationArriveAction.Notify;
				// Convert.ToInt32 throws FormatException on non-numeric text. Any integer casts to
				// the enum, even one with no named member.
				return (LocationArriveAction)System.Convert.ToInt32(result);
			}
			set
			{
				var settings = AppServices2.UserSettingsProvider;
				// Stored as the enum's integer text, so renumbering enum members changes what
				// saved values mean.
				settings.WriteSettingWithName(kArriveActionKey, ((int)value).ToString());
			}
		}

		/// <summary>
		/// what we do when a user leaves a defined job site
		/// </summary>
		public static LocationLeaveAction LeaveAction
		{
			get
			{
				var settings = AppServices2.UserSettingsProvider;
				var result = settings.GetSettingValueForName(kLeaveActionKey);
				if (string.IsNullOrEmpty(result))
					return LocationLeaveAction.Notify;
				return (LocationLeaveAction)System.Convert.ToInt32(result);
			}
			set
			{
				var settings = AppServices2.UserSettingsProvider;
				settings.WriteSettingWithName(kLeaveActionKey, ((int)value).ToString());
			}
		}

		/// <summary>
		/// what are approach to use for waiting for geofence crossings
		/// </summary>
		public static LocationAwarenessPowerUsage PowerUsage
		{
			get
			{
				var settings = AppServices2.UserSettingsProvider;
				var result = settings.GetSettingValueForName(kPowerUseKey);
				if (string.IsNullOrEmpty(result))
					return LocationAwarenessPowerUsage.LeastPower;
				int val = System.Convert.ToInt32(result);
				// A stored BatterySaver (the retired value 1) reads back as LeastPower, so callers
				// and the screen only ever see LeastPower or MostAccurate.
				return (val == 1) ? LocationAwarenessPowerUsage.LeastPower : ((LocationAwarenessPowerUsage)val);
			}
			set
			{
				var settings = AppServices2.UserSettingsProvider;
				settings.WriteSettingWithName(kPowerUseKey, ((int)value).ToString());
			}
		}
	}
}
