/*
 * Reads and writes rows of the SQLite Job table and turns each row into a JobData, overriding the
 * job methods of Version28SqliteDataConnector. Each public method runs its SQL while holding the
 * inherited _lockObject, so these job reads and writes never overlap on the shared sqliteProxy.
 * The three read methods select the same 36 columns in the same order and pass the cursor to
 * CreateJobDataFromStatement, which reads them by position. The two write methods bind values by
 * position to anonymous "?" placeholders. After an insert, the new row id is read back inside the
 * same lock. Clock state is worked out from the start time read back rather than stored.
 */
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Data;

namespace prinotix.HoursTracker.Csharp.Portable.Data.Sqlite
{
    /// <summary>
    /// Current latest version.
    /// </summary>
    public class Version29SqliteDataConnector : Version28SqliteDataConnector
    {
        /// <summary>
        /// All SQL goes through the proxy handed to the base class; this class keeps no other
        /// state.
        /// </summary>
        public Version29SqliteDataConnector(ISqliteProxy sqliteProxy) 
            : base(sqliteProxy)
        {
        }

        /// <summary>
        /// Returns the single Job row whose id equals jobId, mapped by CreateJobDataFromStatement,
        /// or whatever SingleReadOrDefault yields when no row matches.
        /// </summary>
        public override JobData GetJobData(int jobId)
        {
            // The lock covers preparing the statement, binding jobId and reading the row, so no
            // other call through this connector runs in between.
            lock (_lockObject)
            {
                // The column order here must match the positions CreateJobDataFromStatement reads,
                // from id at 0 to ExpectedMinutesWorkedPerDay at 35. Inserting or moving a column
                // shifts every later index. SQLite treats column names without regard to case, so
                // TagNames and ExpectedMinutesWorkedPerDay resolve to the same columns the writes
                // name in lower camel case.
                return ExecSql(
                    @"SELECT id, name, comment, 
                        currentHourlyRate, currentDateTimeStarted, paymentFrequency, 
                        payPeriodDay, secondPayPeriodDay, netPercentage, 
                        biweeklySeedPayPeriodEndDate, payDeductionAmount,
                        durationIncrement, durationRoundingStrategy,
                        dailyOvertimeRate1, dailyOvertimeRate2, 
                        weeklyOvertimeRate1, weeklyOvertimeRate2, 
                        dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2,
                        weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2,
                        dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2,
                        weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2,
                        excludeDailyOvertimeFromWeeklyOvertimeCalculations,
                        lastActivityDate, locationLatitude, locationLongitude, 
                        locationAccuracy, locationShouldAutoUpdate, 
                        locationRadius, clockedInDueToLocation, 
                        locationLeaveActionSuppressed, TagNames, 
                        ExpectedMinutesWorkedPerDay
                        FROM Job WHERE id = ?",
                    statement =>
                        {
                            // Bound at index 1, as in UpdateJobData and InsertJobData; each call
                            // must follow the index base BindParameter expects for that statement.
                            statement.BindParameter(1, jobId);
                        },
                    statement =>
                        {
                            // The mapper is passed as a delegate, so it runs only if a row is
                            // present. Since id is matched with "=", at most one row is expected.
                            return statement.SingleReadOrDefault(() => CreateJobDataFromStatement(statement));
                        });
            }
        }

