// Plain stand-in for Android.Locations (Mono.Android): Location, a reading that keeps what is set, and
// the distance between two points, computed on a sphere. There is no location provider.
using System;

namespace Android.Locations {

	public partial class Location : Java.Lang.Object {
		public Location (string provider)
		{
			Provider = provider;
		}

		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public float Accuracy { get; set; }
		/// <summary>Milliseconds since the Unix epoch.</summary>
		public long Time { get; set; }

		/// <summary>Writes the distance in metres into results[0].</summary>
		public static void DistanceBetween (double startLatitude, double startLongitude, double endLatitude, double endLongitude, float [] results)
		{
			const double earthRadius = 6371008.8;
			double ToRadians (double degrees) => degrees * Math.PI / 180.0;
			var dLat = ToRadians (endLatitude - startLatitude);
			var dLon = ToRadians (endLongitude - startLongitude);
			var a = Math.Sin (dLat / 2) * Math.Sin (dLat / 2) +
				Math.Cos (ToRadians (startLatitude)) * Math.Cos (ToRadians (endLatitude)) * Math.Sin (dLon / 2) * Math.Sin (dLon / 2);
			results [0] = (float) (earthRadius * 2 * Math.Atan2 (Math.Sqrt (a), Math.Sqrt (1 - a)));
		}
	}
}

namespace Android.Locations {

	public partial class Address : Java.Lang.Object {
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public string FeatureName { get; set; }
	}

	/// <summary>There is no geocoding service: every lookup finds nothing.</summary>
	public sealed partial class Geocoder : Java.Lang.Object {
		public Geocoder (Android.Content.Context context)
		{
		}

		public System.Collections.Generic.IList<Address> GetFromLocationName (string locationName, int maxResults) => new System.Collections.Generic.List<Address> ();
	}
}
