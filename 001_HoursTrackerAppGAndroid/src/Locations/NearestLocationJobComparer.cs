/*
 * Orders jobs nearest-first relative to a settable ClockLocation. It falls back to a
 * case-insensitive name comparison when no location is set or the distances tie, and the JobUiView
 * overload unwraps to the Job comparison.
 */
using System.Collections.Generic;
using HoursTrackerApp.GAndroid.Model;
using Payload;

namespace HoursTrackerApp.GAndroid.Locations
{
    /// <summary>
    /// Compares jobs. Uses distance if possible, otherwise uses JobName.
    /// </summary>
    public class NearestLocationJobComparer : IComparer<Job>, IComparer<JobUiView>
    {
        private ClockLocation _location;

        public NearestLocationJobComparer()
        {
        }

        public ClockLocation Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public int Compare(Job job1, Job job2)
        {
            if (Location != null)
            {
                // A job with an invalid coordinate keeps int.MaxValue, so it sorts after located
                // jobs.
                double dist1 = int.MaxValue;
                double dist2 = int.MaxValue;
                if (!LocationCoordinate2D.IsInvalidCoordinate(job1.Coordinate))
                    dist1 = (long)job1.Coordinate.DistanceTo(Location.Coordinate);
                if (!LocationCoordinate2D.IsInvalidCoordinate(job2.Coordinate))
                    dist2 = (long)job2.Coordinate.DistanceTo(Location.Coordinate);
                if (dist1 < dist2)
                    return -1;
                if (dist1 > dist2)
                    return 1;
            }
            return string.Compare(job1.JobName, job2.JobName, true);
        }

        public int Compare(JobUiView job1, JobUiView job2)
        {
            return Compare(job1.Job, job2.Job);
        }
    }
}