        /// <summary>
        /// Returns every Job row, mapped the same way as GetJobData. An empty table gives an empty
        /// list, not null.
        /// </summary>
        public override IEnumerable<JobData> GetAllJobDatasAlphabetized()
        {
            // The list is created outside the lock, but it is filled only inside it and is local,
            // so no other caller can see it half-filled.
            var jobDatas = new List<JobData>();
            lock (_lockObject)
            {
                // ORDER BY name uses SQLite's BINARY collation unless the Job table declares
                // another for name. Under BINARY, "Zeta" sorts before "alpha" because uppercase
                // letters have lower byte values.
                ExecNoArgVoidQuerySql(
                    @"SELECT id, name, comment,                       
                        currentHourlyRate, currentDateTimeStarted, paymentFrequency, 
                        payPeriodDay, secondPayPeriodDay, netPercentage,
                        biweeklySeedPayPeriodEndDate, payDeductionAmount,
                        durationIncrement, durationRoundingStrategy,
                        dailyOvertimeRate1, dailyOvertimeRate2,
                        weeklyOvertimeRate1, weeklyOvertimeRate2, 
                        dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2,
                        weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2,
                        dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2,
                        weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2,
                        excludeDailyOvertimeFromWeeklyOvertimeCalculations,
                        lastActivityDate, locationLatitude, locationLongitude, 
                        locationAccuracy, locationShouldAutoUpdate, 
                        locationRadius, clockedInDueToLocation, 
                        locationLeaveActionSuppressed, TagNames, 
                        ExpectedMinutesWorkedPerDay
                        FROM Job ORDER BY name",
                    statement =>
                    {
                        // ForEachRead calls the lambda once per result row while the cursor is
                        // positioned on that row. That is why CreateJobDataFromStatement can read
                        // the current row straight from statement.
                        statement.ForEachRead(() =>
                                                  {
                                                      jobDatas.Add(CreateJobDataFromStatement(statement));
                                                  });
                    });
            }

            // The caller gets the filled List itself, typed as IEnumerable.
            return jobDatas;
        }
        
        /// <summary>
        /// Overwrites the stored settings of the Job row whose id is jobId. If no row has that id,
        /// the UPDATE changes nothing and no error is raised here.
        /// </summary>
        public override void UpdateJobData(
            int jobId, string jobName, string comment, double hourlyRate, 
            double currentDateTimeStarted, int paymentFrequency, 
            int payPeriodDay, int secondPayPeriodDay, 
            double netPercentage, double seedPayPeriodEndDate, double payDeductionAmount, 
            int durationIncrement, RoundingStrategy durationRoundingStrategy,
            int dailyOvertimeRate1, int dailyOvertimeRate2, 
            int weeklyOvertimeRate1, int weeklyOvertimeRate2, 
            int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2, 
            int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2, 
            int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2, 
            int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2, 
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
            // The lock keeps this write from interleaving with reads or inserts on the same proxy.
            lock (_lockObject)
            {
                // There are 36 placeholders: 35 in the SET list and the id in the WHERE clause.
                // SQLite numbers anonymous "?" from left to right, so each bind below must keep
                // the same order as the SET list.
                ExecNonQuerySql(
                    @"UPDATE Job set 
                        name = ?, comment = ?, 
                        currentHourlyRate = ?, currentDateTimeStarted = ?, paymentFrequency = ?, 
                        payPeriodDay = ?, secondPayPeriodDay = ?, 
                        netPercentage = ?, biweeklySeedPayPeriodEndDate = ?, payDeductionAmount = ?, 
                        durationIncrement = ?, durationRoundingStrategy = ?, 
                        dailyOvertimeRate1 = ?, dailyOvertimeRate2 = ?, 
                        weeklyOvertimeRate1 = ?, weeklyOvertimeRate2 = ?, 
                        dailyNumberOfHoursForOvertime1 = ?, dailyNumberOfHoursForOvertime2 = ?,
                        weeklyNumberOfHoursForOvertime1 = ?, weeklyNumberOfHoursForOvertime2 = ?,
                        dailyNumberOfMinutesForOvertime1 = ?, dailyNumberOfMinutesForOvertime2 = ?,
                        weeklyNumberOfMinutesForOvertime1 = ?, weeklyNumberOfMinutesForOvertime2 = ?,
                        excludeDailyOvertimeFromWeeklyOvertimeCalculations = ?,
                        lastActivityDate = ?,
                        locationLatitude = ?, locationLongitude = ?, 
                        locationAccuracy = ?, locationShouldAutoUpdate = ?, 
                        locationRadius = ?, clockedInDueToLocation = ?, 
                        locationLeaveActionSuppressed = ?, tagNames = ?,
                        expectedMinutesWorkedPerDay = ?
                        where id = ?",
                    statement =>
                    {
                          // The binds follow the SET list one for one; adding a column means
                          // adding its "?" and renumbering every bind after it.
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
                          // The enum is stored as its integer value. CreateJobDataFromStatement
                          // reads it back with GetInt32 into an int property, not into the enum.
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
                          // jobId goes last because the WHERE placeholder comes after all 35 SET
                          // placeholders.
                          statement.BindParameter(36, jobId);
                    });
            }    
        }
        
