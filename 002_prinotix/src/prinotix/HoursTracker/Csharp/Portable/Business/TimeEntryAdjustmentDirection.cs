/*
 * Whether a time entry is being adjusted upward, downward or not.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum TimeEntryAdjustmentDirection
    {
        None,
        Adding,
        Subtracting
    }
}
