/*
 * Declares a view of one time entry that is both filterable per job and adjustable. It exposes
 * ids, location flags, a UTC anchor time and a local anchor date, and earnings split into
 * straight, time-and-a-half and double-time parts, plus comment and adjustment details.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public interface ITimeWorkedEntryView : IFilterableJobItem, IAdjustableItem {
        int TimeWorkedEntryId { get; }
        int JobId { get; }
        bool ClockedInDueToLocation { get; }
        bool ClockedOutDueToLocation { get; }

        DateTime AnchorDateTimeUtc { get; }
        DateTime JustAnchorDateLocal { get; }

        /// <summary>
        /// Unlike the identity members, the money, overtime and hour members are settable, so code
        /// holding a view can write computed pay figures back onto it.
        /// </summary>
        decimal MoneyEarned { get; set; }

        bool IncludesOvertimePay { get; set; }

        decimal StraightTimeHours { get; set; }
        decimal StraightTimeEarnings { get; set; }

        decimal TimeAndAHalfHours { get; set; }
        decimal TimeAndAHalfEarnings { get; set; }

        decimal DoubleTimeHours { get; set; }
        decimal DoubleTimeEarnings { get; set; }

        /// <summary>
        /// BaseHourlyRate is a float while the earnings members are decimal, and C# has no implicit
        /// conversion between the two, so combining them needs an explicit cast.
        /// </summary>
        float BaseHourlyRate { get; }

        string Comment { get; }
        bool ExcludeFromOvertimeCalculations { get; }
        IEnumerable<Adjustment> Adjustments { get; }
        TimeEntryAdjustmentDirection DurationAdjustmentDirection { get; }
        TimeEntryAdjustmentDirection EarningsAdjustmentDirection { get; }
    }
}
