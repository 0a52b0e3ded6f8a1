/*
 * Holds the payroll layer's helpers and the two classes that sit in front of an
 * ITimeEntryRepository. JobFacade passes remove, load and insert calls for jobs and adjustments
 * straight through to that repository. JobManager works on Employee objects: it sorts them into a
 * JobReport, builds hour reports, and saves after each clock or date change before sending a
 * message through Messenger. The two IDurationFormatter classes turn decimal hours into text.
 * PayloadReader, JobLog, JobReport and DailyEntry are small holders of data or bytes and share no
 * state with the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;

using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace Payroll
{	
	/// <summary>
	/// Reads a stream made of a three-byte header and a payload. Only the first header byte is
	/// used: its bitwise complement decides whether each payload byte is complemented too. For
	/// example, a raw first byte of 0xDF complements to 0x20, so the bit is set and every payload
	/// byte is flipped. A raw 0xFF complements to 0x00, so the payload comes back unchanged. The
	/// array is sized from Length minus Position, so the stream must support Length.
	/// </summary>
	internal sealed class PayloadReader
	{
		internal static byte[] ReadPayload(long dummy, Stream stream)
		{
			byte metainfo = (byte) stream.ReadByte();
			metainfo = (byte) ~metainfo;
			for (int unused1 = 1; unused1 < 3; ++unused1)
			{
				stream.ReadByte();
			}
			byte[] bytes = new byte[stream.Length - stream.Position];
			int unused2 = stream.Read(bytes, 0, bytes.Length);
			if ((metainfo & 0x20) != 0)
			{
				for (int index = 0; index < bytes.Length; ++index)
				{
					bytes[index] = (byte) ~bytes[index];
				}
			}
			return bytes;
		}
	}

	/// <summary>
	/// Holds a job id and a per-date dictionary of DailyEntry values. The property returns the
	/// dictionary itself rather than a copy, so callers fill and change it directly.
	/// </summary>
	public sealed class JobLog
	{
		readonly Dictionary<DateTime, DailyEntry> m_calendarTimeTotals = new Dictionary<DateTime, DailyEntry>();

		int m_jobId;
		public int JobId { get { return m_jobId; } set { m_jobId = value; } }

		public Dictionary<DateTime, DailyEntry> CalendarTimeTotals
		{
			get 
			{
				return m_calendarTimeTotals;
			}
		}
	}

	/// <summary>
	/// Pairs hour reports built from one list of jobs with a second list of jobs that is returned
	/// as is. Both lists are kept by reference.
	/// </summary>
	public sealed class JobReport
	{
		readonly List<JobHoursReport> m_aggregates;
		readonly List<Employee> m_jobs;
		public JobReport( List<JobHoursReport> aggregates, List<Employee> jobs )
		{
			m_aggregates = aggregates;
			m_jobs = jobs;
		}
		public List<JobHoursReport> Aggregates { get { return m_aggregates; } }
		public List<Employee> Jobs { get { return m_jobs; } }
	}

	public sealed class JobFacade : IEntityStore
	{
		readonly ITimeEntryRepository m_facade;

		public JobFacade(ITimeEntryRepository facade)
		{
			if(facade == null)
				throw new ArgumentNullException("facade");
			m_facade = facade;
		}

		/// <summary>
		/// Calls firstAction when the item's FilterId is 0 and secondAction for any other value.
		/// </summary>
		void InvokeByFilter<TimeTracking>(TimeTracking item, Action<TimeTracking> firstAction, Action<TimeTracking> secondAction) where TimeTracking : FilterableItem
		{
			if(item.FilterId == 0)
			{
				firstAction(item);
			}
			else
			{
				secondAction(item);
			}
		}

		public void RemoveJobAt(int filterId)
		{
			m_facade.RemoveJobAt(filterId);
		}
		
		public IEnumerable<ClockRecordLoader> GetJobs()
		{
			return m_facade.GetJobLoaders();
		}

		public void RemoveDurationAdjustmentAt(int filterId)
		{
			m_facade.RemoveDurationAdjustmentAt(filterId);
		}

		public IEnumerable<Adjustment> GetDurationAdjustments()
		{
			return m_facade.LoadDurationAdjustments();
		}

		public void RemoveEarningsAdjustmentAt(int filterId)
		{
			m_facade.RemoveEarningsAdjustmentAt(filterId);
		}

		public IEnumerable<Adjustment> GetEarningsAdjustments()
		{
			return m_facade.LoadEarningsAdjustments();
		}

		/// <summary>
		/// The type parameter is not used in the body. The collection is wrapped by
		/// CovariantConverter and passed to the non-generic overload that takes the same id.
		/// </summary>
		public void InsertTimeEntries<TimeTracking>(ICollection<IEarningsBreakdown> c, int filterId) where TimeTracking : class, IEarningsBreakdown
		{
			InsertTimeEntries(CovariantConverter.AsCovariant<IEarningsBreakdown>(c), filterId);
		}

		public void InsertAdjustments<TimeTracking>(ICollection<ITimeBreakdown> c, int filterId) 
			where TimeTracking : class, IEarningsBreakdown
		{
			InsertAdjustments( CovariantConverter.AsCovariant<ITimeBreakdown>(c), filterId );
		}

		public void InsertRecords<TimeTracking>(ICollection<ITimeBreakdown> c, int filterId) 
			where TimeTracking : class, IEarningsBreakdown
		{
			InsertRecords( CovariantConverter.AsCovariant<ITimeBreakdown>(c), filterId );
		}

		public void InsertTimeEntries(ICovariantCollection<IEarningsBreakdown> c, int filterId)
		{
			// If no loader matches filterId, nothing is inserted and no error is raised. The other
			// two Insert overloads behave the same way.
			var loader = m_facade.GetJobLoaderById(filterId);
			if(loader != null)
				loader.InsertItems(c);
		}

		public void InsertAdjustments(ICovariantCollection<ITimeBreakdown> c, int filterId)
		{
			var adjustment = m_facade.GetDurationAdjustmentById(filterId);
			if(adjustment != null)
				adjustment.InsertItems(c);
		}

		public void InsertRecords(ICovariantCollection<ITimeBreakdown> c, int filterId)
		{
			var adjustment = m_facade.GetEarningsAdjustmentById(filterId);
			if(adjustment != null)
				adjustment.InsertItems(c);
		}
	}

	public sealed class DecimalHoursFormatter : IDurationFormatter
	{
		public string StringFromFractionalHoursDuration(decimal fractionalHours)
		{
			// The "0.00" format rounds to two places and uses the current culture's decimal
			// separator, so 1.005 becomes "1.00" or "1.01" depending on rounding, and 2 becomes
			// "2.00".
			return fractionalHours.ToString( "0.00" );
		}
		
		public string DisplayStringFromFractionalHoursDuration(decimal fractionalHours)
		{
			return string.Format("{0} hrs", fractionalHours.ToString( "0.00" ));
		}
	}

	public sealed class DailyEntry
	{
		DateTime m_date;
		double m_fractionalHours;

		public DateTime Date { get { return m_date; } set { m_date = value; } }
		public double FractionalHours { get { return m_fractionalHours; } set { m_fractionalHours = value; } }
	}

	public sealed class ClockDurationFormatter : IDurationFormatter
	{
		/// <summary>
		/// Built once, when the type is first used. It only supplies a sample time whose formatted
		/// text gives the separator character.
		/// </summary>
		static DateTime sampleDate = DateTimeConverter.ToLocal( DateTime.UtcNow );

		public string StringFromFractionalHoursDuration(decimal fractionalHours)
		{
			// convert the fractional part to minutes
			int iValue = (int)(fractionalHours);
			// The fraction times 60 gives minutes. For 1.5, iValue is 1 and dValue is 30, so the
			// result is "1" + separator + "30".
			decimal dValue = (fractionalHours - Convert.ToDecimal(iValue)) * 10 * 6;
			string s = dValue.ToString("00");
			// The "00" format rounds, so 2.999 gives 59.94, which becomes "60". It is changed to
			// "00" and the hour is raised to 3, so the result is 3, separator, "00" and not 2,
			// separator, "60".
			if ( s == "60" )
			{
				s = "00";
				++iValue;
			}
			// Takes the first non-digit character of the current time as formatted by
			// DateFormatter, for example ':' in "14:05". If the formatted time has no non-digit
			// character, FirstOrDefault returns '\0'.
			char tenthCharacter = DateFormatter.FormatTime( sampleDate ).ToCharArray().FirstOrDefault( x => !char.IsNumber( x ) );
			return string.Format( "{0}{1}{2}", iValue, tenthCharacter, s );
		}

		public string DisplayStringFromFractionalHoursDuration(decimal fractionalHours)
		{
			return StringFromFractionalHoursDuration( fractionalHours );
		}
	}

	public sealed class JobManager : IEmployeeRepository
	{
		readonly ITimeEntryRepository m_facade;
		readonly TimeEntryService m_timeEntryService;
		
		public JobManager( ITimeEntryRepository facade )
		{
			m_facade = facade;
			m_timeEntryService = new TimeEntryService(facade);
		}
		
		/// <summary>
		/// Initializes the expandable settings before the update, so they are stored with the job.
		/// </summary>
		public void AddEmployee(Employee job)
		{
			job.InitializeExpandableSettings();
			m_facade.UpdateEmployee(job);
			Messenger<JobSavedMessage>.Default.Send( this, new JobSavedMessage( job ) );
		}
		
		public JobReport QueryByKind(EntryKind jobSortOrder)
		{
			List<Employee> newJobs = new List<Employee>();
			List<Employee> oldJobs = new List<Employee>();
			
			// The repository fills two lists. Only the second one is turned into JobHoursReport
			// items; the first is returned in JobReport.Jobs as sorted.
			m_facade.GetAllJobs(newJobs, oldJobs);
			switch(jobSortOrder)
			{
				case EntryKind.Unknown:
					Comparison<Employee> comparisonJobs = delegate(Employee thisJob, Employee otherJob) {
						return String.Compare(thisJob.JobName, otherJob.JobName, StringComparison.CurrentCultureIgnoreCase);
					};
					newJobs.Sort(comparisonJobs);
					oldJobs.Sort(comparisonJobs);
					break;
				case EntryKind.Regular:
					Comparison<Employee> comparisonJobsDescending = delegate(Employee thisJob, Employee otherJob) {
						return String.Compare(otherJob.JobName, thisJob.JobName, StringComparison.CurrentCultureIgnoreCase);
					};
					newJobs.Sort(comparisonJobsDescending);
					oldJobs.Sort(comparisonJobsDescending);
					break;
				case EntryKind.Overtime:
					// If both jobs have a LastActivityDate, the later date comes first. Equal
					// dates, or a missing date on either side, fall back to an ascending,
					// case-insensitive name order.
					Comparison<Employee> comparisonJobsByLastEventDate = delegate(Employee thisJob, Employee otherJob) {
						int compare = 0;
						if(thisJob.LastActivityDate.HasValue)
						{
							if(otherJob.LastActivityDate.HasValue)
								compare = (otherJob.LastActivityDate.Value).CompareTo(thisJob.LastActivityDate.Value);
						}
						if(compare == 0)
							compare = String.Compare(thisJob.JobName, otherJob.JobName, StringComparison.CurrentCultureIgnoreCase);
						return compare;
					};
					newJobs.Sort(comparisonJobsByLastEventDate);
					oldJobs.Sort(comparisonJobsByLastEventDate);
					break;
				// Holiday leaves both lists in the order the repository gave them.
				case EntryKind.Holiday:
					break;
				default:
					throw new ArgumentOutOfRangeException("jobSortOrder");
			}
			
			List<JobHoursReport> jobRecordCollections = new List<JobHoursReport>(oldJobs.Count);
			foreach(Employee job in oldJobs)
			{
				jobRecordCollections.Add(GetStatus(job));
			}
			
			return new JobReport(jobRecordCollections, newJobs);
		}

		public JobHoursReport GetStatus(Employee job)
		{
			if(job.JobClockState != JobClockState.NotSet)
			{
				// Any state other than NotSet requires StartDate to have a value, or .Value
				// throws. Time entries are loaded from eight days before the start date.
				DateTime beginDate = job.StartDate.Value.Subtract(TimeSpan.FromDays(8));
				return new JobHoursReport(job, m_facade.GetTimeEntries(job, beginDate, CancellationToken.None));
			}
			return new JobHoursReport(job, Enumerable.Empty<TimeEntry>());
		}
		
		public JobHoursReport GetStatusById(int jobId)
		{
			Employee parentJob = m_facade.GetEmployeeById(jobId);
			return GetStatus(parentJob);
		}

		public Employee GetEmployeeById(int jobId)
		{
			return m_facade.GetEmployeeById(jobId);
		}
		
		public void RemoveEmployee(Employee job)
		{
			using(new ChangeScope())
			{
				// A JobId of 0 marks a job that has not been stored yet. Such a job is inserted
				// with the current local time as its LastActivityDate; any other job is updated.
				// Each tag name is then passed to AddTag.
				if(job.JobId == 0)
				{
					job.LastActivityDate = DateTimeConverter.ToLocal(DateTime.UtcNow);
					m_facade.InsertEmployee(job);
				}
				else
				{
					m_facade.UpdateEmployee(job);
				}
				if(job.TagNames != null)
				{
					foreach(var s in job.TagNames)
					{
						m_facade.AddTag(s);
					}
				}
			}
		}

		/// <summary>
		/// Clocks the job in.
		/// </summary>
		/// <param name='dateTime'>
		/// Date time to clock in, local time. 
		/// If null, uses the current moment converted from UtcNow.
		/// </param>
		/// <param name='parentJob'>
		/// Parent job.
		/// </param>
		/// <param name='update'>
		/// Update.
		/// </param>
		public void ClockIn(Employee parentJob, DateTime? dateTime, bool update = false)
		{
			// A job without a StartDate is left untouched and no message is sent.
			var eventDate = parentJob.StartDate;
			if(!eventDate.HasValue)
				return;
			
			using(new ChangeScope())
			{
				dateTime = dateTime ?? DateTimeConverter.ToLocal(DateTime.UtcNow);
				// A null dateTime becomes the current local time. The record built from it is
				// handed to TimeEntryService.CloseSession, then the job is saved and
				// ClockStoppedMessage is sent.
				var jobRecord = parentJob.GetJobRecordFromClockIn(dateTime.Value, update);
				
				m_timeEntryService.CloseSession(jobRecord);

				this.RemoveEmployee(parentJob);		
				Messenger<ClockStoppedMessage>.Default.Send( this, new ClockStoppedMessage( parentJob, jobRecord ) );
			}
		}

		public void SetStartDate(Employee parentJob, DateTime? dateTime = null)
		{
			// Each of the three date setters passes the given time, or the current local time,
			// through DateCalculator.Truncate. It then applies the result to the job and updates
			// it in the repository.
			DateTime date = DateCalculator.Truncate(dateTime ?? DateTimeConverter.ToLocal(DateTime.UtcNow));
			parentJob.ApplyStartDate(date);
			m_facade.UpdateEmployee(parentJob);
		}

		public void SetEndDate(Employee parentJob, DateTime? dateTime = null)
		{
			DateTime date = DateCalculator.Truncate(dateTime ?? DateTimeConverter.ToLocal(DateTime.UtcNow));
			parentJob.ApplyEndDate(date);
			m_facade.UpdateEmployee(parentJob);
		}

		public void SetActivityDate(Employee parentJob, DateTime? dateTime = null)
		{
			DateTime date = DateCalculator.Truncate(dateTime ?? DateTimeConverter.ToLocal(DateTime.UtcNow));
			parentJob.ApplyActivityDate(date);
			m_facade.UpdateEmployee(parentJob);
		}

		/// <summary>
		/// Checks the state of the job.
		/// </summary>
		/// <param name='parentJob'>
		/// Parent job.
		/// </param>
		/// <param name='dateTime'>
		/// The Date in local time.
		/// </param>
		/// <param name='isManual'>
		/// Is manual.
		/// </param>
		public void ClockOut(Employee parentJob, DateTime? dateTime, bool isManual = false)
		{
			using(new ChangeScope())
			{
				// When this setting is nonzero, ClockIn runs first, with the untruncated dateTime,
				// for every job in the repository's second list. Jobs in that list without a
				// StartDate are skipped by ClockIn's early return.
				if(AppServices.UserSettingsProvider.GetIntSetting(BuiltInPluginIds.ClockInOnDefaultDisplayRange) != 0)
				{
					var ret = new List<Employee>();
					var skip = new List<Employee>();
					m_facade.GetAllJobs( ret, skip );
					
					foreach( var j in skip )
					{
						var job = j;
						ClockIn(job, dateTime, false);
					}
				}
				
				// Truncation happens only after the loop above, so only parentJob gets the
				// truncated time. The job is then saved and ClockStartedMessage is sent.
				dateTime = DateCalculator.Truncate(dateTime ?? DateTimeConverter.ToLocal(DateTime.UtcNow));
	            parentJob.CheckJobState(dateTime.Value, isManual);

				this.RemoveEmployee(parentJob);
				Messenger<ClockStartedMessage>.Default.Send( this, new ClockStartedMessage( parentJob ) );
			}
		}

		public void ResetEmployee(Employee parentJob)
		{
			using(new ChangeScope())
			{
				m_facade.ResetEmployee(parentJob);
				// Setting JobId to 0 makes a later RemoveEmployee call insert the job as new
				// instead of updating it.
				parentJob.JobId = 0;
				m_facade.Recalculate();
				m_facade.Refresh();
			}
		}

		public void Refresh()
		{
			m_facade.Refresh();
		}
	}
}
