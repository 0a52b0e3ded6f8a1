/*
 * Four job clock states; ClockedOut equals 0, so it is the default.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum JobClockState
    {
        ClockedOut, 

        ClockedIn, 

        OnBreak, 

        Paused
    }
}
