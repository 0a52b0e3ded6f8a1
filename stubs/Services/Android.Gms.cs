// Plain stand-in for Google Play services (Android.Gms.Common, .Common.Apis, .Location): the API client,
// fused location, geofencing and their results. Play services are not on this machine: availability
// answers ServiceMissing, a client that connects reports the failure to its listeners, no location is
// known, and geofence requests answer with a failed status. A test that plays a device with Play
// services sets GoogleApiAvailability.Availability to Success (Android.Gms.Locations.cs): clients then
// connect, the geofences and location requests added are kept, and an intent filled in with an event
// or a location result carries it to the receiver.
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

		public ConnectionResult (int statusCode)
		{
			ErrorCode = statusCode;
		}

		public int ErrorCode { get; }

		/// <summary>
		/// HasResolution is fixed at false in this stub, while in Play services it is true when the
		/// result carries a resolution intent that can be started to fix the error.
		/// </summary>
		public bool HasResolution => false;
	}

	public partial class GoogleApiAvailability : Java.Lang.Object {
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();

		public int IsGooglePlayServicesAvailable (Context context) => Availability;
	}
}

namespace Android.Gms.Common.Apis {

	public sealed partial class Statuses : Java.Lang.Object {
		public Statuses (int statusCode)
		{
			StatusCode = statusCode;
		}

		public int StatusCode { get; }

		public bool IsSuccess => StatusCode == 0;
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

		public bool IsConnected { get; private set; }

		/// <summary>
		/// Unlike Play services, which connects in the background and calls listeners later, this
		/// stub calls every listener synchronously inside Connect, and OnConnected receives a null
		/// hint.
		/// </summary>
		public void Connect ()
		{
			if (Android.Gms.Common.GoogleApiAvailability.Availability == Android.Gms.Common.ConnectionResult.Success) {
				IsConnected = true;
				foreach (var callbacks in connectionCallbacks.ToArray ())
					callbacks.OnConnected (null);
				return;
			}
			foreach (var listener in failedListeners.ToArray ())
				listener.OnConnectionFailed (new Android.Gms.Common.ConnectionResult (Android.Gms.Common.ConnectionResult.ServiceMissing));
		}

		public void Disconnect ()
		{
			IsConnected = false;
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
		public const int GeofenceTransitionExit = 2;
		public const int GeofenceTransitionDwell = 4;
	}

	public sealed partial class GeofenceBuilder : Java.Lang.Object {
		string requestId;

		public GeofenceBuilder SetRequestId (string requestId)
		{
			this.requestId = requestId;
			return this;
		}

		double latitude, longitude;
		float radius;
		int transitionTypes;

		public GeofenceBuilder SetCircularRegion (double latitude, double longitude, float radius)
		{
			this.latitude = latitude;
			this.longitude = longitude;
			this.radius = radius;
			return this;
		}

		public GeofenceBuilder SetExpirationDuration (long durationMillis) => this;

		public GeofenceBuilder SetTransitionTypes (int transitionTypes)
		{
			this.transitionTypes = transitionTypes;
			return this;
		}

		public GeofenceBuilder SetLoiteringDelay (int loiteringDelayMs) => this;
		public GeofenceBuilder SetNotificationResponsiveness (int notificationResponsivenessMs) => this;

		/// <summary>
		/// Build never throws in this stub, while Play services throws when the request id, region,
		/// expiration or transition types were not set; the expiration, loitering delay and
		/// responsiveness are dropped here.
		/// </summary>
		public IGeofence Build () => new BuiltGeofence (requestId, latitude, longitude, radius, transitionTypes);

		/// <summary>Keeps the region and transitions it was built with.</summary>
		public sealed class BuiltGeofence : Java.Lang.Object, IGeofence {
			public BuiltGeofence (string requestId, double latitude, double longitude, float radius, int transitionTypes)
			{
				RequestId = requestId;
				Latitude = latitude;
				Longitude = longitude;
				Radius = radius;
				TransitionTypes = transitionTypes;
			}

			public string RequestId { get; }
			public double Latitude { get; }
			public double Longitude { get; }
			public float Radius { get; }
			public int TransitionTypes { get; }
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

			public Builder AddGeofences (IList<IGeofence> geofences)
			{
				this.geofences.AddRange (geofences);
				return this;
			}

