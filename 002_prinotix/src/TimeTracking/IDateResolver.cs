using prinotix.HoursTracker.Csharp.Portable.Business;
using System;

namespace TimeTracking
{
    /// <summary>
    /// Works out dates for time entries and date ranges.
    /// </summary>
    public interface IDateResolver
    {
        /// <summary>
        /// Return a <see cref="DateTime"/> value for the given <see cref="TimeEntry"/>.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        DateTime Resolve(TimeEntry entry);

        /// <summary>
        /// Return a <see cref="DateTime"/> value for the given date range.
        /// </summary>
        /// <param name="dateTimeStarted"></param>
        /// <param name="dateTimeEnded"></param>
        /// <returns></returns>
        DateTime Midpoint(DateTime dateTimeStarted, DateTime dateTimeEnded);
    }
}
