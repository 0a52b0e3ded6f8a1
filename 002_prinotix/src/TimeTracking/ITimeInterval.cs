using TimeTracking;
using System;

namespace TimeTracking
{
    /// <summary>
    /// A time span with a start and end date. 
    /// </summary>
    public interface ITimeInterval
    {
        /// <summary>
        /// The time that a <see cref="ITimeInterval"/> was started.
        /// </summary>
        /// <remarks>A <see cref="ITimeInterval"/> is not into infinite time. It has a <see cref="DateTimeStarted"/> and a <see cref="DateTimeEnded"/></remarks>
        DateTime DateTimeStarted { get; }

        /// <summary>
        /// The time that a <see cref="ITimeInterval"/> was ended.
        /// </summary>
        DateTime DateTimeEnded { get; }

        /// <summary>
        /// The duration of a <see cref="ITimeInterval"/> in fractional hours.
        /// </summary>
        decimal FractionalDuration { get; }
    }
}
