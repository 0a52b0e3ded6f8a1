/*
 * A notification that carries no data. Any two instances of this exact type are equal and all hash
 * to 0, so receivers can match it by type alone.
 */
using System;

namespace HoursTrackerApp.GAndroid
{
    public class DisplayPreferencesChangedNotification : IEquatable<DisplayPreferencesChangedNotification>
    {
        public DisplayPreferencesChangedNotification()
        {
        }

        #region IEquatable<DisplayPreferencesChangedNotification> Members

        public bool Equals(DisplayPreferencesChangedNotification other)
        {
            return true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (ReferenceEquals(this, obj)) return true;
            // The exact-type check stops a subclass instance from counting as equal through the
            // object overload.
            if (obj.GetType() != GetType()) return false;

            return Equals((DisplayPreferencesChangedNotification) obj);
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