			/// <summary>
			/// An empty builder builds a request with no geofences here, whereas Play services
			/// throws when no geofence was added.
			/// </summary>
			public GeofencingRequest Build () => new GeofencingRequest (new List<IGeofence> (geofences));
		}
	}

	public partial class GeofenceStatusCodes : Java.Lang.Object {
		public const int GeofenceNotAvailable = 1000;
	}

	/// <summary>
	/// The event an intent carries (see PutInto). An intent that carries a location result holds no
	/// geofence data: its event has no error, no transition and no triggering location; an intent
	/// that carries neither reports an error.
	/// </summary>
	public partial class GeofencingEvent : Java.Lang.Object {
		public static GeofencingEvent FromIntent (Intent intent)
		{
			if (intent?.GetParcelableExtra (ExtraEvent) is GeofencingEvent ev)
				return ev;
			if (LocationResult.ExtractResult (intent) != null)
				return new GeofencingEvent (-1, null, null);
			return new GeofencingEvent ();
		}

		public bool HasError => errorCode != -1;
		public int ErrorCode => errorCode;
		public int GeofenceTransition { get; } = -1;
		public IList<IGeofence> TriggeringGeofences { get; }
		public Android.Locations.Location TriggeringLocation { get; }
	}

	/// <summary>The locations an intent carries (see PutInto); none for an intent that carries none.</summary>
	public partial class LocationResult : Java.Lang.Object {
		public static LocationResult ExtractResult (Intent intent) => intent?.GetParcelableExtra (ExtraResult) as LocationResult;
		public Android.Locations.Location LastLocation => Locations.Count == 0 ? null : Locations [Locations.Count - 1];
		public IList<Android.Locations.Location> Locations { get; } = new List<Android.Locations.Location> ();
	}

	public partial class LocationRequest : Java.Lang.Object {
		public const int PriorityHighAccuracy = 100;
		public const int PriorityBalancedPowerAccuracy = 102;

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
	}

	public static partial class LocationServices {
		/// <summary>The status code Play services gives when it is not there.</summary>
		const int ApiUnavailable = 17;

		public static Api API { get; } = new Api ();

		public static IFusedLocationProviderApi FusedLocationApi { get; } = new FusedLocationProvider ();

		public static IGeofencingApi GeofencingApi { get; } = new Geofencing ();

		sealed class FusedLocationProvider : Java.Lang.Object, IFusedLocationProviderApi {
			public Android.Locations.Location GetLastLocation (GoogleApiClient client) => Available ? LastLocation : null;

			public void RequestLocationUpdates (GoogleApiClient client, LocationRequest request, PendingIntent callbackIntent)
			{
				if (!Available)
					return;
				LocationUpdatesRequest = request;
				LocationUpdatesIntent = callbackIntent;
			}

			/// <summary>
			/// The callback intent is ignored and whatever request is stored is cleared, while Play
			/// services removes only the updates registered for that pending intent; removal also
			/// works here when services are unavailable.
			/// </summary>
			public void RemoveLocationUpdates (GoogleApiClient client, PendingIntent callbackIntent)
			{
				LocationUpdatesRequest = null;
				LocationUpdatesIntent = null;
			}
		}

		sealed class Geofencing : Java.Lang.Object, IGeofencingApi {
			public Task<Statuses> AddGeofencesAsync (GoogleApiClient client, GeofencingRequest geofencingRequest, PendingIntent pendingIntent)
			{
				if (!Available)
					return Task.FromResult (new Statuses (ApiUnavailable));
				lock (Geofences) {
					foreach (var geofence in geofencingRequest.Geofences)
						Geofences [geofence.RequestId] = geofence;
					GeofencesIntent = pendingIntent;
				}
				return Task.FromResult (new Statuses (0));
			}

			public Task<Statuses> RemoveGeofencesAsync (GoogleApiClient client, IList<string> geofenceRequestIds)
			{
				if (!Available)
					return Task.FromResult (new Statuses (ApiUnavailable));
				lock (Geofences) {
					foreach (var id in geofenceRequestIds)
						Geofences.Remove (id);
				}
				return Task.FromResult (new Statuses (0));
			}
		}
	}
}
