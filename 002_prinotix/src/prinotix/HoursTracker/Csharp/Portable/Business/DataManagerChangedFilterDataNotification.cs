/*
 * A stateless notification: every instance equals every other and all of them hash to 0, so any
 * two are interchangeable.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class DataManagerChangedFilterDataNotification : IEquatable<DataManagerChangedFilterDataNotification>
	{
		public bool Equals(DataManagerChangedFilterDataNotification other)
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
			// The as-cast accepts subclass instances too, and they then compare equal.
			var arg = obj as DataManagerChangedFilterDataNotification;
			return arg != null && Equals(arg);
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}
}
