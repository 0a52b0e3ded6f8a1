/*
 * Holds an immutable latitude/longitude pair. Public construction goes through Create, which
 * rejects values outside ±90 latitude or ±180 longitude. The Unset sentinel is built directly with
 * out-of-range values, so IsOutOfRange can detect it. Equality is offered both as static helpers
 * comparing with == and through Equals/IsEqualTo, which GetHashCode matches.
 */
using System;


namespace Toolkit
{
    /// <summary>
    /// A latitude/longitude spatial coordinate pair.
    /// </summary>
    public struct Coordinate
    {
        private readonly double latitude;
        private readonly double longitude;

        private Coordinate(double latitude, double longitude)
        {
            this.latitude = latitude;
            this.longitude = longitude;
        }

        /// <summary>
        /// Built through the private constructor to skip Create's check; -1000 lies outside both
        /// ranges, so IsOutOfRange(Unset) is true. By contrast, default(Coordinate) is (0, 0),
        /// which is in range.
        /// </summary>
        public static readonly Coordinate Unset = new Coordinate(
            -1000, -1000);

        public static bool IsOutOfRange(Coordinate coordinate)
        {
            return IsOutOfRange(coordinate.Latitude, coordinate.Longitude);
        }

        public static bool IsOutOfRange(double latitude,
            double longitude)
        {
            // Bounds are inclusive: 90 and -180 are accepted, while 90.0001 is not.
            return latitude < -90 || latitude > 90 ||
                longitude < -180 || longitude > 180;
        }

        public static Coordinate Create(double latitude,
            double longitude)
        {
            if (IsOutOfRange(latitude, longitude))
            {
                throw new ArgumentException(string.Format(
                    "Invalid values provided for latitude and/or longitude.  " +
                    "Latitude: {0}, Longitude: {1}", latitude, longitude));
            }

            return new Coordinate(latitude, longitude);
        }

        /// <summary>
        /// A type safe way to get the value of latitude.
        /// </summary>
        public double Latitude => latitude;

        /// <summary>
        /// A type safe way to get the value of longitude.
        /// </summary>
        public double Longitude => longitude;

        public static bool AreEqual(Coordinate first, Coordinate second)
        {
            // Uses ==, whereas IsEqualTo uses double.Equals; the two differ only for NaN, which
            // Equals treats as equal to itself.
            return first.Latitude == second.Latitude &&
                    first.Longitude == second.Longitude;
        }

        public static bool AreNotEqual(Coordinate first, Coordinate second)
        {
            return !AreEqual(first, second);
        }

        public bool IsEqualTo(Coordinate other)
        {
            return latitude.Equals(other.latitude) &&
                    longitude.Equals(other.longitude);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return (obj is Coordinate) && IsEqualTo((Coordinate) obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplication wrap rather than throw in checked builds; it mixes
            // the same two fields IsEqualTo compares, so equal values hash alike.
            unchecked
            {
                return (latitude.GetHashCode()*397) ^
                    longitude.GetHashCode();
            }
        }

        public override string ToString()
        {
            return string.Format("GeoLocation: Latitude: {0:0.0000}, Longitude: {1:0.0000}",
                this.Latitude, this.Longitude);
        }
    }
}
