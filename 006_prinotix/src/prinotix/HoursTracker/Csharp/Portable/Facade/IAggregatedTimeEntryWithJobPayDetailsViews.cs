/*
 * Declares the read-only result of grouping entry views by date and job: the grouped views, the
 * bucket's date, job id and name, and the total hours and earnings. The totals are also split into
 * straight time, time-and-a-half and double time, alongside the aggregation style that was used.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public interface IAggregatedTimeEntryWithJobPayDetailsViews {
        IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> UnderlyingViews { get; }

        DateTime AggregationDateTime { get; }
        int JobId { get; }
        string JobName { get; }

        decimal TotalFractionalDuration { get; }
        decimal TotalMoneyEarned { get; }

        decimal StraightTimeFractionalDuration { get; }
        decimal StraightTimeMoneyEarned { get; }

        decimal TimeAndAHalfFractionalDuration { get; }
        decimal TimeAndAHalfMoneyEarned { get; }

        decimal DoubleTimeFractionalDuration { get; }
        decimal DoubleTimeMoneyEarned { get; }

        TimeEntryFacadeAggregationStyle AggregationStyle { get; }
    }
}
