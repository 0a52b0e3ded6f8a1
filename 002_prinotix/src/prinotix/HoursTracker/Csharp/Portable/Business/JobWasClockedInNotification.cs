/*
 * Event object carrying the job that was clocked in. Its value equality rests on that job's JobId,
 * so repeated notifications for one job compare and hash alike.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class JobWasClockedInNotification : IEquatable<JobWasClockedInNotification>
	{
		private readonly Job _job;

		public JobWasClockedInNotification(Job job)
		{
			_job = job;
		}

		public Job Job
		{
			get { return _job; }
		}

		/// <summary>
		/// Two notifications are equal when their jobs share a JobId.
		/// </summary>
		public bool Equals(JobWasClockedInNotification other)
		{
			// Static object.Equals handles a null JobId on either side.
			return other != null && Equals(_job.JobId, other._job.JobId);
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj.GetType() == GetType() && Equals((JobWasClockedInNotification) obj);
		}

		public override int GetHashCode()
		{
			return _job == null ? 0 : _job.JobId.GetHashCode();
		}
	}
}
