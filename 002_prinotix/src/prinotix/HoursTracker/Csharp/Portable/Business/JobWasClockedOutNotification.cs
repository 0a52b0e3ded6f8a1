using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class JobWasClockedOutNotification : IEquatable<JobWasClockedOutNotification>
	{
		private readonly Job _job;
		private readonly TimeWorkedEntry _timeWorkEntry;

		public JobWasClockedOutNotification(Job job, TimeWorkedEntry timeWorkEntry)
		{
			_job = job;
			_timeWorkEntry = timeWorkEntry;
		}

		public Job Job
		{
			get { return _job; }
		}

		/// <summary>
		/// The entry that the clock-out made.
		/// </summary>
		public TimeWorkedEntry TimeWorkEntry
		{
			get { return _timeWorkEntry; }
		}

		/// <summary>
		/// Two notifications are equal when their jobs share a JobId.
		/// </summary>
		public bool Equals(JobWasClockedOutNotification other)
		{
			return other != null && Equals(_job.JobId, other._job.JobId);
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj.GetType() == GetType() && Equals((JobWasClockedOutNotification) obj);
		}

		public override int GetHashCode()
		{
			return _job == null ? 0 : _job.JobId.GetHashCode();
		}
	}
}
