/*
 * Contract for a zone id and a zone's UTC offset at an epoch-seconds instant.
 */
using System;

namespace TimeTracking
{
    public interface ITimeZoneService
    {
        string GetZoneId();

        TimeSpan GetOffset(double secondsSinceEpoch, string timeZone);
    }
}
