/*
 * Declares time-entry operations: deleting entries older than a date, by id or by view; fetching
 * entry views for one job or for all jobs, with a cancellation token; loading and saving a single
 * entry; and moving an entry to another job. Entry views can also be aggregated into
 * IAggregatedTimeEntryWithJobPayDetailsViews buckets, using one of the three styles in the enum
 * below.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public interface ITimeEntryFacade {
        void DeleteOldTimeEntries(DateTime olderThanDate);
        void DeleteOldTimeEntries(int jobId, DateTime olderThanDate);
        /// <summary>
        /// Deleting a single entry needs its job id as well as its own id.
        /// </summary>
        void DeleteTimeEntry(int timeWorkedEntryId, int jobId);
        void DeleteTimeEntries(IEnumerable<ITimeWorkedEntryView> views);
        IEnumerable<ITimeWorkedEntryView> GetTimeEntryViewsForJob(Job job, CancellationToken cancellationToken);

        IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> GetAllTimeEntryWithJobPayDetailsViews(CancellationToken cancellationToken);

        TimeWorkedEntry GetTimeWorkedEntry(int timeWorkedEntryId);
        void SaveEntry(TimeWorkedEntry entry);
        /// <summary>
        /// The caller supplies the source and target job ids along with the entry itself.
        /// </summary>
        void ChangeEntryJob(TimeWorkedEntry entry, int fromJobId, int toJobId);

        IEnumerable<IAggregatedTimeEntryWithJobPayDetailsViews> AggregateTimeEntryWithJobPayDetailsViews(
            TimeEntryFacadeAggregationStyle aggregationStyle,
            IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> views
            );

        /// <summary>
        /// This is applied per job, and the job's rate is the source value.
        /// </summary>
        void UpdateHourlyRateOnAllEntriesToMatchJobRate(Job job);

        void RemoveUnusedEntryTags();
    }

    public enum TimeEntryFacadeAggregationStyle {
        DayThenJob,
        WeekThenJob,
        MonthThenJob
    }
}
