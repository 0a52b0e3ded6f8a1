// Plain stand-in for Google Play services (Android.Gms.Common, .Common.Apis, .Location): the API client,
// fused location, geofencing and their results. Play services are not on this machine: availability
// answers ServiceMissing, a client that connects reports the failure to its listeners, no location is
// known, and geofence and location requests answer with a failed status.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common {

	public partial class ConnectionResult : Java.Lang.Object {
		public const int Success = 0;
		public const int ServiceMissing = 1;
		public const int ServiceVersionUpdateRequired = 2;
		public const int ServiceDisabled = 3;

		public ConnectionResult (int statusCode)
		{
			ErrorCode = statusCode;
		}

		public int ErrorCode { get; }

		public bool HasResolution => false;

		public bool IsSuccess => ErrorCode == Success;
	}

	public partial class GoogleApiAvailability : Java.Lang.Object {
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();

		public int IsGooglePlayServicesAvailable (Context context) => ConnectionResult.ServiceMissing;

		public bool IsUserResolvableError (int errorCode) => false;
	}
}

namespace Android.Gms.Common.Apis {

	public partial interface IResult : IJavaObject {
		Statuses Status { get; }
	}

	public sealed partial class Statuses : Java.Lang.Object, IResult {
		public Statuses (int statusCode)
		{
			StatusCode = statusCode;
		}

		public int StatusCode { get; }

		public bool IsSuccess => StatusCode == 0;

		public Statuses Status => this;
	}

	public sealed partial class Api : Java.Lang.Object {
	}

	/// <summary>Never connects: Connect reports ServiceMissing to the failure listeners.</summary>
	public partial class GoogleApiClient : Java.Lang.Object {
		readonly List<IConnectionCallbacks> connectionCallbacks = new List<IConnectionCallbacks> ();
		readonly List<IOnConnectionFailedListener> failedListeners = new List<IOnConnectionFailedListener> ();

		protected GoogleApiClient ()
		{
		}

		public bool IsConnected => false;

		public bool IsConnecting => false;

		public void Connect ()
		{
			foreach (var listener in failedListeners.ToArray ())
				listener.OnConnectionFailed (new Android.Gms.Common.ConnectionResult (Android.Gms.Common.ConnectionResult.ServiceMissing));
		}

		public void Disconnect ()
		{
		}

		public partial interface IConnectionCallbacks : IJavaObject {
			void OnConnected (Bundle connectionHint);
			void OnConnectionSuspended (int cause);
		}

		public partial interface IOnConnectionFailedListener : IJavaObject {
			void OnConnectionFailed (Android.Gms.Common.ConnectionResult result);
		}

		public sealed partial class Builder : Java.Lang.Object {
			readonly GoogleApiClient client = new GoogleApiClient ();

			public Builder (Context context)
			{
			}

			public Builder AddApi (Api api) => this;

			public Builder AddConnectionCallbacks (IConnectionCallbacks listener)
			{
				client.connectionCallbacks.Add (listener);
				return this;
			}

			public Builder AddOnConnectionFailedListener (IOnConnectionFailedListener listener)
			{
				client.failedListeners.Add (listener);
				return this;
			}

			public GoogleApiClient Build () => client;
		}
	}
}

namespace Android.Gms.Location {

	using Android.Gms.Common.Apis;

	public partial interface IGeofence : IJavaObject {
		string RequestId { get; }
	}

	public partial class Geofence : Java.Lang.Object {
		public const int GeofenceTransitionEnter = 1;
		public const int GeofenceTransitionExit = 2;
		public const int GeofenceTransitionDwell = 4;
		public const long NeverExpire = -1;
	}

	public sealed partial class GeofenceBuilder : Java.Lang.Object {
		string requestId;

		public GeofenceBuilder SetRequestId (string requestId)
		{
			this.requestId = requestId;
			return this;
		}

		public GeofenceBuilder SetCircularRegion (double latitude, double longitude, float radius) => this;
		public GeofenceBuilder SetExpirationDuration (long durationMillis) => this;
		public GeofenceBuilder SetTransitionTypes (int transitionTypes) => this;
		public GeofenceBuilder SetLoiteringDelay (int loiteringDelayMs) => this;
		public GeofenceBuilder SetNotificationResponsiveness (int notificationResponsivenessMs) => this;

		public IGeofence Build () => new BuiltGeofence (requestId);

		sealed class BuiltGeofence : Java.Lang.Object, IGeofence {
			public BuiltGeofence (string requestId)
			{
				RequestId = requestId;
			}

			public string RequestId { get; }
		}
	}

	public partial class GeofencingRequest : Java.Lang.Object {
		GeofencingRequest (IList<IGeofence> geofences)
		{
			Geofences = geofences;
		}

		public IList<IGeofence> Geofences { get; }

