using Payload;

namespace HoursTrackerApp.GAndroid.Locations
{
    /// <summary>
    /// Immutable record of a job's coordinate and radius, and the id its geofence was added
    /// under. default(JobLocationRecord) has a radius of 0.
    /// </summary>
    public struct JobLocationRecord
    {
        private readonly double _radius;
        private readonly Coordinate2D _coordinate;
        private readonly string _geofenceId;

        public JobLocationRecord(Coordinate2D coordinate, double radius, string geofenceId)
        {
            _coordinate = coordinate;
            _radius = radius;
            _geofenceId = geofenceId;
        }

        public Coordinate2D Coordinate => _coordinate;

        public double Radius => _radius;

        public string GeofenceId => _geofenceId;
    }
}
