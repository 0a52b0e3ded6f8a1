/*
 * Stores and loads jobs, time worked entries, settings and export choices in a SQLite database
 * that has DatabaseVersion, Settings, Job, TimeWorkedEntry, ExportJobs and ExportConfig tables,
 * using the Exec* helpers of SqliteDatabaseVersionDataConnector. Each call passes SQL with ?
 * placeholders, a bind delegate that fills them by 1-based index, and for reads a cursor delegate
 * that walks the rows and reads columns by 0-based ordinal. Most methods hold the inherited
 * _lockObject for their whole statement sequence, so an insert and the last_insert_rowid query
 * after it are not split by another call that takes the same lock. Two private mappers build
 * JobData and TimeWorkedEntryForPayCalcData from rows, so every query that feeds them must keep
 * the same column order. Fields that no query here reads, such as tags, adjustments and pause
 * start, are filled with fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Mono.Data.Sqlite;
using App.Contracts;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Environment = System.Environment;

namespace prinotix.HoursTracker.Csharp.Portable.Data.Sqlite
{
	/// <summary>
	/// Some cursor delegates return the result directly; others return nothing and fill a list or
	/// local variable captured from the enclosing method, so each call builds fresh state and
	/// nothing read is kept between calls.
	/// </summary>
	public class Version21SqliteDataConnector: SqliteDatabaseVersionDataConnector, ISqliteDataConnector
	{
		public Version21SqliteDataConnector(ISqliteProxy sqliteProxy)
			:base(sqliteProxy)
		{
		}

		/// <summary>
		/// The UPDATE has no WHERE clause, so every row of DatabaseVersion receives the number; if
		/// the table has no row, nothing is written and no row is created.
		/// </summary>
		public void UpdateDatabaseVersion(double databaseVersion)
		{
			ExecNonQuerySql(
				"UPDATE DatabaseVersion SET versionNumber = ?",
				delegate(ISqliteStatementProxy statement) { statement.BindParameter(1, databaseVersion); });
		}

		/// <summary>
		/// Builds a new name-to-value dictionary from every Settings row; an empty table gives an
		/// empty dictionary, not null.
		/// </summary>
		public virtual Dictionary<string, string> GetSettings()
		{
			lock (_lockObject)
			{
				var settings = new Dictionary<string, string>();

				ExecNoArgVoidQuerySql("SELECT name, value FROM Settings",
				                      delegate(ISqliteCursorProxy statement)
				                      	{
				                      		// Dictionary.Add throws ArgumentException if two rows
				                      		// share a name, and ArgumentNullException if
				                      		// GetStringOrNull yields null for a name, so the read
				                      		// stops at the first such row.
				                      		statement.ForEachRead(
				                      			() => settings.Add(statement.GetStringOrNull(0), statement.GetStringOrNull(1)));
				                      	});

				return settings;
			}
		}

		/// <summary>
		/// Returns the value stored for one setting name, or null when no row matches, because the
		/// local starts as null and is only set inside the row loop.
		/// </summary>
		public virtual string GetSettingValueForName(string name)
		{
			lock (_lockObject)
			{
				return ExecSql(
					"SELECT value FROM Settings WHERE name = ?",
					delegate(ISqliteStatementProxy statement) { statement.BindParameter(1, name); },
					delegate(ISqliteCursorProxy statement)
						{
							string value = null;
							// Each row overwrites value, so if several rows share the name the
							// last one read wins; a stored SQL NULL also comes back as null, the
							// same as a missing name.
							statement.ForEachRead(() => value = statement.GetStringOrNull(0));
							return value;
						});
			}
		}

		/// <summary>
		/// INSERT OR REPLACE only replaces an existing row when the new values clash with a primary
		/// key or unique constraint; whether name carries one is decided by the table definition,
		/// otherwise each call adds a new row.
		/// </summary>
		public virtual void WriteSettingWithName(string name, string value)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"INSERT OR REPLACE INTO Settings (name, value) VALUES (?, ?)",
					delegate(ISqliteStatementProxy vdbe)
						{
							vdbe.BindParameter(1, name);
							vdbe.BindParameter(2, value);
						});
			}
		}

		/// <summary>
		/// Loads one job by id; the row is turned into JobData by CreateJobDataFromStatement, and
		/// what comes back when no row matches is decided by SingleReadOrDefault.
		/// </summary>
		public virtual JobData GetJobData(int jobId)
		{
			lock (_lockObject)
			{
				// The column list must stay in the exact order CreateJobDataFromStatement reads by
				// ordinal (id at 0 through locationLeaveActionSuppressed at 33); the same list
				// appears in GetAllJobDatasAlphabetized and GetExportJobs and all three must
				// change together.
				return ExecSql(
					@"SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed FROM Job WHERE id = ?",
					delegate(ISqliteStatementProxy statement) { statement.BindParameter(1, jobId); },
					delegate(ISqliteCursorProxy statement) { return statement.SingleReadOrDefault(() => CreateJobDataFromStatement(statement)); });
			}
		}

		/// <summary>
		/// Returns every job ordered by name; SQLite's default BINARY collation compares bytes, so
		/// "Zeta" sorts before "alpha" and the order is case-sensitive.
		/// </summary>
		public virtual IEnumerable<JobData> GetAllJobDatasAlphabetized()
		{
			// The list is local to this call, so creating it before taking the lock shares nothing
			// with other threads; only the query itself runs under the lock.
			var jobDatas = new List<JobData>();

			lock (_lockObject)
			{
				ExecNoArgVoidQuerySql(@"SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed FROM Job ORDER BY name",
						delegate(ISqliteCursorProxy statement) { statement.ForEachRead(() => jobDatas.Add(CreateJobDataFromStatement(statement))); });
			}

			return jobDatas;
		}

		/// <summary>
		/// Inserts a job row and returns the new row id; only the values named in the INSERT column
		/// list reach the database.
		/// </summary>
		public virtual int InsertJobData(string jobName,
		                                  double hourlyRate,
		                                  int paymentFrequency,
		                                  int payPeriodDay,
		                                  int secondPayPeriodDay,
		                                  double netPercentage,
		                                  double seedPayPeriodEndDate,
		                                  double payDeductionAmount,
		                                  int durationIncrement,
		                                  RoundingStrategy durationRoundingStrategy,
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
		                                  double latitude,
		                                  double longitude,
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
																double currentPauseDateTimeStarted)
		{
			lock (_lockObject)
			{
				// The INSERT lists 31 columns and 31 placeholders; comment and
				// currentDateTimeStarted are not among them, so a new job gets whatever default
				// the table gives those columns.
				ExecNonQuerySql(
					"INSERT INTO Job (name, currentHourlyRate, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
					delegate(ISqliteStatementProxy statement)
						{
							// Bind indexes follow the placeholder order of the SQL above, not the
							// parameter order of the method; inserting a column in the middle
							// means renumbering every later BindParameter call.
							statement.BindParameter(1, jobName);
							statement.BindParameter(2, hourlyRate);
							statement.BindParameter(3, paymentFrequency);
							statement.BindParameter(4, payPeriodDay);
							statement.BindParameter(5, secondPayPeriodDay);
							statement.BindParameter(6, netPercentage);
							statement.BindParameter(7, seedPayPeriodEndDate);
							statement.BindParameter(8, payDeductionAmount);
							statement.BindParameter(9, durationIncrement);
							// RoundingStrategy is stored as its underlying integer, so reordering
							// or renumbering the enum members would change the meaning of rows
							// already saved.
							statement.BindParameter(10, (int) durationRoundingStrategy);
							statement.BindParameter(11, dailyOvertimeRate1);
							statement.BindParameter(12, dailyOvertimeRate2);
							statement.BindParameter(13, weeklyOvertimeRate1);
							statement.BindParameter(14, weeklyOvertimeRate2);
							statement.BindParameter(15, dailyNumberOfHoursForOvertime1);
							statement.BindParameter(16, dailyNumberOfHoursForOvertime2);
							statement.BindParameter(17, weeklyNumberOfHoursForOvertime1);
							statement.BindParameter(18, weeklyNumberOfHoursForOvertime2);
							statement.BindParameter(19, dailyNumberOfMinutesForOvertime1);
							statement.BindParameter(20, dailyNumberOfMinutesForOvertime2);
							statement.BindParameter(21, weeklyNumberOfMinutesForOvertime1);
							statement.BindParameter(22, weeklyNumberOfMinutesForOvertime2);
							statement.BindParameter(23, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
							statement.BindParameter(24, lastActivityDate);
							statement.BindParameter(25, latitude);
							statement.BindParameter(26, longitude);
							statement.BindParameter(27, locationAccuracy);
							statement.BindParameter(28, locationShouldAutoUpdate);
							statement.BindParameter(29, locationRadius);
							statement.BindParameter(30, clockedInDueToLocation);
							statement.BindParameter(31, locationLeaveActionSuppressed);
						});

				// last_insert_rowid reports the rowid of the most recent successful INSERT on the
				// same connection, which is why it runs inside the same lock right after the
				// insert; GetInt32 means ids above Int32.MaxValue would not fit.
				return ExecNoArgQuerySql("SELECT last_insert_rowid()", delegate(ISqliteCursorProxy statement) { return statement.SingleRead(() => statement.GetInt32(0)); });
			}
		}

		/// <summary>
		/// Overwrites every stored job column for the row whose id is jobId; a jobId that matches
		/// no row changes nothing and raises no error here.
		/// </summary>
		public virtual void UpdateJobData(int jobId,
		                                   string jobName,
		                                   string comment,
		                                   double hourlyRate,
		                                   double currentDateTimeStarted,
		                                   int paymentFrequency,
		                                   int payPeriodDay,
		                                   int secondPayPeriodDay,
		                                   double netPercentage,
		                                   double seedPayPeriodEndDate,
		                                   double payDeductionAmount,
		                                   int durationIncrement,
		                                   RoundingStrategy durationRoundingStrategy,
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
		                                   double latitude,
		                                   double longitude,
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
																double currentPauseDateTimeStarted)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"UPDATE Job set name = ?, comment = ?, currentHourlyRate = ?, currentDateTimeStarted = ?, paymentFrequency = ?, payPeriodDay = ?, secondPayPeriodDay = ?, netPercentage = ?, biweeklySeedPayPeriodEndDate = ?, payDeductionAmount = ?, durationIncrement = ?, durationRoundingStrategy = ?, dailyOvertimeRate1 = ?, dailyOvertimeRate2 = ?, weeklyOvertimeRate1 = ?, weeklyOvertimeRate2 = ?, dailyNumberOfHoursForOvertime1 = ?, dailyNumberOfHoursForOvertime2 = ?, weeklyNumberOfHoursForOvertime1 = ?, weeklyNumberOfHoursForOvertime2 = ?, dailyNumberOfMinutesForOvertime1 = ?, dailyNumberOfMinutesForOvertime2 = ?, weeklyNumberOfMinutesForOvertime1 = ?, weeklyNumberOfMinutesForOvertime2 = ?, excludeDailyOvertimeFromWeeklyOvertimeCalculations = ?, lastActivityDate = ?, locationLatitude = ?, locationLongitude = ?, locationAccuracy = ?, locationShouldAutoUpdate = ?, locationRadius = ?, clockedInDueToLocation = ?, locationLeaveActionSuppressed = ? where id = ?",
					delegate(ISqliteStatementProxy statement)
						{
							// There are 34 placeholders: 33 SET values in column order, then jobId
							// at index 34 for the WHERE clause, so adding a column shifts jobId's
							// index too.
							statement.BindParameter(1, jobName);
							statement.BindParameter(2, comment);
							statement.BindParameter(3, hourlyRate);
							statement.BindParameter(4, currentDateTimeStarted);
							statement.BindParameter(5, paymentFrequency);
							statement.BindParameter(6, payPeriodDay);
							statement.BindParameter(7, secondPayPeriodDay);
							statement.BindParameter(8, netPercentage);
							statement.BindParameter(9, seedPayPeriodEndDate);
							statement.BindParameter(10, payDeductionAmount);
							statement.BindParameter(11, durationIncrement);
							statement.BindParameter(12, (int) durationRoundingStrategy);
							statement.BindParameter(13, dailyOvertimeRate1);
							statement.BindParameter(14, dailyOvertimeRate2);
							statement.BindParameter(15, weeklyOvertimeRate1);
							statement.BindParameter(16, weeklyOvertimeRate2);
							statement.BindParameter(17, dailyNumberOfHoursForOvertime1);
							statement.BindParameter(18, dailyNumberOfHoursForOvertime2);
							statement.BindParameter(19, weeklyNumberOfHoursForOvertime1);
							statement.BindParameter(20, weeklyNumberOfHoursForOvertime2);
							statement.BindParameter(21, dailyNumberOfMinutesForOvertime1);
							statement.BindParameter(22, dailyNumberOfMinutesForOvertime2);
							statement.BindParameter(23, weeklyNumberOfMinutesForOvertime1);
							statement.BindParameter(24, weeklyNumberOfMinutesForOvertime2);
							statement.BindParameter(25, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
							statement.BindParameter(26, lastActivityDate);
							statement.BindParameter(27, latitude);
							statement.BindParameter(28, longitude);
							statement.BindParameter(29, locationAccuracy);
							statement.BindParameter(30, locationShouldAutoUpdate);
							statement.BindParameter(31, locationRadius);
							statement.BindParameter(32, clockedInDueToLocation);
							statement.BindParameter(33, locationLeaveActionSuppressed);
							statement.BindParameter(34, jobId);
						});

			}
		}

		/// <summary>
		/// Removes a job together with all its time worked entries, using two separate DELETE
		/// statements under one lock.
		/// </summary>
		public virtual void DeleteJobData(int jobId)
		{
			lock (_lockObject)
			{
				// Entries are deleted before the job row so that, once both run, no
				// TimeWorkedEntry is left whose jobId names a job that no longer exists.
				ExecNonQuerySql(
					"delete from TimeWorkedEntry where jobId = ?",
					delegate(ISqliteStatementProxy statement) { statement.BindParameter(1, jobId); });

				ExecNonQuerySql(
					"delete from Job where Id = ?",
					delegate(ISqliteStatementProxy statement) { statement.BindParameter(1, jobId); });
			}
		}

		/// <summary>
		/// Inserts one time worked entry for jobId and returns its new row id; only the nine
		/// columns named in the SQL are written.
		/// </summary>
		public virtual int InsertTimeWorkedEntryData(int jobId, double dateTimeStarted, double dateTimeEnded, double effectiveHourlyRate, string comment, string currentTimeZoneName, int excludeFromOvertimeCalculations, int clockedInDueToLocation, int clockedOutDueToLocation, string tagNamesEncodedAsString, byte[] adjustments)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"INSERT INTO TimeWorkedEntry (jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, comment, timeZone, excludeFromOvertimeCalculations, clockedInDueToLocation, clockedOutDueToLocation) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
					delegate(ISqliteStatementProxy statement)
						{
							statement.BindParameter(1, jobId);
							statement.BindParameter(2, dateTimeStarted);
							statement.BindParameter(3, dateTimeEnded);
							statement.BindParameter(4, effectiveHourlyRate);
							statement.BindParameter(5, comment);
							statement.BindParameter(6, currentTimeZoneName);
							statement.BindParameter(7, excludeFromOvertimeCalculations);
							statement.BindParameter(8, clockedInDueToLocation);
							statement.BindParameter(9, clockedOutDueToLocation);
						});

				// Reads the new id under the same lock as the insert, so no other insert that
				// takes this lock can run between the two statements and change last_insert_rowid.
				return ExecNoArgQuerySql("SELECT last_insert_rowid()", delegate(ISqliteCursorProxy statement) { return statement.SingleRead(() => statement.GetInt32(0)); });
			}
		}

		/// <summary>
		/// Updates an entry by id; jobId is not part of the SET list, so an entry cannot be moved
		/// to another job through this method.
		/// </summary>
		public virtual void UpdateTimeWorkedEntryData(int timeWorkedEntryId, double dateTimeStarted, double dateTimeEnded, double effectiveHourlyRate, string comment, string currentTimeZoneName, int excludeFromOvertimeCalculations, int clockedInDueToLocation, int clockedOutDueToLocation, string tagNamesEncodedAsString, byte[] adjustments)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"UPDATE TimeWorkedEntry SET dateTimeStarted = ?, dateTimeEnded = ?, effectiveHourlyRate = ?, comment = ?, timeZone = ?, excludeFromOvertimeCalculations = ?, clockedInDueToLocation = ?, clockedOutDueToLocation = ? WHERE id = ?",
					delegate(ISqliteStatementProxy statement)
						{
							statement.BindParameter(1, dateTimeStarted);
							statement.BindParameter(2, dateTimeEnded);
							statement.BindParameter(3, effectiveHourlyRate);
							statement.BindParameter(4, comment);
							statement.BindParameter(5, currentTimeZoneName);
							statement.BindParameter(6, excludeFromOvertimeCalculations);
							statement.BindParameter(7, clockedInDueToLocation);
							statement.BindParameter(8, clockedOutDueToLocation);
							// The entry id is bound last, at index 9, because its placeholder is
							// the one in the WHERE clause after the eight SET values.
							statement.BindParameter(9, timeWorkedEntryId);
						});
			}
		}

		/// <summary>
		/// Deletes a single entry; the owning job's LastActivityDate is not recomputed here, which
		/// UpdateLastActivityDateForJobWithId does when called afterwards.
		/// </summary>
		public virtual void DeleteTimeWorkedEntryData(int timeWorkedEntryId)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"delete from TimeWorkedEntry where id = ?",
					delegate(ISqliteStatementProxy statement) { statement.BindParameter(1, timeWorkedEntryId); });
			}
		}

		/// <summary>
		/// Loads one entry together with its job's name, rounding and overtime settings by joining
		/// TimeWorkedEntry to Job on jobId.
		/// </summary>
		public virtual TimeWorkedEntryWithJobDetailsData GetTimeWorkedEntryWithJobDetailsDataById(int timeWorkedEntryId)
		{
			TimeWorkedEntryWithJobDetailsData data = null;

			lock (_lockObject)
			{
				// comment, clockedInDueToLocation and clockedOutDueToLocation are qualified with
				// TimeWorkedEntry because Job has columns with the same names; timeZone and
				// excludeFromOvertimeCalculations come from the entry side.
				ExecSql(
					@"SELECT timeWorkedEntry.id, jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, TimeWorkedEntry.comment, job.name, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation FROM TimeWorkedEntry JOIN Job ON (TimeWorkedEntry.jobId = Job.id) WHERE TimeWorkedEntry.Id = ?",
					delegate(ISqliteStatementProxy statement) { statement.BindParameter(1, timeWorkedEntryId); },
					delegate(ISqliteCursorProxy statement)
						{
							// data stays null when the id matches no row, which is what the method
							// returns; if more than one row came back, the last one read would
							// replace the earlier ones.
							statement.ForEachRead(
								() =>
								data = new TimeWorkedEntryWithJobDetailsData
								{
									TimeWorkedEntryId = statement.GetInt32(0),
									JobId = statement.GetInt32(1),
									DateTimeStartedSince1970 = statement.GetDouble(2),
									DateTimeEndedSince1970 = statement.GetDouble(3),
									EffectiveHourlyRate = statement.GetDouble(4),
									Comment = statement.GetStringOrNull(5),
									JobName = statement.GetStringOrNull(6),
									DurationRoundingIncrement = statement.GetInt32(7),
									DurationRoundingStrategy = statement.GetInt32(8),
									DailyOvertimeRate1 = statement.GetInt32(9),
									DailyOvertimeRate2 = statement.GetInt32(10),
									WeeklyOvertimeRate1 = statement.GetInt32(11),
									WeeklyOvertimeRate2 = statement.GetInt32(12),
									DailyNumberOfHoursForOvertime1 = statement.GetInt32(13),
									DailyNumberOfHoursForOvertime2 = statement.GetInt32(14),
									WeeklyNumberOfHoursForOvertime1 = statement.GetInt32(15),
									WeeklyNumberOfHoursForOvertime2 = statement.GetInt32(16),
									TimeZone = statement.GetStringOrNull(17),
									DailyNumberOfMinutesForOvertime1 = statement.GetInt32(18),
									DailyNumberOfMinutesForOvertime2 = statement.GetInt32(19),
									WeeklyNumberOfMinutesForOvertime1 = statement.GetInt32(20),
									WeeklyNumberOfMinutesForOvertime2 = statement.GetInt32(21),
									JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations = statement.GetInt32(22),
									ExcludeFromOvertimeCalculations = statement.GetInt32(23),
									ClockedInDueToLocation = statement.GetInt32(24),
									ClockedOutDueToLocation = statement.GetInt32(25)
								});
						});
			}

			return data;
		}

		/// <summary>
		/// Sets a job's LastActivityDate to the latest end time among its entries, so it should run
		/// after entries of that job are added, changed or deleted.
		/// </summary>
		public virtual void UpdateLastActivityDateForJobWithId(int jobId)
		{
			lock (_lockObject)
			{
				// The correlated subquery takes MAX over this job's entries only: with entries
				// ending at 1000 and 2500 the job gets 2500, and with no entries MAX yields NULL,
				// so the column becomes NULL.
				ExecNonQuerySql(
					"UPDATE Job SET LastActivityDate = (SELECT MAX(DateTimeEnded) FROM TimeWorkedEntry WHERE TimeWorkedEntry.jobId = Job.id) WHERE Job.id = ?",
					delegate(ISqliteStatementProxy vdbe) { vdbe.BindParameter(1, jobId); });
			}
		}

		/// <summary>
		/// Collects entries joined with their job's pay settings for export, optionally limited to
		/// the jobs listed in ExportJobs and to a date range on the entry start time.
		/// </summary>
		public virtual IEnumerable<TimeWorkedEntryForPayCalcData> GetTimeWorkedEntriesForExport(bool exportByJob, DateTime? fromDate, DateTime? toDate)
		{
			lock (_lockObject)
			{
				var timeWorkedEntriesForPayCalcDatas = new List<TimeWorkedEntryForPayCalcData>();

				string query;

				// When fromDate is null the whole history is read and toDate is not looked at,
				// even if it has a value.
				if (fromDate == null)
				{
					// Just get all of the time worked entries.
					if (exportByJob)
					{
						// The extra JOIN on ExportJobs keeps only entries whose job id is listed
						// there; a job id listed twice would return each of its entries twice.
						query =
							@"SELECT timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation FROM Job JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) JOIN ExportJobs ON (job.id = exportJobs.jobId) ORDER BY job.Name ASC, dateTimeEnded DESC";
					}
					else
					{
						query =
							@"SELECT timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation FROM Job JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) ORDER BY job.Name ASC, dateTimeEnded DESC";
					}

					// Every export query selects the same 32 columns in the same order because
					// GetTimeWorkedEntryForPayCalcDataFromCurrentRow reads them by ordinal 0 to
					// 31.
					ExecNoArgVoidQuerySql(query,
						delegate(ISqliteCursorProxy statement) { statement.ForEachRead(() => timeWorkedEntriesForPayCalcDatas.Add(GetTimeWorkedEntryForPayCalcDataFromCurrentRow(statement))); });
				}
				else
				{
					// Get a subset of the time worked entries.
					if (exportByJob)
					{
						// Same as the unfiltered query with a WHERE on dateTimeStarted, so an
						// entry is included by when it started, even if it ends after the range.
						query =
							@"SELECT timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation FROM Job JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) JOIN ExportJobs ON (job.id = exportJobs.jobId) WHERE dateTimeStarted >= ? and dateTimeStarted < ? ORDER BY job.Name ASC, dateTimeEnded DESC";
					}
					else
					{
						query =
							@"SELECT timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation FROM Job JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) WHERE dateTimeStarted >= ? and dateTimeStarted < ? ORDER BY job.Name ASC, dateTimeEnded DESC";
					}

					ExecSql(query,
					  delegate(ISqliteStatementProxy statement)
					  {
						  // toDate must have a value whenever fromDate does, because .Value on an
						  // empty Nullable throws InvalidOperationException.
						  DateTime localizedFromDate = fromDate.Value.JustLocalDate(),
									 localizedToDate = toDate.Value.JustLocalDate();

						  statement.BindParameter(1, localizedFromDate.ToUnixTimestamp());
						  // The upper bound is the to-day plus one day minus one second: if
						  // JustLocalDate yields the day start at 00:00:00, the bound is 23:59:59
						  // of that same day, so the whole to-day is covered.
						  statement.BindParameter(2, localizedToDate.Add(TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1))).ToUnixTimestamp());
					  },
					  delegate(ISqliteCursorProxy statement)
					  {
						  statement.ForEachRead(
							  () => timeWorkedEntriesForPayCalcDatas.Add(GetTimeWorkedEntryForPayCalcDataFromCurrentRow(statement)));
					  });
				}

				return timeWorkedEntriesForPayCalcDatas;
			}
		}

		/// <summary>
		/// Reads the export settings from ExportConfig; the query has no WHERE, so with several
		/// rows the row picked depends on SingleReadOrDefault and table order.
		/// </summary>
		public virtual ExportConfigData GetExportConfigData()
		{
			lock (_lockObject)
			{
				return ExecNoArgQuerySql(
					"SELECT emailAddress, subject, messageBodyIndex, attachmentIndex, exportFromDate, exportToDate, exportByJob, includeComments, rollUpEntriesByDay, groupBy, computedDateRange FROM ExportConfig",
					delegate(ISqliteCursorProxy statement)
					{
						// IncludeEarnings and IncludeTags have no column in this SELECT, so every
						// result has earnings on (1) and tags off (0) whatever the caller saved.
						return statement.SingleReadOrDefault(() => new ExportConfigData
						{
							EmailAddress = statement.GetStringOrNull(0),
							Subject = statement.GetStringOrNull(1),
							MessageBodyIndex = statement.GetInt32(2),
							AttachmentIndex = statement.GetInt32(3),
							ExportFromDate = statement.GetDouble(4),
							ExportToDate = statement.GetDouble(5),
							ExportByJob = statement.GetInt32(6),
							IncludeComments = statement.GetInt32(7),
							RollUpEntriesByDay = statement.GetInt32(8),
							GroupBy = statement.GetInt32(9),
							ComputedDateRange = statement.GetInt32(10),
							IncludeEarnings = 1,
							IncludeTags = 0
						});
					});
			}
		}

		/// <summary>
		/// Clears the list of jobs chosen for export; to replace the selection, call this and then
		/// InsertExportJobId once per job. The bind delegate is empty because the SQL has no
		/// placeholders.
		/// </summary>
		public virtual void DeleteExportJobsData()
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"delete from ExportJobs",
					delegate(ISqliteStatementProxy vdbe) { });
			}
		}

		/// <summary>
		/// Adds one job id to the export selection used by GetExportJobs and by
		/// GetTimeWorkedEntriesForExport when exportByJob is true.
		/// </summary>
		public virtual void InsertExportJobId(int jobId)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"INSERT INTO ExportJobs (jobId) VALUES (?)",
					delegate(ISqliteStatementProxy vdbe) { vdbe.BindParameter(1, jobId); });
			}
		}

		/// <summary>
		/// Returns the jobs listed in ExportJobs, ordered by name, through the same JobData mapper
		/// and column order as GetJobData.
		/// </summary>
		public virtual IEnumerable<JobData> GetExportJobs()
		{
			lock (_lockObject)
			{
				var jobDatas = new List<JobData>();

				ExecNoArgVoidQuerySql(@"SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed FROM Job JOIN ExportJobs ON (Job.id = ExportJobs.jobid) ORDER BY name",
					delegate(ISqliteCursorProxy vdbe) { vdbe.ForEachRead(() => jobDatas.Add(CreateJobDataFromStatement(vdbe))); });

				return jobDatas;
			}
		}

		/// <summary>
		/// Updates every row of ExportConfig, since the SQL has no WHERE; the eleven placeholders
		/// are bound in SET order and only those eleven columns are written.
		/// </summary>
		public virtual void UpdateExportConfigData(string emailAddress, string subject, int messageBodyIndex, int attachmentIndex, double fromDate, double toDate, int exportByJob, int includeComments, int rollUpEntriesByDay, int groupBy, int computedDateRange, int includeEarnings, int includeTags)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"UPDATE ExportConfig SET emailAddress = ?, subject = ?, messageBodyIndex = ?, attachmentIndex = ?, exportFromDate = ?, exportToDate = ?, exportByJob = ?, includeComments = ?, rollUpEntriesByDay = ?, groupBy = ?, computedDateRange = ?",
					delegate(ISqliteStatementProxy statement)
						{
							statement.BindParameter(1, emailAddress);
							statement.BindParameter(2, subject);
							statement.BindParameter(3, messageBodyIndex);
							statement.BindParameter(4, attachmentIndex);
							statement.BindParameter(5, fromDate);
							statement.BindParameter(6, toDate);
							statement.BindParameter(7, exportByJob);
							statement.BindParameter(8, includeComments);
							statement.BindParameter(9, rollUpEntriesByDay);
							statement.BindParameter(10, groupBy);
							statement.BindParameter(11, computedDateRange);
						});
			}
		}

		/// <summary>
		/// Sets the same effective hourly rate on every entry of one job, for example after the
		/// job's rate changes.
		/// </summary>
		public virtual void UpdateTimeWorkedEntryEffectiveHourlyRateByJobId(float effectiveHourlyRate, int jobId)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"UPDATE TimeWorkedEntry SET effectiveHourlyRate = ? WHERE jobId = ?",
					delegate(ISqliteStatementProxy statement)
					{
						// The float is widened to double for binding; widening is exact, but the
						// float already rounded the rate, so 12.3f is stored as
						// 12.300000190734863.
						statement.BindParameter(1, (double) effectiveHourlyRate);
						statement.BindParameter(2, jobId);
					});
			}
		}

		/// <summary>
		/// Loads every entry with its job's pay settings, newest end time first, for pay
		/// calculation.
		/// </summary>
		public virtual IEnumerable<TimeWorkedEntryForPayCalcData> GetTimeWorkedEntriesForPayCalcDatas(CancellationToken cancellationToken)
		{
			lock (_lockObject)
			{
				var timeWorkedEntriesForPayCalcDatas = new List<TimeWorkedEntryForPayCalcData>();

				// jobId is left unqualified here since only TimeWorkedEntry has that column in
				// this join; the export queries qualify it because ExportJobs also has a jobId.
				ExecNoArgVoidQuerySql(@"SELECT timeWorkedEntry.id, jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation FROM TimeWorkedEntry JOIN Job ON (TimeWorkedEntry.jobId = Job.id) ORDER BY dateTimeEnded DESC",
					delegate(ISqliteCursorProxy statement)
						{
							statement.ForEachRead(
								() => timeWorkedEntriesForPayCalcDatas.Add(GetTimeWorkedEntryForPayCalcDataFromCurrentRow(statement)), cancellationToken);
						});

				// When cancellation was requested, an empty sequence is returned instead of the
				// rows gathered so far, so callers never receive a partial list.
				return cancellationToken.IsCancellationRequested ? Enumerable.Empty<TimeWorkedEntryForPayCalcData>() : timeWorkedEntriesForPayCalcDatas;
			}
		}

		public virtual IEnumerable<TimeWorkedEntryData> GetNewerTimeWorkedEntryDatasByJobId(int jobId, double newerThanDate, CancellationToken cancellationToken)
		{
			return Enumerable.Empty<TimeWorkedEntryData>();
		}

		/// <summary>
		/// Loads one job's entries newest end time first; TagNames is always null because no tag
		/// column is read.
		/// </summary>
		public virtual IEnumerable<TimeWorkedEntryData> GetTimeWorkedEntryDataByJobId(int jobId, CancellationToken cancellationToken)
		{
			lock (_lockObject)
			{
				var timeWorkedEntryDatas = new List<TimeWorkedEntryData>();

				// Id DESC breaks ties between entries with equal dateTimeEnded, so the order is
				// stable between calls.
				ExecSql("SELECT id, jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, comment, timeZone, excludeFromOvertimeCalculations, clockedInDueToLocation, clockedOutDueToLocation FROM TimeWorkedEntry WHERE jobId = ? ORDER BY dateTimeEnded DESC, Id DESC",
					delegate(ISqliteStatementProxy statement) { statement.BindParameter(1, jobId); },
					delegate(ISqliteCursorProxy statement)
						{
							statement.ForEachRead(
								() => timeWorkedEntryDatas.Add(new TimeWorkedEntryData
								{
									TimeWorkedEntryId = statement.GetInt32(0),
									DateTimeStartedSince1970 = statement.GetDouble(2),
									DateTimeEndedSince1970 = statement.GetDouble(3),
									EffectiveHourlyRate = statement.GetDouble(4),
									Comment = statement.GetStringOrNull(5),
									TimeZone = statement.GetStringOrNull(6),
									ExcludeFromOvertimeCalculations = statement.GetInt32(7),
									ClockedInDueToLocation = statement.GetInt32(8),
									ClockedOutDueToLocation = statement.GetInt32(9),
									TagNames = null
								}), cancellationToken);
						});

				// As in GetTimeWorkedEntriesForPayCalcDatas, a cancelled read returns an empty
				// sequence rather than a partial list.
				return cancellationToken.IsCancellationRequested ? Enumerable.Empty<TimeWorkedEntryData>() : timeWorkedEntryDatas;
			}
		}

		/// <summary>
		/// Returns start and end times of a job's entries that end after oldestDateTimeToInclude,
		/// as whole ranges that the caller sums.
		/// </summary>
		public virtual IEnumerable<TimeWorkedRangeData> GetTimeWorkedTodaySumDatas(int jobId, double oldestDateTimeToInclude)
		{
			lock (_lockObject)
			{
				var timeWorkedRangeDatas = new List<TimeWorkedRangeData>();
				// The test is on the end time and strictly greater: with a cutoff of 1000, an
				// entry from 900 to 1100 is returned in full, including the part before 1000,
				// while one ending exactly at 1000 is left out.
				ExecSql("SELECT dateTimeStarted, dateTimeEnded FROM TimeWorkedEntry WHERE jobId = ? and dateTimeEnded > ?",
					delegate(ISqliteStatementProxy command)
						{
							command.BindParameter(1, jobId);
							command.BindParameter(2, oldestDateTimeToInclude);
						},
					delegate(ISqliteCursorProxy reader)
						{
							reader.ForEachRead(() => timeWorkedRangeDatas.Add(new TimeWorkedRangeData { DateTimeStarted = reader.GetDouble(0), DateTimeEnded = reader.GetDouble(1) }));
						});

				return timeWorkedRangeDatas;
			}
		}
		
		public virtual string[] GetEntryTagNames()
		{
			return new string[]{};
		}
		
		public virtual string[] GetJobTagNames()
		{
			return new string[] {};
		}
		
		public virtual void AddEntryTagWithName(string name)
		{
		}
		
		public virtual void AddJobTagWithName(string name)
		{
		}
		
		public virtual void RemoveUnusedEntryTags()
		{
		}
		
		public virtual void RemoveUnusedJobTags()
		{
		}

		/// <summary>
		/// Deletes a job's entries that started strictly before olderThanDate; LastActivityDate is
		/// not refreshed here.
		/// </summary>
		public virtual void DeleteTimeWorkedEntriesByJobAndDate(int jobId, DateTime olderThanDate)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"delete from TimeWorkedEntry where jobId = ? and dateTimeStarted < ?",
					delegate(ISqliteStatementProxy command)
					{
						command.BindParameter(1, jobId);
						// The DateTime is turned into the same seconds-since-1970 form that
						// dateTimeStarted holds, through ToUnixTimestamp, before comparing.
						command.BindParameter(2, olderThanDate.ToUnixTimestamp());
					});
			}
		}

		/// <summary>
		/// Same as DeleteTimeWorkedEntriesByJobAndDate but across all jobs; an entry starting
		/// exactly at olderThanDate is kept.
		/// </summary>
		public virtual void DeleteTimeWorkedEntriesForAllJobsByDate(DateTime olderThanDate)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"delete from TimeWorkedEntry where dateTimeStarted < ?",
					delegate(ISqliteStatementProxy command)
					{
						command.BindParameter(1, olderThanDate.ToUnixTimestamp());
					});
			}
		}

		/// <summary>
		/// Recomputes LastActivityDate for every job in one statement, each job getting the latest
		/// end time of its own entries, or NULL if it has none left.
		/// </summary>
		public virtual void UpdateLastActivityDateForAllJobs()
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(
					"UPDATE Job SET LastActivityDate = (SELECT MAX(DateTimeEnded) FROM TimeWorkedEntry WHERE TimeWorkedEntry.jobId = Job.id)",
					delegate(ISqliteStatementProxy command)
					{
						// Nothing to do
					});
			}
		}

		/// <summary>
		/// Maps the current cursor row of the 34-column job SELECT to JobData; column ordinals here
		/// must match the SELECT lists in GetJobData, GetAllJobDatasAlphabetized and GetExportJobs.
		/// </summary>
		private JobData CreateJobDataFromStatement(ISqliteCursorProxy cursor)
		{
			// The start time is read once into a local because it feeds both
			// CurrentDateTimeStartedSince1970 and ClockState.
			double currentDateTimeStartedSince1970 = cursor.GetDouble(4);

			// ClockState is derived rather than stored: a start time of 0 gives ClockedOut and any
			// positive value gives ClockedIn. Tags, adjustments, expected minutes and pause start
			// are not read from the row and get null or 0.
			return new JobData
			{
				JobId = cursor.GetInt32(0),
				JobName = cursor.GetStringOrNull(1),
				Comment = cursor.GetStringOrNull(2),
				HourlyRate = cursor.GetFloat(3),
				CurrentDateTimeStartedSince1970 = currentDateTimeStartedSince1970,
				PaymentFrequency = cursor.GetInt32(5),
				PayPeriodDay = cursor.GetInt32(6),
				SecondPayPeriodDay = cursor.GetInt32(7),
				NetPercentage = cursor.GetDouble(8),
				BiweeklySeedPayPeriodEndDate = cursor.GetDouble(9),
				PayDeductionAmount = cursor.GetDouble(10),
				DurationIncrement = cursor.GetInt32(11),
				DurationRoundingStrategy = cursor.GetInt32(12),
				DailyOvertimeRate1 = cursor.GetInt32(13),
				DailyOvertimeRate2 = cursor.GetInt32(14),
				WeeklyOvertimeRate1 = cursor.GetInt32(15),
				WeeklyOvertimeRate2 = cursor.GetInt32(16),
				DailyNumberOfHoursForOvertime1 = cursor.GetInt32(17),
				DailyNumberOfHoursForOvertime2 = cursor.GetInt32(18),
				WeeklyNumberOfHoursForOvertime1 = cursor.GetInt32(19),
				WeeklyNumberOfHoursForOvertime2 = cursor.GetInt32(20),
				DailyNumberOfMinutesForOvertime1 = cursor.GetInt32(21),
				DailyNumberOfMinutesForOvertime2 = cursor.GetInt32(22),
				WeeklyNumberOfMinutesForOvertime1 = cursor.GetInt32(23),
				WeeklyNumberOfMinutesForOvertime2 = cursor.GetInt32(24),
				ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = cursor.GetInt32(25),
				LastActivityDate = cursor.GetDouble(26),
				LocationLatitude = cursor.GetDouble(27),
				LocationLongitude = cursor.GetDouble(28),
				LocationAccuracy = cursor.GetDouble(29),
				LocationShouldAutoUpdate = cursor.GetInt32(30),
				LocationRadius = cursor.GetDouble(31),
				ClockedInDueToLocation = cursor.GetInt32(32),
				LocationLeaveActionSuppressed = cursor.GetInt32(33),
				TagNames = null,
				ExpectedMinutesWorkedPerDay = 0,
				CurrentTagNames = null,
				CurrentAdjustments = null,
				ClockState = currentDateTimeStartedSince1970 > 0 ? JobClockState.ClockedIn : JobClockState.ClockedOut,
				CurrentPauseDateTimeStartedSince1970 = 0
			};
		}

		/// <summary>
		/// Maps the current row of the 32-column entry-plus-job queries to
		/// TimeWorkedEntryForPayCalcData; it is static since it reads only the cursor, and any
		/// change to its ordinals must be made in all five queries that use it.
		/// </summary>
		private static TimeWorkedEntryForPayCalcData GetTimeWorkedEntryForPayCalcDataFromCurrentRow(ISqliteCursorProxy statement)
		{
			// EffectiveHourlyRate is read with GetFloat, so a rate stored as a double is rounded
			// to single precision here, while the job's net percentage and deduction amount stay
			// double.
			return new TimeWorkedEntryForPayCalcData
					      {
						      TimeWorkedEntryId = statement.GetInt32(0),
						      JobId = statement.GetInt32(1),
						      DateTimeStartedSince1970 = statement.GetDouble(2),
						      DateTimeEndedSince1970 = statement.GetDouble(3),
						      EffectiveHourlyRate = statement.GetFloat(4),
						      Comment = statement.GetStringOrNull(5),
						      JobName = statement.GetStringOrNull(6),
						      PaymentFrequency = statement.GetInt32(7),
						      PayPeriodDay = statement.GetInt32(8),
						      SecondPayPeriodDay = statement.GetInt32(9),
						      NetPercentage = statement.GetDouble(10),
						      BiweeklySeedPayPeriodEndDate = statement.GetDouble(11),
						      PayDeductionAmount = statement.GetDouble(12),
						      DurationIncrement = statement.GetInt32(13),
						      DurationRoundingStrategy = statement.GetInt32(14),
						      DailyOvertimeRate1 = statement.GetInt32(15),
						      DailyOvertimeRate2 = statement.GetInt32(16),
						      WeeklyOvertimeRate1 = statement.GetInt32(17),
						      WeeklyOvertimeRate2 = statement.GetInt32(18),
						      DailyNumberOfHoursForOvertime1 = statement.GetInt32(19),
						      DailyNumberOfHoursForOvertime2 = statement.GetInt32(20),
						      WeeklyNumberOfHoursForOvertime1 = statement.GetInt32(21),
						      WeeklyNumberOfHoursForOvertime2 = statement.GetInt32(22),
						      TimeZone = statement.GetStringOrNull(23),
						      DailyNumberOfMinutesForOvertime1 = statement.GetInt32(24),
						      DailyNumberOfMinutesForOvertime2 = statement.GetInt32(25),
						      WeeklyNumberOfMinutesForOvertime1 = statement.GetInt32(26),
						      WeeklyNumberOfMinutesForOvertime2 = statement.GetInt32(27),
						      ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = statement.GetInt32(28),
									ExcludeFromOvertimeCalculations = statement.GetInt32(29),
						      ClockedInDueToLocation = statement.GetInt32(30),
						      ClockedOutDueToLocation = statement.GetInt32(31)
					      };
		}

		public virtual IEnumerable<FilterData> GetAllJobFilterDatas()
		{
			return new FilterData[] {};
		}

		public virtual IEnumerable<FilterData> GetAllEntryFilterDatas()
		{
			return new FilterData[] { };
		}
		
		public virtual IEnumerable<FilterData> GetAllPayPeriodFilterDatas()
		{
			return new FilterData[] { };
		}
		
		public virtual FilterData GetJobFilterData(int filterId)
		{
			return null;
		}
		
		public virtual FilterData GetEntryFilterData(int filterId)
		{
			return null;
		}
		
		public virtual FilterData GetPayPeriodFilterData(int filterId)
		{
			return null;
		}
		
		public virtual int InsertJobFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			throw new NotImplementedException();
		}

		public virtual int InsertEntryFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			throw new NotImplementedException();
		}

		public virtual int InsertPayPeriodFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			throw new NotImplementedException();
		}

		public virtual void UpdateJobFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			throw new NotImplementedException();
		}
		
		public virtual void UpdateEntryFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			throw new NotImplementedException();
		}
		
		public virtual void UpdatePayPeriodFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			throw new NotImplementedException();
		}
		
		public virtual void DeleteJobFilterData(int filterId)
		{
			// no op
		}
		
		public virtual void DeleteEntryFilterData(int filterId)
		{
			// no op
		}

		public virtual void DeletePayPeriodFilterData(int filterId)
		{
			// no op
		}
	}
}
