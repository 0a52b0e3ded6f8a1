/*
 * Reads and writes job rows through SQLite statements whose text comes from ResourceStrings
 * lookups, mapping each row to a JobRecord. Every public method takes the inherited syncLock
 * before it runs statements, so calls on one instance never interleave. Writes bind values by
 * numeric position, and reads pull columns by numeric position in ReadJob, so these positions must
 * match the statement texts. AddJob runs its insert and then a second query inside a single lock
 * block and returns that query's integer.
 */
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace App.Contracts
{
	/// <summary>
	/// Adds no state of its own and relies on the base class for the lock and the statement
	/// helpers.
	/// </summary>
	public class JobRepository : JobRepository2
	{
		/// <summary>
		/// Passes the pipeline builder straight to the base constructor.
		/// </summary>
		public JobRepository(IPipelineBuilder h)
			: base(h)
		{
		}

		public override JobRecord GetJob(int jobId)
		{
			// Binds jobId at position 0 and maps the result through ReadJob, with the mapping
			// wrapped in the reader's Attempt call.
			lock (syncLock)
			return QueryValue<JobRecord>(ResourceStrings.LookupString(59323), s => { s.Set(0, jobId); }, r => { return r.Attempt<JobRecord>(() => ReadJob(r)); });
		}

		public override IEnumerable<JobRecord> GetAllJobs()
		{
			// Created outside the lock, but it is only filled while the lock is held, and it is
			// returned after release as a list no other call holds.
			var jobs = new List<JobRecord>();

			// Runs ReadJob once per row through the reader's Execute with no cancellation token,
			// so rows come back in the order the statement yields them.
			lock (syncLock)
				ReadRows(ResourceStrings.LookupString(61083), r => { r.Execute(() => jobs.Add(ReadJob(r)), default(CancellationToken)); });

			return jobs;
		}

		public override void SaveTimeEntry(

			int jobId,
			string jobName,
			string comment,
			double hourlyRate,
			double currentDateTimeStartedSince1970,
			int paymentFrequency,
			int payPeriodDay,
			int secondPayPeriodDay,
			double netPercentage,
			double biweeklySeedPayPeriodEndDate,
			double payDeductionAmount,
			int durationIncrement,
			PaymentFrequency durationRoundingStrategy,
			int dailyOvertimeRate1,
			int dailyOvertimeRate2,
			int weeklyOvertimeRate1,
			int weeklyOvertimeRate2,
			int dailyNumberOfHoursForOvertime1,
			int dailyNumberOfHoursForOvertime2,
			int weeklyNumberOfHoursForOvertime1,
			int weeklyNumberOfHoursForOvertime2,
			int dailyNumberOfMinutesForOvertime1,
			int dailyNumberOfMinutesForOvertime2,
			int weeklyNumberOfMinutesForOvertime1,
			int weeklyNumberOfMinutesForOvertime2,
			int excludeDailyOvertimeFromWeeklyOvertimeCalculations,
			double lastActivityDate,
			double locationLatitude,
			double locationLongitude,
			double locationAccuracy,
			int locationShouldAutoUpdate,
			double locationRadius,
			int clockedInDueToLocation,
			int locationLeaveActionSuppressed,
			string tagNames,
			int expectedMinutesWorkedPerDay,
			string currentTagNames,
			byte[] currentAdjustments,
			JobClockState clockState,
			double timeInState)
		{
			// Only the lambda's ExecuteCommand call is inside the lock, and that covers the whole
			// write.
			lock (syncLock)
			ExecuteCommand(ResourceStrings.LookupString(62845), s =>
			{
				// Positions 1 to 36 follow the same order as columns 1 to 36 in ReadJob, so a
				// value saved at position n is read back from column n.
				s.Set(1, jobName);
				s.Set(2, comment);
				s.Set(3, hourlyRate);
				s.Set(4, currentDateTimeStartedSince1970);
				s.Set(5, paymentFrequency);
				s.Set(6, payPeriodDay);
				s.Set(7, secondPayPeriodDay);
				s.Set(8, netPercentage);
				s.Set(9, biweeklySeedPayPeriodEndDate);
				s.Set(10, payDeductionAmount);
				s.Set(11, durationIncrement);
				// Stores the enum as its integer value, and ReadJob reads it back as a plain int.
				s.Set(12, (int)durationRoundingStrategy);
				s.Set(13, dailyOvertimeRate1);
				s.Set(14, dailyOvertimeRate2);
				s.Set(15, weeklyOvertimeRate1);
				s.Set(16, weeklyOvertimeRate2);
				s.Set(17, dailyNumberOfHoursForOvertime1);
				s.Set(18, dailyNumberOfHoursForOvertime2);
				s.Set(19, weeklyNumberOfHoursForOvertime1);
				s.Set(20, weeklyNumberOfHoursForOvertime2);
				s.Set(21, dailyNumberOfMinutesForOvertime1);
				s.Set(22, dailyNumberOfMinutesForOvertime2);
				s.Set(23, weeklyNumberOfMinutesForOvertime1);
				s.Set(24, weeklyNumberOfMinutesForOvertime2);
				s.Set(25, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
				s.Set(26, lastActivityDate);
				s.Set(27, locationLatitude);
				s.Set(28, locationLongitude);
				s.Set(29, locationAccuracy);
				s.Set(30, locationShouldAutoUpdate);
				s.Set(31, locationRadius);
				s.Set(32, clockedInDueToLocation);
				s.Set(33, locationLeaveActionSuppressed);
				s.Set(34, tagNames);
				s.Set(35, expectedMinutesWorkedPerDay);
				s.Set(36, currentTagNames);
				// The job id is bound last, at position 37, after all the data values.
				s.Set(37, jobId);
			});
		}

		public override int AddJob(

			string jobName,
			double hourlyRate,
			int paymentFrequency,
			int payPeriodDay,
			int secondPayPeriodDay,
			double netPercentage,
			double biweeklySeedPayPeriodEndDate,
			double payDeductionAmount,
			int durationIncrement,
			PaymentFrequency durationRoundingStrategy,
			int dailyOvertimeRate1,
			int dailyOvertimeRate2,
			int weeklyOvertimeRate1,
			int weeklyOvertimeRate2,
			int dailyNumberOfHoursForOvertime1,
			int dailyNumberOfHoursForOvertime2,
			int weeklyNumberOfHoursForOvertime1,
			int weeklyNumberOfHoursForOvertime2,
			int dailyNumberOfMinutesForOvertime1,
			int dailyNumberOfMinutesForOvertime2,
			int weeklyNumberOfMinutesForOvertime1,
			int weeklyNumberOfMinutesForOvertime2,
			int excludeDailyOvertimeFromWeeklyOvertimeCalculations,
			double lastActivityDate,
			double locationLatitude,
			double locationLongitude,
			double locationAccuracy,
			int locationShouldAutoUpdate,
			double locationRadius,
			int clockedInDueToLocation,
			int locationLeaveActionSuppressed,
			string tagNames,
			int expectedMinutesWorkedPerDay,
			string currentTagNames,
			byte[] currentAdjustments,
			JobClockState clockState,
			double timeInState)
		{
			// The braces keep the insert and the following query under one lock, so no other call
			// on this instance can run a statement between them.
			lock (syncLock)
			{
				// Unlike SaveTimeEntry, this takes no comment, so every later value sits one
				// position lower; for example, hourlyRate is at 2 here and at 3 in SaveTimeEntry.
				ExecuteCommand(ResourceStrings.LookupString(64883), s =>
				{
					s.Set(1, jobName);
					s.Set(2, hourlyRate);
					s.Set(3, paymentFrequency);
					s.Set(4, payPeriodDay);
					s.Set(5, secondPayPeriodDay);
					s.Set(6, netPercentage);
					s.Set(7, biweeklySeedPayPeriodEndDate);
					s.Set(8, payDeductionAmount);
					s.Set(9, durationIncrement);
					s.Set(10, (int)durationRoundingStrategy);
					s.Set(11, dailyOvertimeRate1);
					s.Set(12, dailyOvertimeRate2);
					s.Set(13, weeklyOvertimeRate1);
					s.Set(14, weeklyOvertimeRate2);
					s.Set(15, dailyNumberOfHoursForOvertime1);
					s.Set(16, dailyNumberOfHoursForOvertime2);
					s.Set(17, weeklyNumberOfHoursForOvertime1);
					s.Set(18, weeklyNumberOfHoursForOvertime2);
					s.Set(19, dailyNumberOfMinutesForOvertime1);
					s.Set(20, dailyNumberOfMinutesForOvertime2);
					s.Set(21, weeklyNumberOfMinutesForOvertime1);
					s.Set(22, weeklyNumberOfMinutesForOvertime2);
					s.Set(23, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
					s.Set(24, lastActivityDate);
					s.Set(25, locationLatitude);
					s.Set(26, locationLongitude);
					s.Set(27, locationAccuracy);
					s.Set(28, locationShouldAutoUpdate);
					s.Set(29, locationRadius);
					s.Set(30, clockedInDueToLocation);
					s.Set(31, locationLeaveActionSuppressed);
					s.Set(32, tagNames);
					s.Set(33, expectedMinutesWorkedPerDay);
					s.Set(34, currentTagNames);
				});

				// Reads an int from column 0 of the second statement's result, with the read
				// wrapped in Recover, and returns it as the method's result.
				return SelectValue<int>(ResourceStrings.LookupString(5564), r => { return r.Recover<int>(() => r.ReadInt(0)); });
			}
		}

		/// <summary>
		/// Builds the list inside the lock; otherwise it works like GetAllJobs, with a different
		/// statement selecting the rows.
		/// </summary>
		public override IEnumerable<JobRecord> GetActiveJobs()
		{
			lock (syncLock)
			{
				var jobs = new List<JobRecord>();
				ReadRows(ResourceStrings.LookupString(66733), r => { r.Execute(() => jobs.Add(ReadJob(r)), default(CancellationToken)); });
				return jobs;
			}
		}

		/// <summary>
		/// Expects a reader positioned on a row with at least 37 columns, indexed 0 to 36, in the
		/// order listed below. It fills most fields directly and derives ClockState.
		/// </summary>
		private JobRecord ReadJob(IDataReader r)
		{
			// Read first because it is used twice: once as a field and once to derive the clock
			// state.
			double currentDateTimeStartedSince1970 = r.ReadDouble(4);

			// HourlyRate goes through ReadFloat, while the other fractional values use ReadDouble.
			var job = new JobRecord
			{
				JobId = r.ReadInt(0),
				JobName = r.ReadString(1),
				Comment = r.ReadString(2),
				HourlyRate = r.ReadFloat(3),
				CurrentDateTimeStartedSince1970 = currentDateTimeStartedSince1970,
				PaymentFrequency = r.ReadInt(5),
				PayPeriodDay = r.ReadInt(6),
				SecondPayPeriodDay = r.ReadInt(7),
				NetPercentage = r.ReadDouble(8),
				BiweeklySeedPayPeriodEndDate = r.ReadDouble(9),
				PayDeductionAmount = r.ReadDouble(10),
				DurationIncrement = r.ReadInt(11),
				DurationRoundingStrategy = r.ReadInt(12),
				DailyOvertimeRate1 = r.ReadInt(13),
				DailyOvertimeRate2 = r.ReadInt(14),
				WeeklyOvertimeRate1 = r.ReadInt(15),
				WeeklyOvertimeRate2 = r.ReadInt(16),
				DailyNumberOfHoursForOvertime1 = r.ReadInt(17),
				DailyNumberOfHoursForOvertime2 = r.ReadInt(18),
				WeeklyNumberOfHoursForOvertime1 = r.ReadInt(19),
				WeeklyNumberOfHoursForOvertime2 = r.ReadInt(20),
				DailyNumberOfMinutesForOvertime1 = r.ReadInt(21),
				DailyNumberOfMinutesForOvertime2 = r.ReadInt(22),
				WeeklyNumberOfMinutesForOvertime1 = r.ReadInt(23),
				WeeklyNumberOfMinutesForOvertime2 = r.ReadInt(24),
				ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = r.ReadInt(25),
				LastActivityDate = r.ReadDouble(26),
				LocationLatitude = r.ReadDouble(27),
				LocationLongitude = r.ReadDouble(28),
				LocationAccuracy = r.ReadDouble(29),
				LocationShouldAutoUpdate = r.ReadInt(30),
				LocationRadius = r.ReadDouble(31),
				ClockedInDueToLocation = r.ReadInt(32),
				LocationLeaveActionSuppressed = r.ReadInt(33),
				TagNames = r.ReadString(34),
				ExpectedMinutesWorkedPerDay = r.ReadInt(35),
				CurrentTagNames = r.ReadString(36),
				CurrentAdjustments = null
			};

			// Any positive start time means clocked in. For example, 0 or a negative value gives
			// ClockedOut, and 1.5 gives ClockedIn.
			job.ClockState = currentDateTimeStartedSince1970 > 0d ? JobClockState.ClockedIn : JobClockState.ClockedOut;
			// The pause start is always reset to 0 on read, and CurrentAdjustments is left null
			// above.
			job.CurrentPauseDateTimeStartedSince1970 = 0d;

			return job;
		}
	}
}