		public sealed partial class Builder : Java.Lang.Object {
			readonly List<IGeofence> geofences = new List<IGeofence> ();

			public Builder AddGeofence (IGeofence geofence)
			{
				geofences.Add (geofence);
				return this;
			}

			public Builder AddGeofences (IList<IGeofence> geofences)
			{
				this.geofences.AddRange (geofences);
				return this;
			}

			public Builder SetInitialTrigger (int initialTrigger) => this;

			public GeofencingRequest Build () => new GeofencingRequest (new List<IGeofence> (geofences));
		}
	}

	public partial class GeofenceStatusCodes : Java.Lang.Object {
		public const int GeofenceNotAvailable = 1000;
		public const int GeofenceTooManyGeofences = 1001;
		public const int GeofenceTooManyPendingIntents = 1002;
	}

	/// <summary>The event an intent carries; no intent here carries one, so it reports an error.</summary>
	public partial class GeofencingEvent : Java.Lang.Object {
		public static GeofencingEvent FromIntent (Intent intent) => new GeofencingEvent ();

		public bool HasError => true;
		public int ErrorCode => GeofenceStatusCodes.GeofenceNotAvailable;
		public int GeofenceTransition => -1;
		public IList<IGeofence> TriggeringGeofences => null;
		public Android.Locations.Location TriggeringLocation => null;
	}

	public partial class LocationResult : Java.Lang.Object {
		public static bool HasResult (Intent intent) => false;
		public static LocationResult ExtractResult (Intent intent) => null;
		public Android.Locations.Location LastLocation => null;
		public IList<Android.Locations.Location> Locations => new List<Android.Locations.Location> ();
	}

	public partial class LocationRequest : Java.Lang.Object {
		public const int PriorityHighAccuracy = 100;
		public const int PriorityBalancedPowerAccuracy = 102;
		public const int PriorityLowPower = 104;
		public const int PriorityNoPower = 105;

		public int Priority { get; private set; }
		public long Interval { get; private set; }
		public long FastestInterval { get; private set; }
		public float SmallestDisplacement { get; private set; }

		public LocationRequest SetPriority (int priority) { Priority = priority; return this; }
		public LocationRequest SetInterval (long millis) { Interval = millis; return this; }
		public LocationRequest SetFastestInterval (long millis) { FastestInterval = millis; return this; }
		public LocationRequest SetSmallestDisplacement (float smallestDisplacementMeters) { SmallestDisplacement = smallestDisplacementMeters; return this; }
	}

	public partial interface IFusedLocationProviderApi : IJavaObject {
		Android.Locations.Location GetLastLocation (GoogleApiClient client);
		void RequestLocationUpdates (GoogleApiClient client, LocationRequest request, PendingIntent callbackIntent);
		void RemoveLocationUpdates (GoogleApiClient client, PendingIntent callbackIntent);
	}

	public partial interface IGeofencingApi : IJavaObject {
		Task<Statuses> AddGeofencesAsync (GoogleApiClient client, GeofencingRequest geofencingRequest, PendingIntent pendingIntent);
		Task<Statuses> RemoveGeofencesAsync (GoogleApiClient client, IList<string> geofenceRequestIds);
		Task<Statuses> RemoveGeofencesAsync (GoogleApiClient client, PendingIntent pendingIntent);
	}

	public static partial class LocationServices {
		/// <summary>The status code Play services gives when it is not there.</summary>
		const int ApiUnavailable = 17;

		public static Api API { get; } = new Api ();

		public static IFusedLocationProviderApi FusedLocationApi { get; } = new FusedLocationProvider ();

		public static IGeofencingApi GeofencingApi { get; } = new Geofencing ();

		sealed class FusedLocationProvider : Java.Lang.Object, IFusedLocationProviderApi {
			public Android.Locations.Location GetLastLocation (GoogleApiClient client) => null;

			public void RequestLocationUpdates (GoogleApiClient client, LocationRequest request, PendingIntent callbackIntent)
			{
			}

			public void RemoveLocationUpdates (GoogleApiClient client, PendingIntent callbackIntent)
			{
			}
		}

		sealed class Geofencing : Java.Lang.Object, IGeofencingApi {
			public Task<Statuses> AddGeofencesAsync (GoogleApiClient client, GeofencingRequest geofencingRequest, PendingIntent pendingIntent) => Task.FromResult (new Statuses (ApiUnavailable));

			public Task<Statuses> RemoveGeofencesAsync (GoogleApiClient client, IList<string> geofenceRequestIds) => Task.FromResult (new Statuses (ApiUnavailable));

			public Task<Statuses> RemoveGeofencesAsync (GoogleApiClient client, PendingIntent pendingIntent) => Task.FromResult (new Statuses (ApiUnavailable));
		}
	}
}
