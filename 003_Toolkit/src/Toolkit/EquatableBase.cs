using System;

namespace Toolkit
{
    /// <summary>
    /// The benefit of this class is that its derived classes are type safe.  This means two classes
    /// for separate entities that have the same internal data won't be considered equal.
    /// </summary>
    public class EquatableBase<T> : IEquatable<T>
    {
        public virtual bool Equals(T other)
        {
            return true;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact runtime type, so two different derived types never compare equal
            // even when their data match.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((T)obj);
        }

        /// <summary>
        /// The constant hash keeps equal objects hashing alike whatever Equals compares, at the
        /// cost of every instance sharing one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}
