using System;
using CLLocationCoordinate2D = prinotix.HoursTracker.Csharp.Portable.Common.LocationCoordinate2D;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Builds storage coordinates from a raw array, never returning null; unusable input maps to
    /// InvalidCoordinate.
    /// </summary>
    public static class LocationCoordinate2DFactory
    {
        public static CLLocationCoordinate2D Create(Double[] coordinates)
        {
            // Requires exactly two values, passed to IsInvalid and Create in index order
            // 0 then 1.
            if (coordinates != null && coordinates.Length == 2 && !CLLocationCoordinate2D.IsInvalid(coordinates[0], coordinates[1]))
            {
                return CLLocationCoordinate2D.Create(coordinates[0], coordinates[1]);
            }
            return CLLocationCoordinate2D.InvalidCoordinate;
        }
    }
}
