namespace HoursTrackerApp.GAndroid.Locations
{
	/// <summary>
	/// communciate about the user changing the location preferences
	/// </summary>
	public class LocationPreferencesChangedNotification : NotificationCenterNotification<LocationPreferencesChangedNotification>
	{
	}
}
