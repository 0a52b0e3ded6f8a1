/*
 * Wraps the Job whose clock-in was undone as a notification value whose equality and hash depend
 * only on that job's JobId.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class ClockInUndoneNotification : IEquatable<ClockInUndoneNotification>
	{
		private readonly Job _job;

		public ClockInUndoneNotification(Job job)
		{
			_job = job;
		}

		public Job Job
		{
			get { return _job; }
		}

		public bool Equals(ClockInUndoneNotification other)
		{
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// Distinct Job objects with the same JobId make the notifications equal. This line
			// reads other._job, so both notifications need a job set.
			return Equals(_job.JobId, other._job.JobId);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((ClockInUndoneNotification) obj);
		}

		public override int GetHashCode()
		{
			if (_job == null)
			{
				return 0;
			}
			return _job.JobId.GetHashCode();
		}
	}
}
