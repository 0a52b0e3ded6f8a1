/*
 * Stores an immutable latitude and longitude pair. Callers outside the type can build one only
 * through Create, which rejects values out of range, or use the InvalidCoordinate marker. Equality
 * compares both values, and the hash code combines both values. The default struct value is 0,0,
 * which counts as valid.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	#region CLLocationCoordinate2D

	/// <summary>
	/// Simple adaptation of MonoTouch CLLocationCoordinate2D
	/// </summary>
	public struct LocationCoordinate2D
	{
		private readonly double _latitude;
		private readonly double _longitude;

		/// <summary>
		/// Built through the private constructor, so it skips Create's range check. Its -1000
		/// values fail IsInvalid, so IsInvalidCoordinate returns true for it.
		/// </summary>
		public static readonly LocationCoordinate2D InvalidCoordinate = new LocationCoordinate2D(-1000, -1000);

		public static bool IsInvalidCoordinate(LocationCoordinate2D coordinate)
		{
			return IsInvalid(coordinate.Latitude, coordinate.Longitude);
		}

		/// <summary>
		/// Applies no checks. Create and InvalidCoordinate rely on this.
		/// </summary>
		private LocationCoordinate2D (double latitude, double longitude)
		{
			_latitude = latitude;
			_longitude = longitude;
		}

		/// <summary>
		/// The bounds are inclusive: latitude 90 and longitude -180 are valid, while latitude 90.5
		/// is invalid.
		/// </summary>
		public static bool IsInvalid(double latitude, double longitude)
		{
			return ((latitude < -90f) || (latitude > 90f) ||
				(longitude < -180f) || (longitude > 180f));
		}

		/// <summary>
		/// Tests the same ranges as IsInvalid, but throws ArgumentException instead of returning
		/// false. For example, latitude 91 throws.
		/// </summary>
		public static LocationCoordinate2D Create(double latitude, double longitude)
		{
			if ((latitude < -90f) || (latitude > 90f) ||
			    (longitude < -180f) || (longitude > 180f))
			{
				string message = string.Format("Invalid coordinate, must be latitude between -90 and 90 and longitude between -180 and 180, but was {0} and {1}", latitude, longitude);
				throw new ArgumentException(message);
			}

			return new LocationCoordinate2D(latitude, longitude);
		}

		#region Properties

		public double Latitude 
		{
			get { return _latitude; }
		}

		public double Longitude 
		{
			get { return _longitude; }
		}

		#endregion

		#region Equality overrides

		public static bool operator ==(LocationCoordinate2D a, LocationCoordinate2D b)
		{
			return (a.Latitude == b.Latitude) && (a.Longitude == b.Longitude);
		}

		public static bool operator !=(LocationCoordinate2D a, LocationCoordinate2D b)
		{
			return !(a == b);
		}

		public bool Equals(LocationCoordinate2D other)
		{
			return _latitude.Equals(other._latitude) && _longitude.Equals(other._longitude);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			return (obj is LocationCoordinate2D) && Equals((LocationCoordinate2D)obj);
		}

		public override int GetHashCode()
		{
			// Unchecked lets the multiply by 397 wrap around instead of throwing in a checked
			// build. Equal coordinates give equal hashes.
			unchecked
			{
				int result = _latitude.GetHashCode();
				result = (result * 397) ^ _longitude.GetHashCode();
				return result;
			}
		}

		#endregion

		public override string ToString ()
		{
			return string.Format("[LocationCoordinate2D: Latitude={0}, Longitude={1}]", Latitude, Longitude);
		}
	}

	#endregion
}
