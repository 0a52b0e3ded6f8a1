/*
 * Message type that carries the Statuses result of a geofence add attempt, set once in the
 * constructor and read-only afterward.
 */
using Android.Gms.Common.Apis;
using Payload;

namespace HoursTrackerApp.GAndroid.Locations
{
    public class UnableToAddGeofencesNotification : NotificationCenterNotification<UnableToAddGeofencesNotification>
    {
        public UnableToAddGeofencesNotification(Statuses addGeofenceResult)
        {
            this.AddGeofenceResult = addGeofenceResult;
        }

        public Statuses AddGeofenceResult { get; }
    }
}