        /// <summary>
        /// Adds a Job row and returns the id SQLite assigned to it. The id column is absent from
        /// the column list, so SQLite picks the rowid, and comment and currentDateTimeStarted are
        /// also absent, so they take the table's default values.
        /// </summary>
        public override int InsertJobData(
            string jobName, double hourlyRate, int paymentFrequency, 
            int payPeriodDay, int secondPayPeriodDay, 
            double netPercentage, double seedPayPeriodEndDate, double payDeductionAmount, 
            int durationIncrement, RoundingStrategy durationRoundingStrategy, 
            int dailyOvertimeRate1, int dailyOvertimeRate2, 
            int weeklyOvertimeRate1, int weeklyOvertimeRate2, 
            int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2, 
            int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2, 
            int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2, 
            int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2, 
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
            string currentTagNames, byte[] currentAdjustments, JobClockState clockState, double currentPauseDateTimeStarted)
        {
            // The INSERT and the last_insert_rowid query share one lock, so no other insert
            // through this connector can run between them and change the id returned.
            lock (_lockObject)
            {
                // There are 33 named columns and 33 "?" placeholders; the two counts and the bind
                // numbers below must stay in step.
                ExecNonQuerySql(
                    @"INSERT INTO Job 
                        (name, 
                        currentHourlyRate, paymentFrequency, 
                        payPeriodDay, secondPayPeriodDay, 
                        netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, 
                        durationIncrement, durationRoundingStrategy, 
                        dailyOvertimeRate1, dailyOvertimeRate2, 
                        weeklyOvertimeRate1, weeklyOvertimeRate2, 
                        dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, 
                        weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, 
                        dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, 
                        weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, 
                        excludeDailyOvertimeFromWeeklyOvertimeCalculations,
                        lastActivityDate,
                        locationLatitude, locationLongitude, 
                        locationAccuracy, locationShouldAutoUpdate, 
                        locationRadius, clockedInDueToLocation, 
                        locationLeaveActionSuppressed, 
                        tagNames,
                        expectedMinutesWorkedPerDay)
                    VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    statement =>
                        {
                                // Binding starts at 1 with name and follows the column list. This
                                // differs from UpdateJobData, where comment takes position 2 and
                                // currentDateTimeStarted position 4.
                                statement.BindParameter(1, jobName);
                                statement.BindParameter(2, hourlyRate);
                                statement.BindParameter(3, paymentFrequency);
                                statement.BindParameter(4, payPeriodDay);
                                statement.BindParameter(5, secondPayPeriodDay);
                                statement.BindParameter(6, netPercentage);
                                statement.BindParameter(7, seedPayPeriodEndDate);
                                statement.BindParameter(8, payDeductionAmount);
                                statement.BindParameter(9, durationIncrement);
                                // Cast to int for the same integer storage used in UpdateJobData.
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
                            });

                // In SQLite, last_insert_rowid() reports the rowid of the most recent successful
                // INSERT on the same connection. It therefore depends on this query using the
                // connection that ran the INSERT just above.
                return ExecNoArgQuerySql(
                    @"SELECT last_insert_rowid()",
                    statement =>
                        {
                            // SingleRead reads the one row last_insert_rowid() always returns;
                            // column 0 holds the id.
                            return statement.SingleRead(() => statement.GetInt32(0));
                        });
            }
        }

