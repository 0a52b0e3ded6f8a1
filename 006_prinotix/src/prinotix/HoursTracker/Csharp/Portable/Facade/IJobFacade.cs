/*
 * Declares job operations: lookup by id, listing in a chosen sort order, persisting, deleting,
 * clocking in and out, undoing a clock-in, building running-job views and removing unused job
 * tags.
 */
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public interface IJobFacade {
        void UndoClockIn(Job job);
        ExistingJobsView GetExistingJobs(JobFacadeJobSortOrder sortOrder);
        Job GetJob(int jobId);
        RunningJobView CreateRunningJobView(Job runningJob);
        RunningJobView GetRunningJobView(int jobId);
        void Persist(Job job);
        /// <summary>
        /// The time is nullable, and the location flag defaults to false when omitted.
        /// </summary>
        void ClockOut(Job job, System.DateTime? dateTime, bool dueToLocation = false);
        void ClockIn(Job job, System.DateTime? dateTime, bool dueToLocation = false);
        void Delete(Job job);
        void RemoveUnusedJobTags();
    }

    public enum JobFacadeJobSortOrder {
        AtoZ,
        ZtoA,
        RecentlyActiveFirst,
        Any
    }
}
