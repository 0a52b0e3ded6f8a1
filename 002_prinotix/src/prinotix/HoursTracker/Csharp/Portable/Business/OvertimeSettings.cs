/*
 * Holds two overtime tiers, each pairing a rate with an hours count and a minutes count.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class OvertimeSettings
    {
        public OvertimeRate Rate1 { get; set; }
        public int NumberOfHoursForOvertime1 { get; set; }
        public int NumberOfMinutesForOvertime1 { get; set; }
        public OvertimeRate Rate2 { get; set; }
        public int NumberOfHoursForOvertime2 { get; set; }
        public int NumberOfMinutesForOvertime2 { get; set; }
    }
}
