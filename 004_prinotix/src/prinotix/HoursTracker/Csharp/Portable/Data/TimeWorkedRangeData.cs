/*
 * A start and end pair held as doubles, with nothing else.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class TimeWorkedRangeData
    {
        public double DateTimeStarted { get; set; }
        public double DateTimeEnded { get; set; }
    }
}
