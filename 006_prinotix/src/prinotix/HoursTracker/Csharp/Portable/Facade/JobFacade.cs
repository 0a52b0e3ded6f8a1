/*
 * Drives a job's lifecycle (create, clock in and out, pause, break, resume, undo and delete) by
 * changing the Job object and then writing it through IDataManager. Clock-out turns the running
 * span into a time entry, which the internal TimeEntryFacade saves before the job itself is
 * persisted. Clock-in, clock-out, persist and delete run inside a NotificationCenterBufferScope,
 * and clock-in and clock-out post their notifications after the data is written. GetExistingJobs
 * splits stored jobs into idle and running, sorts both lists, and wraps each running job as a
 * RunningJobView carrying its recent entries.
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
    public class JobFacade : IJobFacade
    {
        private readonly IDataManager _dataManager;
        /// <summary>
        /// Built over the same data manager, so entries saved at clock-out go to the same store as
        /// the job.
        /// </summary>
        private readonly TimeEntryFacade _timeEntryFacade;

        public JobFacade(IDataManager dataManager)
        {
            _dataManager = dataManager;
            _timeEntryFacade = new TimeEntryFacade(dataManager);
        }

        /// <summary>
        /// Clears the clock-in on the object and writes it with Update. Unlike ClockOut, no time
        /// entry is created, and the notification is posted without a buffer scope.
        /// </summary>
        public void UndoClockIn(Job job)
        {
            job.ClearClockIn();
            _dataManager.Update(job);
            NotificationCenter<ClockInUndoneNotification>.DefaultCenter.PostNotification(this, new ClockInUndoneNotification(job));
        }

        public ExistingJobsView GetExistingJobs(JobFacadeJobSortOrder sortOrder)
        {
            var idleJobs = new List<Job>();
            var runningJobs = new List<Job>();
            _dataManager.PopulateIdleAndRunningJobs(idleJobs, runningJobs);

            List<RunningJobView> runningJobViews;

            // Each order sorts the idle and running lists the same way. Any keeps the data
            // manager's order, and an undefined enum value throws.
            switch (sortOrder) {
                case JobFacadeJobSortOrder.AtoZ: {
                    Comparison<Job> alphabeticalSort = (job1, job2) => string.Compare(job1.JobName, job2.JobName, StringComparison.OrdinalIgnoreCase);
                    idleJobs.Sort(alphabeticalSort);
                    runningJobs.Sort(alphabeticalSort);
                    break;
                }
                case JobFacadeJobSortOrder.ZtoA: {
                    Comparison<Job> reverseAlphabeticalSort = (job1, job2) => string.Compare(job2.JobName, job1.JobName, StringComparison.OrdinalIgnoreCase);
                    idleJobs.Sort(reverseAlphabeticalSort);
                    runningJobs.Sort(reverseAlphabeticalSort);
                    break;
                }
                case JobFacadeJobSortOrder.RecentlyActiveFirst: {
                    // A newer LastActivityDate sorts first when both jobs have one. If either date
                    // is missing or the two are equal, names decide, ignoring case; for example,
                    // "Alpha" sorts before "beta".
                    Comparison<Job> recentlyActiveFirstSort = (job1, job2) =>
                    {
                        int comparisonResult = 0;
                        if (job1.LastActivityDate != null && job2.LastActivityDate!= null) {
                            comparisonResult = job2.LastActivityDate.Value.CompareTo(job1.LastActivityDate.Value);
                        }
                        if (comparisonResult == 0) {
                            comparisonResult = string.Compare(job1.JobName, job2.JobName, StringComparison.OrdinalIgnoreCase);
                        }
                        return comparisonResult;
                    };

                    idleJobs.Sort(recentlyActiveFirstSort);
                    runningJobs.Sort(recentlyActiveFirstSort);
                    break;
                }
                case JobFacadeJobSortOrder.Any: {
                    // no sort
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException("sortOrder");
            }
            runningJobViews = new List<RunningJobView>(runningJobs.Count);
            foreach (var runningJob in runningJobs) {
                  runningJobViews.Add(CreateRunningJobView(runningJob));
            }
            return new ExistingJobsView(runningJobViews, idleJobs);
        }

        public RunningJobView CreateRunningJobView(Job runningJob)
        {
            // Any state other than ClockedOut counts as running and needs CurrentDateTimeStarted,
            // since Value is read directly. Entries are fetched from eight days before the start;
            // a Monday-noon start, for example, queries from noon on the Sunday eight days
            // earlier.
            if (runningJob.ClockState != JobClockState.ClockedOut) {
                var earliestPossibleStartDate = runningJob.CurrentDateTimeStarted.Value.Subtract(TimeSpan.FromDays(8));
                return new RunningJobView(runningJob, _dataManager.GetNewerTimeWorkedEntriesByJob(runningJob, earliestPossibleStartDate, CancellationToken.None));
            }
            return new RunningJobView(runningJob, Enumerable.Empty<TimeWorkedEntry>());
        }

        public RunningJobView GetRunningJobView(int jobId)
        {
            var runningJob = _dataManager.GetJob(jobId);
            return CreateRunningJobView(runningJob);
        }

        public Job GetJob(int jobId)
        {
            return _dataManager.GetJob(jobId);
        }

        public void Persist(Job job)
        {
            using (new NotificationCenterBufferScope())
            {
                // JobId 0 marks an unsaved job, which is inserted with LastActivityDate set to
                // now; any other id is updated as is.
                if (job.JobId == 0)
                {
                    job.LastActivityDate = DateTime.UtcNow.ToLocalTimeFast();
                    _dataManager.InsertIntoDatabase(job);
                }
                else
                {
                    _dataManager.Update(job);
                }

                // Each tag name goes to AddJobTagWithName after the job is written. A null
                // TagNames skips this step.
                if (job.TagNames != null) {
                    foreach (var tagName in job.TagNames) {
                        _dataManager.AddJobTagWithName(tagName);
                    }
                }
            }
        }

        public void ClockOut(Job job, DateTime? dateTime, bool dueToLocation = false)
        {
            // A job with no start time returns here without saving anything or posting a
            // notification.
            if (job.CurrentDateTimeStarted == null) {
                return; //Potential for failure if the job had not clocked in
            }
            using (new NotificationCenterBufferScope())
            {
                dateTime = dateTime ?? DateTime.UtcNow.ToLocalTimeFast();
                var entry = job.ClockOutAsOfDate(dateTime.Value, dueToLocation);
                // The entry is saved before the job is persisted, and the notification carries
                // both job and entry.
                _timeEntryFacade.SaveEntry(entry);
                Persist(job);
                NotificationCenter<JobWasClockedOutNotification>.DefaultCenter.PostNotification(this, new JobWasClockedOutNotification(job, entry));
            }
        }

        public void PauseJob(Job job, DateTime? dateTime = null)
        {
            // Seconds are dropped so pause, break and resume times line up at minute granularity.
            // As with clock in and out, a missing time here falls back to the current local time.
            var noSeconds = (dateTime ?? DateTime.UtcNow.ToLocalTimeFast()).NoSeconds();
            job.PauseAsOfDate(noSeconds); //Potential for failure if the job had not started
            _dataManager.Update(job);
        }

        public void StartBreakJob(Job job, DateTime? dateTime = null)
        {
            var noSeconds = (dateTime ?? DateTime.UtcNow.ToLocalTimeFast()).NoSeconds();
            job.BreakAsOfDate(noSeconds); //Potential for failure if the job had not started
            // Writes with Update directly rather than Persist, so tag names are not registered
            // here.
            _dataManager.Update(job);
        }

        public void ResumeJob(Job job, DateTime? dateTime = null)
        {
            var noSeconds = (dateTime ?? DateTime.UtcNow.ToLocalTimeFast()).NoSeconds();
            job.ResumeAsOfDate(noSeconds); //Potential for failure if the job had not started
            _dataManager.Update(job);
        }

        public void ClockIn(Job job, DateTime? dateTime, bool dueToLocation = false)
        {
            using (new NotificationCenterBufferScope())
            {
                // When the oneTimerAtATime setting is nonzero, every job the data manager reports
                // as running is clocked out first, at the requested time, with dueToLocation
                // forced to false. That time still has its seconds, because trimming happens
                // afterwards; when it is null, each ClockOut takes its own current time.
                if (Business.UserSettings.UserSettingsProvider.GetSettingIntValueForName("oneTimerAtATime") != 0) {
                    var idleJobs = new List<Job>();
                    var runningJobs = new List<Job>();
                    _dataManager.PopulateIdleAndRunningJobs(idleJobs, runningJobs);
                    foreach (var runningJob in runningJobs) {
                        ClockOut(runningJob, dateTime, dueToLocation: false);                        
                    }
                }
                // Trimmed to whole minutes before the job records its start; for example, 09:15:42
                // becomes 09:15:00.
                dateTime = (dateTime ?? DateTime.UtcNow.ToLocalTimeFast()).NoSeconds();
                job.ClockInAsOfDate(dateTime.Value, dueToLocation);
                Persist(job);
                NotificationCenter<JobWasClockedInNotification>.DefaultCenter.PostNotification(this, new JobWasClockedInNotification(job));
            }
        }

        public void Delete(Job job)
        {
            using (new NotificationCenterBufferScope())
            {
                _dataManager.Delete(job);
                // Zeroing JobId means a later Persist on this same object inserts it as a new job.
                job.JobId = 0;
                // Tag cleanup runs after the delete, so it sees the data without this job.
                _dataManager.RemoveUnusedEntryTags();
                _dataManager.RemoveUnusedJobTags();
            }
        }

        public void RemoveUnusedJobTags()
        {
            _dataManager.RemoveUnusedJobTags();
        }
    }
}
