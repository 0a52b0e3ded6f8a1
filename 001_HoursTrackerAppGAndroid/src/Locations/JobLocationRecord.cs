/*
 * Immutable value that pairs a coordinate with a radius; both are set only through the constructor
 * and exposed read-only.
 */
using Payload;

namespace HoursTrackerApp.GAndroid.Locations
{
    public struct JobLocationRecord
    {
        private readonly double _radius;
        private readonly Coordinate2D _coordinate;

        public JobLocationRecord(Coordinate2D coordinate, double radius)
        {
            _coordinate = coordinate;
            _radius = radius;
        }

        public Coordinate2D Coordinate => _coordinate;

        public double Radius => _radius;
    }
}
