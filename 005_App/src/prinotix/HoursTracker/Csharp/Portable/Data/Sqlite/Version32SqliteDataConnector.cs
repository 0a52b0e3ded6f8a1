/*
 * Reads and writes rows of the Job table, mapping each row to and from a JobData. Every public
 * method takes the inherited _lockObject before running SQL, so a statement, its bindings and any
 * follow-up query cannot interleave with another call that locks the same object. The three SELECT
 * queries share one column list in one order, and CreateJobDataFromStatement reads those columns
 * by position, so the queries and the mapper must change together. Adjustments, clock state and
 * pause start are not stored by these methods, and reads derive or reset them.
 */
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Data.Sqlite {
	/// <summary>
	/// Overrides only the job methods and takes everything else from Version29SqliteDataConnector.
	/// Every query here names the ExpectedMinutesWorkedPerDay and CurrentTagNames columns, so the
	/// Job table must already have them.
	/// </summary>
	public class Version32SqliteDataConnector : Version29SqliteDataConnector {

		/// <summary>
		/// Passes the proxy on to the base constructor; this class adds no fields of its own.
		/// </summary>
		public Version32SqliteDataConnector(ISqliteProxy sqliteProxy) : base(sqliteProxy) {
		}

		#region Job Data

		/// <summary>
		/// Binds jobId to the only placeholder (index 1) and turns the matching row into a JobData
		/// through CreateJobDataFromStatement. What comes back when no row matches is decided by
		/// SingleReadOrDefault.
		/// </summary>
		public override JobData GetJobData(int jobId) {
			lock (_lockObject) {
				// The 37 columns are listed in the order CreateJobDataFromStatement reads them,
				// for example id at 0, currentDateTimeStarted at 4, lastActivityDate at 26 and
				// CurrentTagNames at 36.
				return ExecSql("SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, TagNames, ExpectedMinutesWorkedPerDay, CurrentTagNames FROM Job WHERE id = ?"
					, statement =>  { statement.BindParameter(1, jobId); },
					statement => statement.SingleReadOrDefault(() => CreateJobDataFromStatement(statement))
				);
			}
		}

		/// <summary>
		/// Collects every Job row, ordered by name. The list is created before the lock and
		/// returned after the lock is released, but it is filled only inside the lock and is local
		/// to this call, so no other caller sees it half-built.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<JobData> GetAllJobDatasAlphabetized() {
			var jobDatas = new System.Collections.Generic.List<JobData> ();
			lock (_lockObject) {
				// If the callback never adds anything, the caller gets the empty list created
				// above, not null.
				ExecNoArgVoidQuerySql ("SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, TagNames, ExpectedMinutesWorkedPerDay, CurrentTagNames FROM Job ORDER BY name", 
					(statement) => {
						statement.ForEachRead (() => { jobDatas.Add (CreateJobDataFromStatement (statement)); });
					});
			}
			return jobDatas;
		}

		/// <summary>
		/// Writes every stored job field for the row whose id is jobId. jobId is bound last, at
		/// index 37, because the WHERE placeholder follows the 36 SET placeholders. If no row has
		/// that id, the UPDATE changes zero rows, and SQL itself raises no error.
		/// </summary>
		public override void UpdateJobData (int jobId, string jobName, string comment, double hourlyRate, double currentDateTimeStarted, int paymentFrequency, int payPeriodDay, int secondPayPeriodDay, double netPercentage, double seedPayPeriodEndDate, double payDeductionAmount, int durationIncrement, RoundingStrategy durationRoundingStrategy, int dailyOvertimeRate1, int dailyOvertimeRate2, int weeklyOvertimeRate1, int weeklyOvertimeRate2, int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2, int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2, int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2, int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2, int excludeDailyOvertimeFromWeeklyOvertimeCalculations, double lastActivityDate, double latitude, double longitude, double locationAccuracy, int locationShouldAutoUpdate, double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed, string tagNames, int expectedMinutesWorkedPerDay, string currentTagNames, byte[] currentAdjustments, JobClockState clockState, double currentPauseDateTimeStarted) {
			lock (_lockObject) {
				// Parameter indexes here are 1-based, as in GetJobData and InsertJobData.
				// currentAdjustments, clockState and currentPauseDateTimeStarted are accepted but
				// not bound, so they are not saved.
				ExecNonQuerySql ("UPDATE Job set name = ?, comment = ?, currentHourlyRate = ?, currentDateTimeStarted = ?, paymentFrequency = ?, payPeriodDay = ?, secondPayPeriodDay = ?, netPercentage = ?, biweeklySeedPayPeriodEndDate = ?, payDeductionAmount = ?, durationIncrement = ?, durationRoundingStrategy = ?, dailyOvertimeRate1 = ?, dailyOvertimeRate2 = ?, weeklyOvertimeRate1 = ?, weeklyOvertimeRate2 = ?, dailyNumberOfHoursForOvertime1 = ?, dailyNumberOfHoursForOvertime2 = ?, weeklyNumberOfHoursForOvertime1 = ?, weeklyNumberOfHoursForOvertime2 = ?, dailyNumberOfMinutesForOvertime1 = ?, dailyNumberOfMinutesForOvertime2 = ?, weeklyNumberOfMinutesForOvertime1 = ?, weeklyNumberOfMinutesForOvertime2 = ?, excludeDailyOvertimeFromWeeklyOvertimeCalculations = ?, lastActivityDate = ?, locationLatitude = ?, locationLongitude = ?, locationAccuracy = ?, locationShouldAutoUpdate = ?, locationRadius = ?, clockedInDueToLocation = ?, locationLeaveActionSuppressed = ?, tagNames = ?, expectedMinutesWorkedPerDay = ?, CurrentTagNames = ? where id = ?", 
					(statement) => {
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
						// The enum is stored as its integer value, and CreateJobDataFromStatement
						// reads it back with GetInt32. Reordering or renumbering RoundingStrategy
						// members would therefore change what rows already stored mean.
						statement.BindParameter(12, (int)durationRoundingStrategy);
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
						statement.BindParameter(34, tagNames);
						statement.BindParameter(35, expectedMinutesWorkedPerDay);
						statement.BindParameter(36, currentTagNames);
						// The id goes last so that it lines up with the trailing "where id = ?"
						// rather than with a SET column.
						statement.BindParameter(37, jobId);
					}
				);
			}
		}

		/// <summary>
		/// Inserts a new Job row and returns its id. The column list leaves out id, comment and
		/// currentDateTimeStarted, so those columns get whatever SQLite gives columns not named in
		/// an INSERT. currentAdjustments, clockState and currentPauseDateTimeStarted are not
		/// written here either.
		/// </summary>
		public override int InsertJobData(string jobName, double hourlyRate, int paymentFrequency, int payPeriodDay, int secondPayPeriodDay, double netPercentage, double seedPayPeriodEndDate, double payDeductionAmount, int durationIncrement, RoundingStrategy durationRoundingStrategy, int dailyOvertimeRate1, int dailyOvertimeRate2, int weeklyOvertimeRate1, int weeklyOvertimeRate2, int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2, int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2, int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2, int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2, int excludeDailyOvertimeFromWeeklyOvertimeCalculations, double lastActivityDate, double latitude, double longitude, double locationAccuracy, int locationShouldAutoUpdate, double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed, string tagNames, int expectedMinutesWorkedPerDay, string currentTagNames, byte[] currentAdjustments, JobClockState clockState, double currentPauseDateTimeStarted) {
			lock (_lockObject) {
				// The 34 placeholders must stay in step with the 34 bindings below. Adding a
				// column means adding a ? and a BindParameter at the matching position, or every
				// later value lands in the wrong column.
				ExecNonQuerySql ("INSERT INTO Job (name, currentHourlyRate, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, tagNames, expectedMinutesWorkedPerDay, CurrentTagNames) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", 
					(statement) => {
						statement.BindParameter(1, jobName);
						statement.BindParameter(2, hourlyRate);
						statement.BindParameter(3, paymentFrequency);
						statement.BindParameter(4, payPeriodDay);
						statement.BindParameter(5, secondPayPeriodDay);
						statement.BindParameter(6, netPercentage);
						statement.BindParameter(7, seedPayPeriodEndDate);
						statement.BindParameter(8, payDeductionAmount);
						statement.BindParameter(9, durationIncrement);
						// Stored as the enum's integer value, the same as in UpdateJobData.
						statement.BindParameter(10, (int)durationRoundingStrategy);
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
						statement.BindParameter(32, tagNames);
						statement.BindParameter(33, expectedMinutesWorkedPerDay);
						statement.BindParameter(34, currentTagNames);
					}
				);
				// last_insert_rowid() reports the rowid of the most recent successful INSERT on
				// the same database connection. It runs inside the same lock as the INSERT, so
				// another locked call cannot slip in an insert of its own and change the id
				// returned.
				return ExecNoArgQuerySql("SELECT last_insert_rowid()", 
					(statement) => { 
						return statement.SingleRead<int>(() => {
							// The rowid is read with GetInt32, so it is handed back to callers as
							// an int.
							return statement.GetInt32(0);
						});
					}
				);
			}
		}

		/// <summary>
		/// Returns only the jobs that have a row in ExportJobs, ordered by name. The inner JOIN
		/// drops jobs with no ExportJobs row. A job whose id appears in several ExportJobs rows
		/// comes back once per match, for example twice for two matching rows.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<JobData> GetExportJobs() {
			lock (_lockObject) {
				var jobDatas = new System.Collections.Generic.List<JobData> ();
				// tagNames here is the same column as TagNames in the other queries, because
				// SQLite column names are not case sensitive. The column order matches the other
				// two SELECTs, so the shared mapper still lines up.
				ExecNoArgVoidQuerySql ("SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, tagNames, ExpectedMinutesWorkedPerDay, CurrentTagNames FROM Job JOIN ExportJobs ON (Job.id = ExportJobs.jobid) ORDER BY name", 
					(vdbe) => {
						// Each callback appends a JobData built from the row the cursor is on. If
						// no job is marked for export, the list stays empty.
						vdbe.ForEachRead (() => { jobDatas.Add (CreateJobDataFromStatement (vdbe)); });
					});
				return jobDatas;
			}
		}

		/// <summary>
		/// Maps the cursor's current row to a JobData by column position. It only gives correct
		/// results for a SELECT that lists the same 37 columns in the same order as the three
		/// queries above. Text columns are read with GetStringOrNull, and the rest are read as
		/// numbers.
		/// </summary>
		JobData CreateJobDataFromStatement(ISqliteCursorProxy cursor) {
			// Column 4 is currentDateTimeStarted. It is read once because it feeds both
			// CurrentDateTimeStartedSince1970 and ClockState.
			var lastActivity = cursor.GetDouble(4);
			// ClockState is derived, not stored. A stored start of 0 gives ClockedOut, and any
			// positive value gives ClockedIn. CurrentAdjustments and
			// CurrentPauseDateTimeStartedSince1970 are not read from the row and are always null
			// and 0 here.
			return new JobData () {
				JobId = cursor.GetInt32(0),
				JobName = cursor.GetStringOrNull(1),
				Comment = cursor.GetStringOrNull(2),
				HourlyRate = cursor.GetFloat(3),
				CurrentDateTimeStartedSince1970 = lastActivity,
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
				TagNames =  cursor.GetStringOrNull(34),
				ExpectedMinutesWorkedPerDay = cursor.GetInt32(35),
				CurrentTagNames = cursor.GetStringOrNull(36),
				CurrentAdjustments = null,
				ClockState = lastActivity > 0 ? JobClockState.ClockedIn : JobClockState.ClockedOut,
				CurrentPauseDateTimeStartedSince1970 = 0,
			};
		}

		#endregion

	}
}
