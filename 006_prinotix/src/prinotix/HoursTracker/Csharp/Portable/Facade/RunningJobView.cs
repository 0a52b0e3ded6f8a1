/*
 * Wraps a running Job with its recent saved entries to report live progress for the current
 * session. GetStatusFromDate builds the entry the session would produce if clocked out at a given
 * moment and runs it, with the recent entries, through the overtime calculation. It then splits
 * the result into the running session and other entries booked today.
 * GetExpectedTimePerDayAlertTime uses that status to search for the clock-out time at which
 * today's expected minutes would be reached. The tag and name properties pass through to the job
 * for filtering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class RunningJobView : IFilterableItem
    {
        private readonly Job _job;

        public RunningJobView(Job job, IEnumerable<TimeWorkedEntry> recentTimeWorkedEntries)
        {
            _job = job;
            RecentTimeWorkedEntries = recentTimeWorkedEntries;
        }

        public Job Job { get { return _job; } }

        public HashSet<string> TagNames { get { return _job.TagNames; } }

        public HashSet<string> SystemTagNames { get { return _job.SystemTagNames; } }

        public string JobName { get { return _job.JobName; } }

        public IEnumerable<TimeWorkedEntry> RecentTimeWorkedEntries { get; set; }

        public DateTime? GetExpectedTimePerDayAlertTime()
        {
            DateTime? runningJobSince = Job.CurrentDateTimeStarted;
            // When the minimum quantity hour per day is not expected, or the job has not been clocked in, abort
            if ((runningJobSince == null) || (Job.ExpectedMinutesWorkedPerDay <= 0) || (Job.ClockState != JobClockState.ClockedIn))
            {
                return null;
            }

            // Only hours from other entries booked today count here, converted from decimal hours
            // to seconds; with an empty status those hours are 0.
            var loggedTimeToday = TimeSpan.FromSeconds(((double) GetStatusFromDate(DateTime.UtcNow).BookedHoursToday.GetValueOrDefault())*60*60);
            var expectedTimeToReachToday = TimeSpan.FromMinutes(Job.ExpectedMinutesWorkedPerDay);
            var missingTime = (expectedTimeToReachToday - loggedTimeToday);

            // The search starts one hour before the point where elapsed time alone would cover the
            // shortfall, but never before the start time. It then advances a minute at a time,
            // using the job's own entry calculation for each candidate clock-out, until booked
            // hours plus that entry's duration reach the target. Example: 480 expected minutes
            // with 2 booked hours leaves 6 hours, so the search starts 5 hours after the start.
            var proposedLimit = Job.CurrentDateTimeStarted.Value.AddSeconds(Math.Max(0, missingTime.TotalSeconds - 1*60*60));
            decimal loggedHoursValid = default(decimal);
            while ((loggedTimeToday + TimeSpan.FromHours((double) loggedHoursValid)) < expectedTimeToReachToday)
            {
                proposedLimit = proposedLimit.AddSeconds(1*60);
                TimeWorkedEntry newEntry = Job.TimeEntryForClockOutAt(proposedLimit);
                loggedHoursValid = newEntry.GetFractionalDuration();
            }

            return proposedLimit;
        }

        public RunningJobStatus GetStatusFromDate(DateTime dateTime)
        {
            DateTime testDateTime = dateTime.NoSeconds();
            TimeWorkedEntry entryForClockOutAt = _job.TimeEntryForClockOutAt(testDateTime); // current session, potentially not yet stored
            // No entry for this moment yields an empty status, with every value left at its
            // default.
            if (entryForClockOutAt == null)
            {
                return new RunningJobStatus();
            }

            var allRelevantEntries = new List<TimeWorkedEntry>(RecentTimeWorkedEntries.Count() + 1);
            allRelevantEntries.Add(entryForClockOutAt);
            allRelevantEntries.AddRange(RecentTimeWorkedEntries);
            // Sorted by anchor date so the overtime applier receives the session and the recent
            // entries in date order.
            allRelevantEntries.Sort(
                (t1, t2) => t1.JustAnchorDateLocal.CompareTo(t2.JustAnchorDateLocal));

            IEnumerable<ITimeWorkedEntryView> timeWorkedEntryViewsWithOvertimeApplied =
                new TimeEntryOvertimeApplier().GetTimeEntryViewsWithOvertimeApplied(allRelevantEntries, _job);
            DateTime todayDateLocal = DateTime.UtcNow.JustLocalDate();
            decimal? runningJobTotalHours = null;
            decimal? runningJobTotalEarnings = null;
            decimal? totalHoursToday = 0, totalEarningsToday = 0;
            var status = new RunningJobStatus();
            // The foreach casts each view to the concrete pay-details view. The unsaved running
            // entry is the one with id 0. Other entries count only if anchored on today's local
            // date, which comes from the clock rather than from dateTime.
            foreach (TimeWorkedEntryWithJobPayDetailsView timeWorkedEntryView in timeWorkedEntryViewsWithOvertimeApplied)
            {
                if (timeWorkedEntryView.TimeWorkedEntryId == default(int) /* temp total */)
                {
                    status.IsCurrentlyInOvertime = timeWorkedEntryView.IncludesOvertimePay;
                    runningJobTotalHours = timeWorkedEntryView.FractionalDuration;
                    runningJobTotalEarnings = timeWorkedEntryView.MoneyEarned;
                }
                else if (timeWorkedEntryView.JustAnchorDateLocal.IsSameTime(todayDateLocal))
                {
                    status.HasOtherEntriesToday = true;
                    totalHoursToday += timeWorkedEntryView.FractionalDuration;
                    totalEarningsToday += timeWorkedEntryView.MoneyEarned;
                }
            }

            if (_job.ClockState == JobClockState.Paused ||
                _job.ClockState == JobClockState.OnBreak)
            {
                // Pause length runs from the pause start to the given moment, both converted to
                // UTC, and is stored in hours.
                var currentPausedTime = testDateTime.ToUniversalTimeFast() - _job.CurrentPauseDateTimeStarted.Value.ToUniversalTimeFast();
                status.CurrentPausedHours = (decimal) currentPausedTime.TotalHours;
            }

            status.CurrentHours = runningJobTotalHours;
            status.CurrentEarnings = runningJobTotalEarnings;
            status.BookedHoursToday = totalHoursToday;
            status.BookedEarningsToday = totalEarningsToday;
            // If no running view was found, the current values stay null, and by lifted decimal
            // addition so do both day totals.
            status.TotalHoursToday = runningJobTotalHours + totalHoursToday;
            status.TotalEarningsToday = runningJobTotalEarnings + totalEarningsToday;

            return status;
        }
    }
}
