/*
 * Holds one position fix: a coordinate, a horizontal accuracy and a timestamp. All three are set
 * by a constructor and can only be read afterwards.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	public class Location
	{
		private double _horizontalAccuracy;
		private LocationCoordinate2D _coordinate;
		private DateTime _timeStamp;

		/// <summary>
		/// When only a coordinate is given, the accuracy is 0 and the timestamp is the current UTC
		/// time.
		/// </summary>
		public Location (LocationCoordinate2D coordinate) 
			: this(coordinate, 0, DateTime.UtcNow)
		{
		}

		public Location (LocationCoordinate2D coordinate, double horizontalAccuracy, DateTime timeStamp)
		{
			_coordinate = coordinate;
			_horizontalAccuracy = horizontalAccuracy;
			_timeStamp = timeStamp;
		}

		#region Properties

		public double HorizontalAccuracy 
		{
			get { return _horizontalAccuracy; }
		}
		public LocationCoordinate2D Coordinate 
		{
			get { return _coordinate; }
		}
		public DateTime Timestamp 
		{
			get { return _timeStamp; }
		}

		#endregion

		public override string ToString()
		{
			return string.Format("[Location: HorizontalAccuracy={0}, Coordinate={1}, Timestamp={2}]", HorizontalAccuracy, Coordinate, Timestamp);
		}
	}
}
