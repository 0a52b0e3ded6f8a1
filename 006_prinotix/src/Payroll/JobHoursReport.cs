/*
 * Reports one employee's hours for the current local day and estimates when today's expected
 * working time will be reached. GetSummaryForDate merges the in-progress entry, computed from the
 * employee's clock, with the stored recent entries. It runs them through the overtime calculator
 * and splits the result into current and already-booked figures. EstimateFinishTime reuses that
 * summary's booked hours, then probes the employee's time calculation minute by minute.
 * RecentTimeWorkedEntries is the only mutable state; replacing it changes what later summaries
 * count as booked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace Payroll
{
    public sealed class JobHoursReport : HoursReportBase
    {
        /// <summary>
        /// Employee whose clock state, schedule and time calculation back every property and
        /// computation here; it is never reassigned after construction.
        /// </summary>
        readonly Employee DSER_BusinessService;
        IEnumerable<TimeEntry> DSER_RecentTimeWorkedEntries;

        public JobHoursReport(Employee businessService, IEnumerable<TimeEntry> recentTimeWorkedEntries)
        {
            DSER_BusinessService = businessService;
            RecentTimeWorkedEntries = recentTimeWorkedEntries;
        }

        public Employee Job {
            get {
                return DSER_BusinessService;
            }
        }

        public HashSet<string> TagNames {
            get {
                return DSER_BusinessService.TagNames;
            }
        }

        public HashSet<string> SystemTagNames {
            get {
                return DSER_BusinessService.SystemTagNames;
            }
        }

        public string JobName {
            get {
                return DSER_BusinessService.JobName;
            }
        }

        /// <summary>
        /// Stored entries that GetSummaryForDate merges with the live entry. The setter lets
        /// callers swap them after construction, and each summary call enumerates the sequence
        /// twice (Count, then AddRange).
        /// </summary>
        public IEnumerable<TimeEntry> RecentTimeWorkedEntries {
            get {
                return DSER_RecentTimeWorkedEntries;
            }
            set {
                DSER_RecentTimeWorkedEntries = value;
            }
        }

        /// <summary>
        /// Returns null unless the employee has a clock-in start time, a positive expected daily
        /// minutes value and the Clin clock state. Otherwise it returns the first one-minute step
        /// at which booked plus live hours reach the expected amount.
        /// </summary>
        public DateTime? EstimateFinishTime() {
            DateTime? clinStartTime = Job.ClinStartTimeUtc;
            if (clinStartTime.HasValue) {
                if (Job.ExpectedMinutesWorkedPerDay > 0) {
                    if (Job.ClockState == JobClockState.Clin) {
                        // Booked hours for today, with null treated as zero, converted from
                        // decimal hours to a TimeSpan via seconds.
                        TimeSpan alreadyDoneHoursToday = TimeSpan.FromSeconds((double)(GetSummaryForDate(DateTime.UtcNow).BookedHoursToday ?? (decimal)0) * 60 * 60);
                        TimeSpan expectedHoursToday = TimeSpan.FromMinutes(Job.ExpectedMinutesWorkedPerDay);
                        TimeSpan guessedHoursToday = expectedHoursToday - alreadyDoneHoursToday;
                        decimal hoursWorked = new decimal(0);
                        clinStartTime = Job.ClinStartTimeUtc;
                        // Probing starts one hour before the naive finish (clock-in plus remaining
                        // hours), clamped at clock-in. Example: 480 expected minutes and 2 booked
                        // hours leave 6 hours remaining, so probing starts 5 hours after clock-in.
                        DateTime testTime = clinStartTime.Value.AddSeconds(Math.Max(0, guessedHoursToday.TotalSeconds - 3600));
                        // If booked hours already meet the expectation, the loop never runs and
                        // the clamped start time is returned. Each pass advances 60 seconds and
                        // recomputes the live entry's hours at that moment, so the result has
                        // minute granularity.
                        while (alreadyDoneHoursToday.Add(TimeSpan.FromHours((double)hoursWorked)) < expectedHoursToday) {
                            testTime = testTime.AddSeconds(60);
                            hoursWorked = Job.CalculateTimeWorked(testTime, false).FractionalDuration();
                        }
                        return testTime;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The given time feeds the live entry and the paused duration. Booked entries, however,
        /// are filtered by the current local date taken from DateTime.UtcNow, not by this
        /// parameter.
        /// </summary>
        public DailyHoursSummary GetSummaryForDate(DateTime now) {
            DateTime convertedNow = DateCalculator.ConvertToLocal(now);
            TimeEntry timeWorkedEntry = Job.CalculateTimeWorked(convertedNow, false);
            // With no live entry, the result is an empty summary with none of the totals filled
            // in.
            if (timeWorkedEntry == null) {
                return new DailyHoursSummary();
            }
            // Capacity is one more than the stored entries to make room for the live entry placed
            // first.
            List<TimeEntry> recentTimeWorkedEntries = new List<TimeEntry>(RecentTimeWorkedEntries.Count() + 1);
            recentTimeWorkedEntries.Add(timeWorkedEntry);
            recentTimeWorkedEntries.AddRange(RecentTimeWorkedEntries);
            // Entries are put in chronological order of creation timestamp before the overtime
            // calculator, which receives them with the employee and returns entries with aggregate
            // pay information.
            recentTimeWorkedEntries.Sort((TimeEntry d1, TimeEntry d2) => d1.CreatedTimestampUtc.CompareTo(d2.CreatedTimestampUtc));
            IEnumerable<IAnchoredEntry> allUnaggregated = new OvertimeCalculator().AddAggregatesToTimeWorkedEntries(recentTimeWorkedEntries, Job);
            DateTime today = DateCalculator.ConvertToLocalDate(DateTime.UtcNow);
            decimal? currentHours = null;
            decimal? currentEarnings = null;
            decimal? bookedHoursToday = new decimal(0);
            decimal? bookedEarningsToday = new decimal(0);
            DailyHoursSummary result = new DailyHoursSummary();
            foreach (IAnchoredEntry d in allUnaggregated) {
                // Every item is cast to PayrollEntry, so any other IAnchoredEntry type throws
                // InvalidCastException.
                PayrollEntry twe = (PayrollEntry)d;
                // An id of zero marks the unsaved live entry; it supplies the overtime flag and
                // the current figures instead of adding to the booked ones.
                if (twe.TimeWorkedEntryId == 0) {
                    result.IsCurrentlyInOvertime = twe.IncludesOvertimePay;
                    currentHours = twe.FractionalDuration;
                    currentEarnings = twe.MoneyEarned;
                }
                else if (DateCalculator.IsSameDay(twe.JustAnchorDateLocal, today)) {
                    result.HasOtherEntriesToday = true;
                    bookedHoursToday += twe.FractionalDuration;
                    bookedEarningsToday += twe.MoneyEarned;
                }
            }
            // In either paused state, paused hours are the gap from the last pause to the given
            // time, with seconds dropped at both ends. For example, a pause at 10:15:50 and now at
            // 10:45:10 gives 30 minutes, or 0.5 hours. LastPauseTimeUtc must be set here, because
            // .Value throws when it is null.
            if (Job.ClockState == JobClockState.ClinPaused || Job.ClockState == JobClockState.FreePaused) {
                TimeSpan toAdd = DateTimeConverter.WithoutSeconds(convertedNow) - DateTimeConverter.WithoutSeconds(DateCalculator.ConvertToLocal(Job.LastPauseTimeUtc.Value));
                result.CurrentPausedHours = new decimal?((decimal)toAdd.TotalHours);
            }
            result.CurrentHours = currentHours;
            result.CurrentEarnings = currentEarnings;
            result.BookedHoursToday = bookedHoursToday;
            result.BookedEarningsToday = bookedEarningsToday;
            // This is lifted decimal addition: if no id-zero entry came back, the current values
            // stay null and so do both totals.
            result.TotalHoursToday = currentHours + bookedHoursToday;
            result.TotalEarningsToday = currentEarnings + bookedEarningsToday;
            return result;
        }
    }
}
