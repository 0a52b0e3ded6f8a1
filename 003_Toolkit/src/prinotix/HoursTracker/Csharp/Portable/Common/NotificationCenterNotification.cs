/*
 * Base for notification values. Any two instances of the same runtime type are equal by default,
 * and every instance hashes to 0. Subclasses narrow equality by overriding Equals(T).
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	public class NotificationCenterNotification<T> : IEquatable<T>
	{
		#region IEquatable implementation

		public virtual bool Equals(T other)
		{
			return true;
		}

		#endregion

		#region Equality overrides

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			if (obj.GetType() != GetType())
				return false;

			// The exact runtime type has already been matched, so this hands over to the
			// overridable Equals(T).
			return Equals((T)obj);
		}

		public override int GetHashCode()
		{
			return 0;
		}

		#endregion
	}
}
