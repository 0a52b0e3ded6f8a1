/*
 * Implements the persistence operations of TimeTrackerStore by running query text fetched with
 * ResourceStrings.LookupString, binding positional values through a setter callback and turning
 * result rows into objects through a reader callback. Each database call runs inside
 * lock(syncLock), a lock shared with the base store. Inserts are followed, under the same lock, by
 * a second query that reads back an integer id. Three private mappers (MapJob,
 * MapTimeWorkedEntryInfo and MapFilter) hold the column layouts that several queries share. The
 * filter operations take a table name that is formatted into the query text, and the public
 * wrappers each choose one of three looked-up table keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace App.Contracts
{
	/// <summary>
	/// Every override follows one pattern: look up the query text by a numeric key, bind values
	/// with Set(slot, value) in the s callback, and read columns by index in the r callback.
	/// Methods that use the same key, such as 5564 after each insert, run the same query text.
	/// </summary>
	public class RemoteDataService : TimeTrackerStore
	{
		/// <summary>
		/// Adds no fields of its own, so all connection and pipeline setup is left to the base
		/// constructor.
		/// </summary>
		public RemoteDataService(IPipelineBuilder pipelineBuilder)
			: base(pipelineBuilder)
		{
		}

		public override Job GetJob(int jobId)
		{
			lock (syncLock)
			{
				// Binds jobId at slot 0 and maps the row through MapJob, so a job fetched here has
				// the same derived clock state as the jobs from GetAllJobs and GetActiveJobs.
				return QueryValue<Job>(ResourceStrings.LookupString(24509),
									   s => s.Set(0, jobId),
									   r => r.Attempt(() => MapJob(r)));
			}
		}

		public override IEnumerable<Job> GetAllJobs()
		{
			// The list is created outside the lock and filled by the row callback. It is returned
			// after the lock is released, so the caller owns a list that this store no longer
			// touches.
			var jobs = new List<Job>();
			lock (syncLock)
			{
				ReadRows(ResourceStrings.LookupString(26177),
						 r => r.Execute(() => jobs.Add(MapJob(r)), default(CancellationToken)));
			}
			return jobs;
		}

		/// <summary>
		/// Binds the job's values to slots 1 to 34 in a fixed order, with jobId last at slot 35.
		/// Binding is by position, so inserting a value in the middle means renumbering every slot
		/// after it, and the looked-up command must expect the same order.
		/// </summary>
		public override void SaveTimeEntry(int jobId, string jobName, string comment, double hourlyRate, double secondaryRate
							   ,int paymentFrequency, int payPeriodDay, int secondPayPeriodDay, double netPercentage
							   ,double biweeklySeedPayPeriodEndDate, double payDeductionAmount, int durationIncrement, DurationRoundingStrategy durationRoundingStrategy
							   ,int dailyOvertimeRate1, int dailyOvertimeRate2, int weeklyOvertimeRate1, int weeklyOvertimeRate2
							   ,int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2, int weeklyNumberOfHoursForOvertime1
							   ,int weeklyNumberOfHoursForOvertime2, int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2
							   ,int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2, int excludeDailyOvertimeFromWeeklyOvertimeCalculations
							   ,double lastActivityDate, double locationLatitude, double locationLongitude, double locationAccuracy
							   ,int locationShouldAutoUpdate, double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed
							   ,string icon, int sortOrder, string locationName, byte[] attachment
							   ,JobClockState clockState, double currentDateTimeStartedSince1970)
		{
			lock (syncLock)
			{
				ExecuteCommand(ResourceStrings.LookupString(27847),
					s =>
					{
						s.Set(1, jobName);
						s.Set(2, comment);
						s.Set(3, hourlyRate);
						s.Set(4, secondaryRate);
						s.Set(5, paymentFrequency);
						s.Set(6, payPeriodDay);
						s.Set(7, secondPayPeriodDay);
						s.Set(8, netPercentage);
						s.Set(9, biweeklySeedPayPeriodEndDate);
						s.Set(10, payDeductionAmount);
						s.Set(11, durationIncrement);
						// The enum is stored as its integer value, and MapJob reads it back with
						// ReadInt into an int property.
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
						s.Set(34, icon);
						s.Set(35, jobId);
					});
			}
		}

		/// <summary>
		/// Uses the same value order as SaveTimeEntry but has no comment or secondaryRate slot, so
		/// every later slot is shifted. For example, hourlyRate is slot 2 here but slot 3 in
		/// SaveTimeEntry, and icon is slot 32 here but 34 there.
		/// </summary>
		public override int AddJob(string jobName, double hourlyRate, int paymentFrequency, int payPeriodDay, int secondPayPeriodDay
							   ,double netPercentage, double biweeklySeedPayPeriodEndDate, double payDeductionAmount
							   ,int durationIncrement, DurationRoundingStrategy durationRoundingStrategy
							   ,int dailyOvertimeRate1, int dailyOvertimeRate2, int weeklyOvertimeRate1, int weeklyOvertimeRate2
							   ,int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2, int weeklyNumberOfHoursForOvertime1
							   ,int weeklyNumberOfHoursForOvertime2, int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2
							   ,int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2, int excludeDailyOvertimeFromWeeklyOvertimeCalculations
							   ,double lastActivityDate, double locationLatitude, double locationLongitude, double locationAccuracy
							   ,int locationShouldAutoUpdate, double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed
							   ,string icon, int sortOrder, string locationName, byte[] attachment
							   ,JobClockState clockState, double currentDateTimeStartedSince1970)
		{
			lock (syncLock)
			{
				ExecuteCommand(ResourceStrings.LookupString(29777),
					s =>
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
						s.Set(32, icon);
					});
				// The id query runs under the same lock as the insert, so no other call through
				// this store that holds syncLock can run between the two. The method returns
				// column 0 of that query. AddTimeEntry and AddFilter use the same key and pattern.
				return SelectValue<int>(ResourceStrings.LookupString(5564), r => r.Recover(() => r.ReadInt(0)));
			}
		}

		public override int AddTimeEntry(int jobId, double dateTimeStartedSince1970, double dateTimeEndedSince1970, double effectiveHourlyRate
							   ,string comment, string timeZone, int excludeFromOvertimeCalculations, int clockedInDueToLocation
							   ,int clockedOutDueToLocation, string tagNames, byte[] attachment)
		{
			lock (syncLock)
			{
				// Binds jobId first and then the entry's nine values in slots 2 to 10.
				ExecuteCommand(ResourceStrings.LookupString(31557),
					s =>
					{
						s.Set(1, jobId);
						s.Set(2, dateTimeStartedSince1970);
						s.Set(3, dateTimeEndedSince1970);
						s.Set(4, effectiveHourlyRate);
						s.Set(5, comment);
						s.Set(6, timeZone);
						s.Set(7, excludeFromOvertimeCalculations);
						s.Set(8, clockedInDueToLocation);
						s.Set(9, clockedOutDueToLocation);
						s.Set(10, tagNames);
					});
				return SelectValue<int>(ResourceStrings.LookupString(5564), r => r.Recover(() => r.ReadInt(0)));
			}
		}

		public override void UpdateTimeEntry(int timeWorkedEntryId, double dateTimeStartedSince1970, double dateTimeEndedSince1970, double effectiveHourlyRate
							   ,string comment, string timeZone, int excludeFromOvertimeCalculations, int clockedInDueToLocation
							   ,int clockedOutDueToLocation, string tagNames, byte[] attachment)
		{
			lock (syncLock)
			{
				// Binds the same nine values as AddTimeEntry, each one slot lower (start at 1
				// instead of 2, tags at 9 instead of 10), with the entry id last at slot 10.
				ExecuteCommand(ResourceStrings.LookupString(32033),
					s =>
					{
						s.Set(1, dateTimeStartedSince1970);
						s.Set(2, dateTimeEndedSince1970);
						s.Set(3, effectiveHourlyRate);
						s.Set(4, comment);
						s.Set(5, timeZone);
						s.Set(6, excludeFromOvertimeCalculations);
						s.Set(7, clockedInDueToLocation);
						s.Set(8, clockedOutDueToLocation);
						s.Set(9, tagNames);
						s.Set(10, timeWorkedEntryId);
					});
			}
		}

		public override IEnumerable<TimeWorkedEntrySummary> GetTimeEntriesForJob(int jobId, CancellationToken cancellationToken)
		{
			lock (syncLock)
			{
				var entries = new List<TimeWorkedEntrySummary>();
				// Reads columns 0 and 2 to 10 and skips column 1. The list is built and returned
				// while the lock is held.
				QueryRows(ResourceStrings.LookupString(32511),
						  s => s.Set(1, jobId),
						  r => r.Execute(() => entries.Add(new TimeWorkedEntrySummary()
						  {
							  TimeWorkedEntryId = r.ReadInt(0),
							  DateTimeStartedSince1970 = r.ReadDouble(2),
							  DateTimeEndedSince1970 = r.ReadDouble(3),
							  EffectiveHourlyRate = r.ReadDouble(4),
							  Comment = r.ReadString(5),
							  TimeZone = r.ReadString(6),
							  ExcludeFromOvertimeCalculations = r.ReadInt(7),
							  ClockedInDueToLocation = r.ReadInt(8),
							  ClockedOutDueToLocation = r.ReadInt(9),
							  TagNames = r.ReadString(10)
						  }), default(CancellationToken)));
				return entries;
			}
		}

		public override EmailExportRequest GetEmailExportSettings()
		{
			lock (syncLock)
			{
				// Reads columns 0 to 12 in the same order that SaveSettings binds slots 1 to 13. A
				// field added to one of the two needs the matching position in the other, or saved
				// values come back in the wrong properties.
				return SelectValue<EmailExportRequest>(ResourceStrings.LookupString(33021),
					r => r.Attempt(() => new EmailExportRequest()
					{
						EmailAddress = r.ReadString(0),
						Subject = r.ReadString(1),
						MessageBodyIndex = r.ReadInt(2),
						AttachmentIndex = r.ReadInt(3),
						ExportFromDate = r.ReadDouble(4),
						ExportToDate = r.ReadDouble(5),
						ExportByJob = r.ReadInt(6),
						IncludeComments = r.ReadInt(7),
						RollUpEntriesByDay = r.ReadInt(8),
						GroupBy = r.ReadInt(9),
						ComputedDateRange = r.ReadInt(10),
						IncludeEarnings = r.ReadInt(11),
						IncludeTags = r.ReadInt(12)
					}));
			}
		}

		public override IEnumerable<Job> GetActiveJobs()
		{
			lock (syncLock)
			{
				var jobs = new List<Job>();
				// Maps rows exactly as GetAllJobs does; only the looked-up query differs.
				ReadRows(ResourceStrings.LookupString(33461),
						 r => r.Execute(() => jobs.Add(MapJob(r)), default(CancellationToken)));
				return jobs;
			}
		}

		public override TimeWorkedEntryDetail GetTimeEntryDetail(int timeWorkedEntryId)
		{
			// result stays null when the query returns no row. If the callback runs for more than
			// one row, each run replaces result, so the last row read is the one returned.
			TimeWorkedEntryDetail result = null;
			lock (syncLock)
			{
				QueryRows(ResourceStrings.LookupString(35225),
						  s => s.Set(1, timeWorkedEntryId),
						  r => r.Execute(
							  () =>
							  {
								  var j = new TimeWorkedEntryDetail();
								  j.TimeWorkedEntryId = r.ReadInt(0);
								  j.JobId = r.ReadInt(1);
								  j.DateTimeStartedSince1970 = r.ReadDouble(2);
								  j.DateTimeEndedSince1970 = r.ReadDouble(3);
								  j.EffectiveHourlyRate = r.ReadDouble(4);
								  j.Comment = r.ReadString(5);
								  j.JobName = r.ReadString(6);
								  j.DurationRoundingIncrement = r.ReadInt(7);
								  j.DurationRoundingStrategy = r.ReadInt(8);
								  j.DailyOvertimeRate1 = r.ReadInt(9);
								  j.DailyOvertimeRate2 = r.ReadInt(10);
								  j.WeeklyOvertimeRate1 = r.ReadInt(11);
								  j.WeeklyOvertimeRate2 = r.ReadInt(12);
								  j.DailyNumberOfHoursForOvertime1 = r.ReadInt(13);
								  j.DailyNumberOfHoursForOvertime2 = r.ReadInt(14);
								  j.WeeklyNumberOfHoursForOvertime1 = r.ReadInt(15);
								  j.WeeklyNumberOfHoursForOvertime2 = r.ReadInt(16);
								  j.TimeZone = r.ReadString(17);
								  j.DailyNumberOfMinutesForOvertime1 = r.ReadInt(18);
								  j.DailyNumberOfMinutesForOvertime2 = r.ReadInt(19);
								  j.WeeklyNumberOfMinutesForOvertime1 = r.ReadInt(20);
								  j.WeeklyNumberOfMinutesForOvertime2 = r.ReadInt(21);
								  j.JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations = r.ReadInt(22);
								  j.ExcludeFromOvertimeCalculations = r.ReadInt(23);
								  j.ClockedInDueToLocation = r.ReadInt(24);
								  j.ClockedOutDueToLocation = r.ReadInt(25);
								  j.TagNames = r.ReadString(26);
								  result = j;
							  }, default(CancellationToken)));
				return result;
			}
		}

		/// <summary>
		/// The job column layout shared by GetJob, GetAllJobs and GetActiveJobs. Column 4 is read
		/// first because it decides the clock state as well as filling the start time.
		/// </summary>
		private Job MapJob(IDataReader row)
		{
			var start = row.ReadDouble(4);
			var j = new Job();
			j.JobId = row.ReadInt(0);
			j.JobName = row.ReadString(1);
			j.Comment = row.ReadString(2);
			j.HourlyRate = row.ReadFloat(3);
			// A positive start means clocked in; zero or a negative value means clocked out. For
			// example, start = 1700000000 gives ClockedIn with CurrentDateTimeStartedSince1970 =
			// 1700000000, while start = 0 gives ClockedOut with 0.
			if (start > 0)
			{
				j.ClockState = JobClockState.ClockedIn;
			}
			else
			{
				j.ClockState = JobClockState.ClockedOut;
			}
			j.CurrentDateTimeStartedSince1970 = start;
			// These fields are not read from the row. The pause start and expected minutes are
			// always 0, and the current tags and adjustments are always null, on every job built
			// here.
			j.CurrentPauseDateTimeStartedSince1970 = 0;
			j.PaymentFrequency = row.ReadInt(5);
			j.PayPeriodDay = row.ReadInt(6);
			j.SecondPayPeriodDay = row.ReadInt(7);
			j.NetPercentage = row.ReadDouble(8);
			j.BiweeklySeedPayPeriodEndDate = row.ReadDouble(9);
			j.PayDeductionAmount = row.ReadDouble(10);
			j.DurationIncrement = row.ReadInt(11);
			j.DurationRoundingStrategy = row.ReadInt(12);
			j.DailyOvertimeRate1 = row.ReadInt(13);
			j.DailyOvertimeRate2 = row.ReadInt(14);
			j.WeeklyOvertimeRate1 = row.ReadInt(15);
			j.WeeklyOvertimeRate2 = row.ReadInt(16);
			j.DailyNumberOfHoursForOvertime1 = row.ReadInt(17);
			j.DailyNumberOfHoursForOvertime2 = row.ReadInt(18);
			j.WeeklyNumberOfHoursForOvertime1 = row.ReadInt(19);
			j.WeeklyNumberOfHoursForOvertime2 = row.ReadInt(20);
			j.DailyNumberOfMinutesForOvertime1 = row.ReadInt(21);
			j.DailyNumberOfMinutesForOvertime2 = row.ReadInt(22);
			j.WeeklyNumberOfMinutesForOvertime1 = row.ReadInt(23);
			j.WeeklyNumberOfMinutesForOvertime2 = row.ReadInt(24);
			j.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = row.ReadInt(25);
			j.LastActivityDate = row.ReadDouble(26);
			j.LocationLatitude = row.ReadDouble(27);
			j.LocationLongitude = row.ReadDouble(28);
			j.LocationAccuracy = row.ReadDouble(29);
			j.LocationShouldAutoUpdate = row.ReadInt(30);
			j.LocationRadius = row.ReadDouble(31);
			j.ClockedInDueToLocation = row.ReadInt(32);
			j.LocationLeaveActionSuppressed = row.ReadInt(33);
			j.TagNames = row.ReadString(34);
			j.ExpectedMinutesWorkedPerDay = 0;
			j.CurrentTagNames = null;
			j.CurrentAdjustments = null;
			return j;
		}

		public override void SaveSettings(string emailAddress, string subject, int messageBodyIndex, int attachmentIndex
							   ,double exportFromDate, double exportToDate, int exportByJob, int includeComments
							   ,int rollUpEntriesByDay, int groupBy, int computedDateRange, int includeEarnings, int includeTags)
		{
			lock (syncLock)
			{
				// Slots 1 to 13 follow the column order that GetEmailExportSettings reads back,
				// shifted up by one because the slots start at 1.
				ExecuteCommand(ResourceStrings.LookupString(36867),
					s =>
					{
						s.Set(1, emailAddress);
						s.Set(2, subject);
						s.Set(3, messageBodyIndex);
						s.Set(4, attachmentIndex);
						s.Set(5, exportFromDate);
						s.Set(6, exportToDate);
						s.Set(7, exportByJob);
						s.Set(8, includeComments);
						s.Set(9, rollUpEntriesByDay);
						s.Set(10, groupBy);
						s.Set(11, computedDateRange);
						s.Set(12, includeEarnings);
						s.Set(13, includeTags);
					});
			}
		}

		public override IEnumerable<TimeWorkedEntryInfo> ListTimeEntries(CancellationToken cancellationToken)
		{
			lock (syncLock)
			{
				var entries = new List<TimeWorkedEntryInfo>();
				// Unlike the other readers, this one passes the caller's token to Execute.
				ReadRows(ResourceStrings.LookupString(37409),
						 r => r.Execute(() => entries.Add(MapTimeWorkedEntryInfo(r)), cancellationToken));
				// Checked after the read: if cancellation was requested, the caller gets an empty
				// sequence instead of a partly filled list, so a cancelled call never returns a
				// partial result.
				if (cancellationToken.IsCancellationRequested)
				{
					return Enumerable.Empty<TimeWorkedEntryInfo>();
				}
				return entries;
			}
		}

		/// <summary>
		/// Reads 34 columns, 0 to 33. This layout differs from MapJob's, for example TimeZone sits
		/// at 23 between the hour and minute thresholds, so the two mappers cannot share column
		/// offsets. EffectiveHourlyRate is read with ReadFloat.
		/// </summary>
		private static TimeWorkedEntryInfo MapTimeWorkedEntryInfo(IDataReader row)
		{
			return new TimeWorkedEntryInfo()
			{
				TimeWorkedEntryId = row.ReadInt(0),
				JobId = row.ReadInt(1),
				DateTimeStartedSince1970 = row.ReadDouble(2),
				DateTimeEndedSince1970 = row.ReadDouble(3),
				EffectiveHourlyRate = row.ReadFloat(4),
				Comment = row.ReadString(5),
				JobName = row.ReadString(6),
				PaymentFrequency = row.ReadInt(7),
				PayPeriodDay = row.ReadInt(8),
				SecondPayPeriodDay = row.ReadInt(9),
				NetPercentage = row.ReadDouble(10),
				BiweeklySeedPayPeriodEndDate = row.ReadDouble(11),
				PayDeductionAmount = row.ReadDouble(12),
				DurationIncrement = row.ReadInt(13),
				DurationRoundingStrategy = row.ReadInt(14),
				DailyOvertimeRate1 = row.ReadInt(15),
				DailyOvertimeRate2 = row.ReadInt(16),
				WeeklyOvertimeRate1 = row.ReadInt(17),
				WeeklyOvertimeRate2 = row.ReadInt(18),
				DailyNumberOfHoursForOvertime1 = row.ReadInt(19),
				DailyNumberOfHoursForOvertime2 = row.ReadInt(20),
				WeeklyNumberOfHoursForOvertime1 = row.ReadInt(21),
				WeeklyNumberOfHoursForOvertime2 = row.ReadInt(22),
				TimeZone = row.ReadString(23),
				DailyNumberOfMinutesForOvertime1 = row.ReadInt(24),
				DailyNumberOfMinutesForOvertime2 = row.ReadInt(25),
				WeeklyNumberOfMinutesForOvertime1 = row.ReadInt(26),
				WeeklyNumberOfMinutesForOvertime2 = row.ReadInt(27),
				ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = row.ReadInt(28),
				ExcludeFromOvertimeCalculations = row.ReadInt(29),
				ClockedInDueToLocation = row.ReadInt(30),
				ClockedOutDueToLocation = row.ReadInt(31),
				TagNames = row.ReadString(32),
				JobTagNames = row.ReadString(33)
			};
		}

		public override IEnumerable<TimeWorkedEntryInfo> GetTimeEntriesInRange(bool includeAll, DateTime? fromDate, DateTime? toDate)
		{
			lock (syncLock)
			{
				var entries = new List<TimeWorkedEntryInfo>();
				string sql;
				// Picks one of four queries from two choices: whether fromDate has a value and
				// whether includeAll is set. Without fromDate no values are bound and toDate is
				// not looked at.
				if (!fromDate.HasValue)
				{
					if (includeAll)
					{
						sql = ResourceStrings.LookupString(39359);
					}
					else
					{
						sql = ResourceStrings.LookupString(41463);
					}
					ReadRows(sql, r => r.Execute(() => entries.Add(MapTimeWorkedEntryInfo(r)), default(CancellationToken)));
				}
				else
				{
					if (includeAll)
					{
						sql = ResourceStrings.LookupString(43473);
					}
					else
					{
						sql = ResourceStrings.LookupString(45679);
					}
					// When fromDate has a value, toDate must have one too. Reading toDate.Value on
					// an empty nullable throws InvalidOperationException.
					QueryRows(sql,
							  s =>
							  {
								  DateTime start = UnixTimeConverter.StartOfDay(fromDate.Value);
								  DateTime end = UnixTimeConverter.StartOfDay(toDate.Value);
								  s.Set(1, UnixTimeConverter.ToSecondsSince1970(start));
								  // The end is one second short of a full day past
								  // StartOfDay(toDate). If StartOfDay returns midnight, a toDate
								  // at 09:00 binds 23:59:59 of that same day, so the range takes
								  // in the whole last day. The start is that day's 00:00:00 for a
								  // fromDate at 14:00.
								  s.Set(2, UnixTimeConverter.ToSecondsSince1970(end.Add(TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1)))));
							  },
							  r => r.Execute(() => entries.Add(MapTimeWorkedEntryInfo(r)), default(CancellationToken)));
				}
				return entries;
			}
		}

		public override string[] GetTagNames()
		{
			lock (syncLock)
			{
				// 100 is only the starting capacity. The list grows if more names come back, so it
				// is not a limit on the result.
				var names = new List<string>(100);
				ReadRows(ResourceStrings.LookupString(47791),
						 r => r.Execute(() => names.Add(r.ReadString(0)), default(CancellationToken)));
				return names.ToArray();
			}
		}

		public override string[] GetTimeZoneNames()
		{
			lock (syncLock)
			{
				var names = new List<string>(100);
				// Same shape as GetTagNames: column 0 of each row becomes one array element.
				ReadRows(ResourceStrings.LookupString(48259),
						 r => r.Execute(() => names.Add(r.ReadString(0)), default(CancellationToken)));
				return names.ToArray();
			}
		}

		public override void AddTagName(string tagName)
		{
			lock (syncLock)
			{
				// The name is bound at slot 1. What happens for a name that already exists is
				// decided by the looked-up command, not here.
				ExecuteCommand(ResourceStrings.LookupString(48655), s => s.Set(1, tagName));
			}
		}

		public override void RemoveTagName(string tagName)
		{
			lock (syncLock)
			{
				ExecuteCommand(ResourceStrings.LookupString(48754), s => s.Set(1, tagName));
			}
		}

		public override void BeginTransaction()
		{
			lock (syncLock)
			{
				// The lock is held only while the command runs, not for the span between
				// BeginTransaction and CommitTransaction, so other calls through this store can
				// run in between.
				ExecuteCommand(ResourceStrings.LookupString(48849), s => { });
			}
		}

		public override void CommitTransaction()
		{
			lock (syncLock)
			{
				ExecuteCommand(ResourceStrings.LookupString(49121), s => { });
			}
		}

		private IEnumerable<ReportFilter> GetFilters(string tableName)
		{
			var filters = new List<ReportFilter>();
			lock (syncLock)
			{
				// tableName is placed into the template text by string.Format, not bound through
				// Set. Each caller in this class passes one of the three looked-up table keys.
				ReadRows(string.Format(ResourceStrings.LookupString(49361), tableName),
						 r => r.Execute(() => filters.Add(MapFilter(r)), default(CancellationToken)));
			}
			return filters;
		}

		/// <summary>
		/// Reads columns 0, 1, 5 and 6 and skips columns 2 to 4.
		/// </summary>
		private static ReportFilter MapFilter(IDataReader row)
		{
			return new ReportFilter()
			{
				FilterId = row.ReadInt(0),
				Name = row.ReadString(1),
				TagNames = row.ReadString(5),
				ExcludeTagNames = row.ReadString(6)
			};
		}

		private ReportFilter GetFilter(string tableName, int filterId)
		{
			lock (syncLock)
			{
				// Binds filterId at slot 0 and maps the row with the same MapFilter used for
				// lists.
				return QueryValue<ReportFilter>(string.Format(ResourceStrings.LookupString(49527), tableName),
												s => s.Set(0, filterId),
												r => r.Attempt(() => MapFilter(r)));
			}
		}

		private int AddFilter(string tableName, string name, string tagNames, string excludeTagNames)
		{
			lock (syncLock)
			{
				ExecuteCommand(string.Format(ResourceStrings.LookupString(49719), tableName),
					s =>
					{
						// Pre-increment makes the first slot 1. name goes to slot 1, the constant
						// zeros to slots 2 to 4, tagNames to slot 5 and excludeTagNames to slot 6.
						int index = 0;
						s.Set(++index, name);
						s.Set(++index, 0);
						s.Set(++index, 0);
						s.Set(++index, 0);
						s.Set(++index, tagNames);
						s.Set(++index, excludeTagNames);
					});
				return SelectValue<int>(ResourceStrings.LookupString(5564), r => r.Recover(() => r.ReadInt(0)));
			}
		}

		public override int ImportJobs(string name, string tagNames, string excludeTagNames, string reserved1, string reserved2)
		{
			// ImportJobs, ImportTimeEntries and ImportSettings each insert into a different table
			// key (49933, 49952 and 49975) and return the new id from AddFilter.
			return AddFilter(ResourceStrings.LookupString(49933), name, tagNames, excludeTagNames);
		}

		public override int ImportTimeEntries(string name, string tagNames, string excludeTagNames, string reserved1, string reserved2)
		{
			return AddFilter(ResourceStrings.LookupString(49952), name, tagNames, excludeTagNames);
		}

		public override int ImportSettings(string name, string tagNames, string excludeTagNames, string reserved1, string reserved2)
		{
			return AddFilter(ResourceStrings.LookupString(49975), name, tagNames, excludeTagNames);
		}

		private void UpdateFilter(string tableName, int filterId, string name, string tagNames, string excludeTagNames)
		{
			lock (syncLock)
			{
				ExecuteCommand(string.Format(ResourceStrings.LookupString(50006), tableName),
					s =>
					{
						// Binds name, tagNames and excludeTagNames to slots 1 to 3 and filterId to
						// slot 4. The three zero values AddFilter writes are not part of this
						// update.
						int index = 0;
						s.Set(++index, name);
						s.Set(++index, tagNames);
						s.Set(++index, excludeTagNames);
						s.Set(++index, filterId);
					});
			}
		}

		public override void ExportJobs(int filterId, string name, string tagNames, string excludeTagNames, string reserved1, string reserved2)
		{
			// ExportJobs, ExportTimeEntries and ExportAdjustments update rows in the tables that
			// ImportJobs, ImportTimeEntries and ImportSettings insert into, in that order.
			UpdateFilter(ResourceStrings.LookupString(49933), filterId, name, tagNames, excludeTagNames);
		}

		public override void ExportTimeEntries(int filterId, string name, string tagNames, string excludeTagNames, string reserved1, string reserved2)
		{
			UpdateFilter(ResourceStrings.LookupString(49952), filterId, name, tagNames, excludeTagNames);
		}

		public override void ExportAdjustments(int filterId, string name, string tagNames, string excludeTagNames, string reserved1, string reserved2)
		{
			UpdateFilter(ResourceStrings.LookupString(49975), filterId, name, tagNames, excludeTagNames);
		}

		private void DeleteFilter(string tableName, int filterId)
		{
			lock (syncLock)
			{
				// Binds filterId at slot 1 in the formatted delete command.
				ExecuteCommand(string.Format(ResourceStrings.LookupString(50150), tableName), s => s.Set(1, filterId));
			}
		}

		public override void ArchiveJob(int filterId)
		{
			// ArchiveJob, RestoreJob and PurgeJob each delete the filter with this id from the
			// table for key 49933, 49952 or 49975, in that order.
			DeleteFilter(ResourceStrings.LookupString(49933), filterId);
		}

		public override void RestoreJob(int filterId)
		{
			DeleteFilter(ResourceStrings.LookupString(49952), filterId);
		}

		public override void PurgeJob(int filterId)
		{
			DeleteFilter(ResourceStrings.LookupString(49975), filterId);
		}

		public override IEnumerable<ReportFilter> GetPaymentSchedules()
		{
			// Lists every filter in the table that ImportJobs adds to and FindJobRate reads by id.
			return GetFilters(ResourceStrings.LookupString(49933));
		}

		public override ReportFilter FindJobRate(int filterId)
		{
			return GetFilter(ResourceStrings.LookupString(49933), filterId);
		}

		public override ReportFilter FindPayPeriod(int filterId)
		{
			return GetFilter(ResourceStrings.LookupString(49952), filterId);
		}

		public override ReportFilter FindOvertimeRule(int filterId)
		{
			return GetFilter(ResourceStrings.LookupString(49975), filterId);
		}

		public override IEnumerable<ReportFilter> GetPayPeriods()
		{
			// Lists every filter in the table shared with ImportTimeEntries and FindPayPeriod.
			return GetFilters(ResourceStrings.LookupString(49952));
		}

		public override IEnumerable<ReportFilter> GetOvertimeRules()
		{
			// Lists every filter in the table shared with ImportSettings and FindOvertimeRule.
			return GetFilters(ResourceStrings.LookupString(49975));
		}
	}
}
