/*
 * A message object with no payload: every instance equals any other instance of this type, and all
 * share hash code 0, so any two such notifications compare as the same event.
 */
using System;

namespace HoursTrackerApp.GAndroid
{
    public class InterstitialAdOpportunityOccurredNotification : IEquatable<InterstitialAdOpportunityOccurredNotification>
    {
        public InterstitialAdOpportunityOccurredNotification()
        {
        }

        public bool Equals(InterstitialAdOpportunityOccurredNotification other)
        {
            return true;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (object.ReferenceEquals(this, obj))
                return true;

            // Subclass instances also pass this cast, so they compare equal too.
            var objAsbase = obj as InterstitialAdOpportunityOccurredNotification;
            if (objAsbase != null)
                return Equals(objAsbase);

            return false;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