        /// <summary>
        /// Returns the jobs that have a matching row in ExportJobs, ordered by name. Because this
        /// is an inner join, jobs without an ExportJobs row are left out, and a job matched by two
        /// ExportJobs rows appears twice.
        /// </summary>
        public override IEnumerable<JobData> GetExportJobs()
        {
            // A local list filled under the lock. It is returned from inside the lock here,
            // whereas GetAllJobDatasAlphabetized returns after leaving it; both return the same
            // fully filled list.
            var jobDatas = new List<JobData>();
            lock (_lockObject)
            {
                // The select list matches the other two reads column for column, so the cursor can
                // go to the same mapper. Only the id and jobid join columns are qualified with a
                // table name.
                ExecNoArgVoidQuerySql(
                    @"SELECT id, name, comment, 
                        currentHourlyRate, currentDateTimeStarted, paymentFrequency, 
                        payPeriodDay, secondPayPeriodDay, netPercentage, 
                        biweeklySeedPayPeriodEndDate, payDeductionAmount,
                        durationIncrement, durationRoundingStrategy, 
                        dailyOvertimeRate1, dailyOvertimeRate2, 
                        weeklyOvertimeRate1, weeklyOvertimeRate2, 
                        dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2,
                        weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2,
                        dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2,
                        weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2,
                        excludeDailyOvertimeFromWeeklyOvertimeCalculations,
                        lastActivityDate, locationLatitude, locationLongitude, 
                        locationAccuracy, locationShouldAutoUpdate, 
                        locationRadius, clockedInDueToLocation, 
                        locationLeaveActionSuppressed, tagNames, 
                        ExpectedMinutesWorkedPerDay
                        FROM Job
                        JOIN ExportJobs ON (Job.id = ExportJobs.jobid)
                        ORDER BY name",
                    vdbe =>
                    {
                        // One JobData is added per joined row, in ORDER BY name order.
                        vdbe.ForEachRead(() =>
                            {
                                jobDatas.Add(CreateJobDataFromStatement(vdbe));
                            });
                    });

                // Returning here still releases the lock, because the lock statement frees it when
                // control leaves the block.
                return jobDatas;
            }
        }

        /// <summary>
        /// Pre-cond: called within _lockObject lock.
        /// </summary>
        private JobData CreateJobDataFromStatement(ISqliteCursorProxy cursor)
        {
            // The start time is read into a local first because it is used twice: once as
            // CurrentDateTimeStartedSince1970 and once to work out ClockState.
            double currentDateTimeStarted = cursor.GetDouble(4);
            
            // Column indices 0 to 35 follow the select lists of the three read methods. The text
            // columns go through GetStringOrNull, and the remaining columns use GetInt32, GetFloat
            // or GetDouble. The fields no query selects are given fixed values. ClockState depends
            // only on the start time: for example, 0 gives ClockedOut, while any value above 0
            // gives ClockedIn. So this mapper only ever reports ClockedIn or ClockedOut, and the
            // pause start time is always 0.
            return new JobData
                       {
                           JobId = cursor.GetInt32(0),
                           JobName = cursor.GetStringOrNull(1),
                           Comment = cursor.GetStringOrNull(2),
                           HourlyRate = cursor.GetFloat(3),
                           CurrentDateTimeStartedSince1970 = currentDateTimeStarted,
                           PaymentFrequency = cursor.GetInt32(5),
                           PayPeriodDay = cursor.GetInt32(6),
                           SecondPayPeriodDay = cursor.GetInt32(7),
                           NetPercentage = cursor.GetDouble(8),
                           BiweeklySeedPayPeriodEndDate = cursor.GetDouble(9),
                           PayDeductionAmount = cursor.GetDouble(10),
                           DurationIncrement= cursor.GetInt32(11),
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
                           TagNames = cursor.GetStringOrNull(34),
                           ExpectedMinutesWorkedPerDay = cursor.GetInt32(35),
                           
                           CurrentTagNames = null,
                           CurrentAdjustments = null,
                           ClockState = currentDateTimeStarted > 0 ? JobClockState.ClockedIn : JobClockState.ClockedOut,
                           CurrentPauseDateTimeStartedSince1970 = 0
                       };            
        }
    }
}
