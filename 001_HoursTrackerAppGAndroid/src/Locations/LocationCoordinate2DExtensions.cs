/*
 * Measures metre distances between coordinates via Android's location API, tests nearness against
 * a radius, and converts Android fixes into the app's location type.
 */
using System;
using Address = prinotix.HoursTracker.Csharp.Portable.Common.LocationCoordinate2D;
using NLocation = prinotix.HoursTracker.Csharp.Portable.Common.Location;
using Android.Locations;
using Instant = NodaTime.Instant;
namespace HoursTrackerApp.GAndroid.Locations {
    // Used to calculate distance between 2 points
    public static class LocationCoordinate2DExtensions {
        public static float DistanceTo(this Address self, Address coordinate) {
            // DistanceBetween writes the distance into slot 0; a one-slot array skips the
            // bearings.
            float[] results = new float[1];
            
            Android.Locations.Location.DistanceBetween(self.Latitude, self.Longitude, coordinate.Latitude, coordinate.Longitude, results);
            return results [0];
        }
        public static Boolean IsNearCoordinate(this Address self,
                                               Address coordinate,
                                               Double nearRadius) {
            // Strict comparison: a point exactly nearRadius metres away is not near.
            return (self.DistanceTo (coordinate) < nearRadius);
        }
    }

    // Convert from Android Location to the app's Location
    public static class AndroidLocationExtensions {
        public static NLocation ToLocation(this Android.Locations.Location self) {
            // Android Time is Unix milliseconds; integer division drops the fraction, so 1500 ms
            // becomes 1 second.
            return new NLocation(
                Address.Create(self.Latitude, self.Longitude), 
                self.Accuracy, 
                Instant.FromUnixTimeSeconds(self.Time / 1000).ToDateTimeUtc());
        }
    }
}
