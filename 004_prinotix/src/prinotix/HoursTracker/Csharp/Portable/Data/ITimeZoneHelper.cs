/*
 * Supplies the default zone id and a TimeSpan adjustment for a Unix-seconds time in a given zone.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
	public interface ITimeZoneHelper
	{
		string GetIdForSystemDefaultDateTimeZone();
		TimeSpan GetTimeIntervalToAdjustDateForTimeZone(double unixTimeSeconds, string timeZoneId);
	}
}
