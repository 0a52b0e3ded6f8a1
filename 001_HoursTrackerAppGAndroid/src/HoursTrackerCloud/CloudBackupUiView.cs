/*
 * Holds one backup's list values, with date and time preformatted as strings, plus its restore
 * location.
 */
using System;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
	public class CloudBackupUiView
	{
		public string DatabaseId { get; set; }

		public string Name { get; set; }

		public string DeviceName { get; set; }

		public string BackupDate { get; set; }

		public string BackupTime { get; set; }

		public Uri Location { get; set; }
	}
}
