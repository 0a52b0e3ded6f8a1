/*
 * Formats an Int16 as an English ordinal by widening it to Int64.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	public static class Int16Extensions
	{
		public static string ToOrdinal(this Int16 value)
		{
			return ((Int64)value).ToOrdinal();
		}
	}
}
