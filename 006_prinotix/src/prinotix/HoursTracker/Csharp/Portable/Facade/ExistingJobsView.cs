/*
 * Bundles a job listing: running jobs wrapped as RunningJobView and idle jobs as plain Job
 * objects. The constructor stores both lists as given, without copying, so later changes to either
 * list show through these properties.
 */
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class ExistingJobsView
    {
        private readonly List<RunningJobView> _runningJobViews;
        private readonly List<Business.Job> _idleJobs;

        public ExistingJobsView(List<RunningJobView> runningJobViews, List<Business.Job> idleJobs)
        {
            _runningJobViews = runningJobViews;
            _idleJobs = idleJobs;
        }

        public List<RunningJobView> RunningJobViews
        {
            get { return _runningJobViews;  }
        }

        public List<Business.Job> IdleJobs
        {
            get { return _idleJobs; }
        }
    }
}
