// Plain stand-in for Google Play services location (Android.Gms.Common, .Location), the part a test
// uses to play a device that has Play services: availability, the geofences and location request the
// app added, the device's last location, and the event or location result that Play services puts into
// the app's pending intent when it fires.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Gms.Common {

	public partial class GoogleApiAvailability {
		/// <summary>What IsGooglePlayServicesAvailable answers: ServiceMissing, as on this machine, unless a test sets it.</summary>
		public static int Availability { get; set; } = ConnectionResult.ServiceMissing;
	}
}

namespace Android.Gms.Location {

	public partial class GeofencingEvent : IParcelable {
		const string ExtraEvent = "com.google.android.gms.location.GeofencingEvent";

		readonly int errorCode = GeofenceStatusCodes.GeofenceNotAvailable;

		GeofencingEvent ()
		{
		}

		public GeofencingEvent (int geofenceTransition, IList<IGeofence> triggeringGeofences, Android.Locations.Location triggeringLocation)
		{
			errorCode = -1;
			GeofenceTransition = geofenceTransition;
			TriggeringGeofences = triggeringGeofences;
			TriggeringLocation = triggeringLocation;
		}

		/// <summary>Fills the event into the intent, as Play services does when it fires the pending intent.</summary>
		public Intent PutInto (Intent intent) => intent.PutExtra (ExtraEvent, this);
	}

	public partial class LocationResult : IParcelable {
		const string ExtraResult = "com.google.android.gms.location.LocationResult";

		public LocationResult (params Android.Locations.Location [] locations)
		{
			foreach (var location in locations)
				Locations.Add (location);
		}

		/// <summary>Fills the result into the intent, as Play services does for each location update.</summary>
		public Intent PutInto (Intent intent) => intent.PutExtra (ExtraResult, this);
	}

	public static partial class LocationServices {
		static bool Available => Android.Gms.Common.GoogleApiAvailability.Availability == Android.Gms.Common.ConnectionResult.Success;

		/// <summary>The device's last known location, given to GetLastLocation; none unless a test sets it.</summary>
		public static Android.Locations.Location LastLocation { get; set; }

		/// <summary>The geofences added and not removed, by request id.</summary>
		public static IDictionary<string, IGeofence> Geofences { get; } = new System.Collections.Concurrent.ConcurrentDictionary<string, IGeofence> ();

		/// <summary>The pending intent the last geofences were added with: the one a transition fires.</summary>
		public static PendingIntent GeofencesIntent { get; private set; }

		/// <summary>The location request registered and not removed, and the pending intent each update fires.</summary>
		public static LocationRequest LocationUpdatesRequest { get; private set; }

		public static PendingIntent LocationUpdatesIntent { get; private set; }
	}
}
