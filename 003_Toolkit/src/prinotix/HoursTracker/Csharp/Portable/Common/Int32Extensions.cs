/*
 * Formats an Int32 as an English ordinal by widening it to Int64.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	public static class Int32Extensions
	{
		public static string ToOrdinal(this Int32 value)
		{
			return ((Int64)value).ToOrdinal();
		}
	}
}
