/*
 * Coordinates time-worked entries through an IDataManager. Deletes are followed by pruning unused
 * tags and then refreshing job last-activity dates. Loaded entries pass through
 * TimeEntryOvertimeApplier to build pay views. Saves first split an entry around its valid
 * adjustments. Pay views are grouped per job by day, week or month, with summed totals. Each
 * mutating method except the rate update wraps its data calls in a NotificationCenterBufferScope,
 * and calls between these methods open nested scopes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Data;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class TimeEntryFacade : ITimeEntryFacade
    {
        /// <summary>
        /// The facade's only state; every read and write goes through it.
        /// </summary>
        private readonly IDataManager _dataManager;

        public TimeEntryFacade(IDataManager dataManager)
        {
            _dataManager = dataManager;
        }

        /// <summary>
        /// Tags are pruned only after the deletes, because a tag can become unused only once its
        /// entries are gone. Every job's activity date is then refreshed, since any job may have
        /// lost entries.
        /// </summary>
        public void DeleteOldTimeEntries(DateTime olderThanDate)
        {
            using (new NotificationCenterBufferScope())
            {
                _dataManager.DeleteTimeWorkedEntriesForAllJobsByDate(olderThanDate);
                _dataManager.RemoveUnusedEntryTags();
                _dataManager.UpdateLastActivityDateForAllJobs();
            }
        }

        /// <summary>
        /// Same sequence as the all-jobs overload, but only the given job's activity date is
        /// recomputed.
        /// </summary>
        public void DeleteOldTimeEntries(int jobId, DateTime olderThanDate)
        {
            using (new NotificationCenterBufferScope())
            {
                _dataManager.DeleteTimeWorkedEntriesByJobAndDate(jobId, olderThanDate);
                _dataManager.RemoveUnusedEntryTags();
                _dataManager.UpdateLastActivityDateForJobWithId(jobId);
            }
        }

        /// <summary>
        /// The job id comes from the caller rather than from the deleted entry, so it must match
        /// the entry's job for the right activity date to be refreshed.
        /// </summary>
        public void DeleteTimeEntry(int timeWorkedEntryId, int jobId)
        {
            using (new NotificationCenterBufferScope())
            {
                _dataManager.DeleteTimeWorkedEntryById(timeWorkedEntryId);
                RemoveUnusedEntryTags();
                _dataManager.UpdateLastActivityDateForJobWithId(jobId);
            }
        }

        public void DeleteTimeEntries(IEnumerable<ITimeWorkedEntryView> views)
        {
            using (new NotificationCenterBufferScope())
            {
                // The set makes each affected job update once. For example, views on jobs 3, 3 and
                // 7 give updates for 3 and 7 only.
                var jobIds = new HashSet<int>();
                foreach (var view in views)
                {
                    _dataManager.DeleteTimeWorkedEntryById(view.TimeWorkedEntryId);
                    jobIds.Add(view.JobId);
                }

                // Tags are pruned once after all deletions rather than per entry.
                RemoveUnusedEntryTags();
                foreach (var id in jobIds)
                {
                    _dataManager.UpdateLastActivityDateForJobWithId(id);
                }
            }
        }

        public IEnumerable<ITimeWorkedEntryView> GetTimeEntryViewsForJob(Job job, CancellationToken cancellationToken)
        {
            var entries = _dataManager.GetTimeWorkedEntryByJob(job, cancellationToken);
            // A fresh applier is built per call, so no overtime state carries over between calls.
            var overtimeApplier = new TimeEntryOvertimeApplier();
            return overtimeApplier.GetTimeEntryViewsWithOvertimeApplied(entries, job, cancellationToken);
        }

        public IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> GetAllTimeEntryWithJobPayDetailsViews(CancellationToken cancellationToken)
        {
            var entries = _dataManager.GetTimeWorkedEntriesForPayCalcs(cancellationToken);
            var overtimeApplier = new TimeEntryOvertimeApplier();
            // Cast is lazy, so each element is converted to the interface type only as the caller
            // enumerates.
            return ((System.Collections.IEnumerable)overtimeApplier.GetTimeEntryWithJobPayDetailsViewsWithOvertimeApplied(entries, 
                cancellationToken)).Cast<ITimeWorkedEntryWithJobPayDetailsView>();
        }

        public TimeWorkedEntry GetTimeWorkedEntry(int timeWorkedEntryId)
        {
            return _dataManager.TimeWorkedEntryWithId(timeWorkedEntryId);
        }

        /// <summary>
        /// Keeps the adjustments for which IsValidForItem(entry) is true, sorted by start time
        /// ascending. The array is empty when none qualify, which sends SaveEntry down its unsplit
        /// path.
        /// </summary>
        private Adjustment[] GetValidAdjustmentsInOrder(TimeWorkedEntry entry)
        {
            return entry.Adjustments
                .Where(breakView => breakView.IsValidForItem(entry))
                .OrderBy(a => a.DateTimeStarted)
                .ToArray();
        }

        public void SaveEntry(TimeWorkedEntry entry)
        {
            using (new NotificationCenterBufferScope())
            {
                var job = _dataManager.GetJob(entry.JobId);
                var validAdjustments = GetValidAdjustmentsInOrder(entry);
                // With valid adjustments, SplitBreakApplier derives entries from the original
                // entry, its start and end, and the job, and each one is saved separately.
                if (validAdjustments.Length != 0)
                {
                    foreach (var item in SplitBreakApplier.TimeWorkedEntriesWithOriginalEntry(entry, entry.DateTimeStarted, entry.DateTimeEnded,
                                                                                job, validAdjustments.ToList()))
                    {
                        SaveEntryInternal(item);
                    }
                }
                else
                {
                    SaveEntryInternal(entry);
                }
            }
        }

        /// <summary>
        /// An id below 1, such as 0 or -1, means the entry is new and is inserted; otherwise the
        /// stored row is updated. Tag names are then registered one by one, with a null list
        /// skipped, and the job's activity date is refreshed last.
        /// </summary>
        private void SaveEntryInternal(TimeWorkedEntry entry)
        {
            using (new NotificationCenterBufferScope())
            {
                if (entry.TimeWorkedEntryId < 1)
                {
                    _dataManager.InsertTimeWorkedEntryIntoDatabase(entry);
                }
                else
                {
                    _dataManager.UpdateTimeWorkedEntry(entry);
                }

                if (entry.TagNames != null)
                {
                    foreach (var tagName in entry.TagNames)
                    {
                        _dataManager.AddEntryTagWithName(tagName);
                    }
                }

                _dataManager.UpdateLastActivityDateForJobWithId(entry.JobId);
            }
        }

        public void ChangeEntryJob(TimeWorkedEntry entry, int fromJobId, int toJobId)
        {
            using (new NotificationCenterBufferScope())
            {
                // Moving to the same job returns before anything is deleted.
                if (fromJobId == toJobId)
                {
                    return;
                }

                // The delete uses the entry's current id, so it must run before the id is reset.
                // The -1 then makes SaveEntryInternal insert rather than update.
                DeleteTimeEntry(entry.TimeWorkedEntryId, fromJobId);

                // have to reset things because we changed the job id.
                entry.TimeWorkedEntryId = -1;
                entry.JobId = toJobId;
                // SaveEntry may split the moved entry again around its adjustments.
                SaveEntry(entry);
            }
        }

        public IEnumerable<IAggregatedTimeEntryWithJobPayDetailsViews> AggregateTimeEntryWithJobPayDetailsViews(TimeEntryFacadeAggregationStyle aggregationStyle,
                                                                                                                IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> views)
        {
            // Null is rejected before any grouping; an unknown style later throws
            // ArgumentOutOfRangeException.
            if (views == null)
            {
                throw new ArgumentNullException("views");
            }

            // I've put in a little Linq repetition to reduce the GROUP BY dimensionality.
            
            switch (aggregationStyle)
            {
                // Groups by local anchor date plus job id and name, newest date first, then job
                // name ascending. Because the name is in the key, one id under two names yields
                // two groups.
                case TimeEntryFacadeAggregationStyle.DayThenJob:
                    // ToList runs the grouping and sums now, so enumerating the result twice does
                    // not regroup.
                    return views
                        .GroupBy(view => new { Date = view.JustAnchorDateLocal, view.JobId, view.JobName })
                        .OrderByDescending(grouping => grouping.Key.Date)
                        .ThenBy(grouping => grouping.Key.JobName)
                        .Select(grouping => CreateAggregatedTimeEntryWithJobPayDetailsViews(aggregationStyle, grouping.Key.Date, grouping.Key.JobId, grouping.Key.JobName, grouping))
                        .ToList()
                        .Cast<IAggregatedTimeEntryWithJobPayDetailsViews>();
                case TimeEntryFacadeAggregationStyle.WeekThenJob:
                    // The stored setting is offset by one before use, so a stored 0 becomes 1. The
                    // same value goes both to CalendarWrapper.FirstWeekday and to GetWeek.
                    int weekdayWeekStartsOn = Convert.ToInt32(Business.UserSettings.UserSettingsProvider.GetSettingValueForName("weekStartsOn")) + 1;
                    var calendar = new CalendarWrapper {FirstWeekday = weekdayWeekStartsOn};
                    // The week value from GetWeek is the group key and date, sorted descending.
                    return views
                        .GroupBy(view => new { Date = TimeWorkedEntry.GetWeek(view.JustAnchorDateLocal, calendar, weekdayWeekStartsOn), view.JobId, view.JobName })
                        .OrderByDescending(grouping => grouping.Key.Date)
                        .ThenBy(grouping => grouping.Key.JobName)
                        .Select(grouping => CreateAggregatedTimeEntryWithJobPayDetailsViews(aggregationStyle, grouping.Key.Date, grouping.Key.JobId, grouping.Key.JobName, grouping))
                        .ToList()
                        .Cast<IAggregatedTimeEntryWithJobPayDetailsViews>();
                case TimeEntryFacadeAggregationStyle.MonthThenJob:
                    // Year and month are both sorted descending. The group's date becomes midnight
                    // on the first of that month with DateTimeKind.Local.
                    return views
                        .GroupBy(view => new { view.JustAnchorDateLocal.Year, view.JustAnchorDateLocal.Month, view.JobId, view.JobName })
                        .OrderByDescending(grouping => grouping.Key.Year)
                        .ThenByDescending(grouping => grouping.Key.Month)
                        .ThenBy(grouping => grouping.Key.JobName)
                        .Select(grouping => CreateAggregatedTimeEntryWithJobPayDetailsViews(aggregationStyle, new DateTime(grouping.Key.Year, grouping.Key.Month, 1, 0, 0, 0, DateTimeKind.Local), grouping.Key.JobId, grouping.Key.JobName, grouping))
                        .ToList()
                        .Cast<IAggregatedTimeEntryWithJobPayDetailsViews>();
                default:
                    throw new ArgumentOutOfRangeException("aggregationStyle");
            }
        }

        /// <summary>
        /// The grouping is reused if it is already a list and otherwise copied once, so the eight
        /// sums do not re-enumerate it. Each total sums that field across the group; for example,
        /// durations of 1.5 and 2.0 give a FractionalDuration of 3.5.
        /// </summary>
        private static AggregatedTimeEntryWithJobPayDetailsViews CreateAggregatedTimeEntryWithJobPayDetailsViews(TimeEntryFacadeAggregationStyle aggregationStyle, DateTime date, int jobId, string jobName,           IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> grouping)
        {
            var list = grouping as IList<ITimeWorkedEntryWithJobPayDetailsView> ?? grouping.ToList();
            return new AggregatedTimeEntryWithJobPayDetailsViews(aggregationStyle, list, date, jobId, jobName, 
                list.Sum(view => view.FractionalDuration),
                list.Sum(view => view.MoneyEarned),
                list.Sum(view => view.StraightTimeHours),
                list.Sum(view => view.StraightTimeEarnings),
                list.Sum(view => view.TimeAndAHalfHours),
                list.Sum(view => view.TimeAndAHalfEarnings),
                list.Sum(view => view.DoubleTimeHours),
                list.Sum(view => view.DoubleTimeEarnings));
        }

        /// <summary>
        /// Updates hourly rates on all entries to match the job rate
        /// </summary>
        public void UpdateHourlyRateOnAllEntriesToMatchJobRate(Job job)
        {
            // Delegates wholly to the data manager and opens no buffer scope.
            _dataManager.UpdateTimeWorkedRatesByJob(job);
        }

        /// <summary>
        /// Public so callers can prune tags on their own; DeleteTimeEntry and DeleteTimeEntries
        /// also call it after deleting.
        /// </summary>
        public void RemoveUnusedEntryTags()
        {
            _dataManager.RemoveUnusedEntryTags();
        }
    }
}
