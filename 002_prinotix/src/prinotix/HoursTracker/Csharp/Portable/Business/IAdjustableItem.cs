/*
 * Start, end and duration of the entry an adjustment is applied to.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public interface IAdjustableItem
    {
        DateTime DateTimeStarted { get; }
        DateTime DateTimeEnded { get; }
        decimal FractionalDuration { get; }
    }
}
