/*
 * Stored form of one time-worked entry: start and end as doubles counted since 1970, rate,
 * comment, zone name, int location and overtime fields, tag names, and adjustments kept as raw
 * bytes.
 */
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class TimeWorkedEntryData
    {
        public int TimeWorkedEntryId { get; set; }
        public double DateTimeStartedSince1970 { get; set; }
        public double DateTimeEndedSince1970 { get; set; }
        public double EffectiveHourlyRate { get; set; }
        public string Comment { get; set; }
        public string TimeZone { get; set; }
        public int ExcludeFromOvertimeCalculations { get; set; }
        public int ClockedInDueToLocation { get; set; }
        public int ClockedOutDueToLocation { get; set; }
        public string TagNames { get; set; }
        public byte[] Adjustments { get; set; }
    }
}
