/*
 * Reads and writes jobs, time-worked entries, export settings, tags and saved filters in SQLite.
 * It builds SQL text with positional ? placeholders, binds values in the same order, and passes
 * the SQL plus a binder and a row-reader callback to the base helpers ExecSql, ExecNonQuerySql,
 * ExecNoArgQuerySql and ExecNoArgVoidQuerySql. Rows are mapped by column position in
 * CreateJobDataFromStatement, GetTimeWorkedEntryForPayCalcDataFromCurrentRow and
 * CreateFilterDataFromStatement, so every SELECT that feeds one of them must list its columns in
 * that mapper's order. Every public method runs its SQL while holding the shared _lockObject, and
 * inserts read back the new id with last_insert_rowid() inside that same lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Data.Sqlite
{
    /// <summary>
    /// Overrides Version21SqliteDataConnector's job, entry, export, tag and filter operations. The
    /// overrides select and write the tagNames, location and overtime-minute columns, and work
    /// against the EntryTag, JobTag, ExportJobs, JobFilter, EntryFilter and PayPeriodFilter tables.
    /// The class adds no fields of its own. All state it touches is the database reached through
    /// the base helpers and the inherited _lockObject.
    /// </summary>
    public class Version28SqliteDataConnector
        :
            Version21SqliteDataConnector
    {
        /// <summary>
        /// Passes the proxy straight to the base constructor and runs no SQL. Every query in this
        /// class goes through base helpers built on what the base keeps from this call.
        /// </summary>
        public Version28SqliteDataConnector(ISqliteProxy sqliteProxy)
            :
                base(sqliteProxy)
        {
        }

        /// <summary>
        /// Loads one job by id. The binder fills the single ? with jobId. SingleReadOrDefault turns
        /// the first row into a JobData through CreateJobDataFromStatement, which reads columns 0
        /// to 34 by position. The SELECT list here must therefore keep the same order as the ones
        /// in GetAllJobDatasAlphabetized and GetExportJobs.
        /// </summary>
        public override
            JobData
            GetJobData(int jobId)
        {
            // Holding the shared lock for the whole prepare, bind and read sequence keeps another
            // thread using this connector from interleaving its own statement with this one on the
            // same proxy.
            lock (_lockObject)
            {
                // The first lambda binds parameter 1, which is 1-based as the placeholders are.
                // The second lambda maps the result row. If no job has this id, the result is
                // whatever SingleReadOrDefault yields for no rows rather than a JobData.
                return
                    ExecSql
                        (
                            "SELECT " +
                            "id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, " +
                            "payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, " +
                            "durationIncrement, durationRoundingStrategy, " +
                            "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                            "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, " +
                            "weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                            "dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, " +
                            "weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, " +
                            "excludeDailyOvertimeFromWeeklyOvertimeCalculations, " +
                            "lastActivityDate, " +
                            "locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, TagNames " +
                            "FROM Job " +
                            "WHERE id = ?",
                            statement => statement.BindParameter(1, jobId),
                            statement =>
                                statement.SingleReadOrDefault
                                    (() =>
                                         CreateJobDataFromStatement(statement)
                                    )
                        );
            }
        }

        /// <summary>
        /// Returns every job ordered by the name column. Each row goes through
        /// CreateJobDataFromStatement, so ClockState and the fixed defaults are derived exactly as
        /// they are for GetJobData. An empty Job table gives an empty list, not null.
        /// </summary>
        public override
            IEnumerable<JobData>
            GetAllJobDatasAlphabetized()
        {
            // Created before the lock and filled only inside it. The list is local to this call,
            // so returning it after the lock is released exposes no shared state.
            var
                jobDatas =
                    new
                        List<JobData>();

            lock (_lockObject)
            {
                // The query takes no parameters, so the no-arg helper is used. The callback runs
                // once per row via ForEachRead, and each pass appends one mapped JobData in the
                // order SQLite returns rows.
                ExecNoArgVoidQuerySql
                    (
                        "SELECT " +
                        "id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, " +
                        "payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, " +
                        "durationIncrement, durationRoundingStrategy, " +
                        "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                        "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, " +
                        "weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                        "dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, " +
                        "weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, " +
                        "excludeDailyOvertimeFromWeeklyOvertimeCalculations, " +
                        "lastActivityDate, " +
                        "locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, TagNames " +
                        "FROM Job " +
                        "ORDER BY name",
                        statement =>
                            statement.ForEachRead
                                (
                                    () =>
                                        jobDatas.Add
                                            (
                                                CreateJobDataFromStatement
                                                    (statement)
                                            )
                                )
                    );
            }

            return
                jobDatas;
        }

        /// <summary>
        /// Overwrites 34 Job columns for one job. The SET list has 34 placeholders and the WHERE
        /// clause adds a 35th for the id, and bind indexes 1 to 35 follow that exact order. Adding
        /// or moving a column means renumbering every later BindParameter call. If no row has
        /// jobId, the UPDATE changes nothing and raises no error.
        /// </summary>
        public override
            void
            UpdateJobData(
                int jobId,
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
            // The whole UPDATE runs under the connector lock, like every other statement here.
            lock (_lockObject)
            {
                // The statement has no reader callback because an UPDATE returns no rows. Only the
                // binder is supplied.
                ExecNonQuerySql
                    (
                        "UPDATE Job set " +
                        "name = ?, " +
                        "comment = ?, " +
                        "currentHourlyRate = ?, " +
                        "currentDateTimeStarted = ?, " +
                        "paymentFrequency = ?, " +
                        "payPeriodDay = ?, secondPayPeriodDay = ?, netPercentage = ?, " +
                        "biweeklySeedPayPeriodEndDate = ?, " +
                        "payDeductionAmount = ?, " +
                        "durationIncrement = ?, " +
                        "durationRoundingStrategy = ?, " +
                        "dailyOvertimeRate1 = ?, dailyOvertimeRate2 = ?, weeklyOvertimeRate1 = ?, weeklyOvertimeRate2 = ?, " +
                        "dailyNumberOfHoursForOvertime1 = ?, dailyNumberOfHoursForOvertime2 = ?, " +
                        "weeklyNumberOfHoursForOvertime1 = ?, weeklyNumberOfHoursForOvertime2 = ?, " +
                        "dailyNumberOfMinutesForOvertime1 = ?, dailyNumberOfMinutesForOvertime2 = ?, " +
                        "weeklyNumberOfMinutesForOvertime1 = ?, weeklyNumberOfMinutesForOvertime2 = ?, " +
                        "excludeDailyOvertimeFromWeeklyOvertimeCalculations = ?, " +
                        "lastActivityDate = ?, locationLatitude = ?, locationLongitude = ?, locationAccuracy = ?, " +
                        "locationShouldAutoUpdate = ?, locationRadius = ?, clockedInDueToLocation = ?, locationLeaveActionSuppressed = ?, tagNames = ? " +
                        "where id = ?",
                        statement =>
                            {
                                // Index 1 is the first ? in the SET list, which is name. Each
                                // following index pairs with the next ? from left to right.
                                statement.BindParameter(1, jobName);
                                statement.BindParameter(2, comment);
                                statement.BindParameter(3, hourlyRate);
                                // The value stored in currentDateTimeStarted is what
                                // CreateJobDataFromStatement later reads to derive ClockState.
                                // Writing any positive value makes the job read back as ClockedIn,
                                // and writing 0.0 makes it read back as ClockedOut.
                                statement.BindParameter(4, currentDateTimeStarted);
                                statement.BindParameter(5, paymentFrequency);
                                statement.BindParameter(6, payPeriodDay);
                                statement.BindParameter(7, secondPayPeriodDay);
                                statement.BindParameter(8, netPercentage);
                                statement.BindParameter(9, seedPayPeriodEndDate);
                                statement.BindParameter(10, payDeductionAmount);
                                statement.BindParameter(11, durationIncrement);
                                // The enum is stored as its underlying integer and read back with
                                // GetInt32 into an int field. Renumbering RoundingStrategy members
                                // would change the meaning of rows already stored.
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
                                // Flags such as this one travel as ints rather than bools. The
                                // mappers read them back with GetInt32, so the stored values come
                                // back exactly as written.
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
                                // The id binds last because its placeholder sits in the WHERE
                                // clause after all 34 SET placeholders.
                                statement.BindParameter(35, jobId);
                            }
                    );
            }
        }

        /// <summary>
        /// Creates a job row and returns its new id. The column list names 32 columns, and the
        /// VALUES clause lists 32 placeholders, written as three rows of ten plus two. Comment and
        /// currentDateTimeStarted are not in the column list, so SQLite gives them their column
        /// defaults. A new job's ClockState therefore depends on that default when it is read back
        /// through CreateJobDataFromStatement.
        /// </summary>
        public override
            int
            InsertJobData(
                string jobName,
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
            // One lock spans both the INSERT and the last_insert_rowid() query. No other statement
            // from this connector can run between them, so the id read back belongs to this
            // insert.
            lock (_lockObject)
            {
                // The placeholder count must equal the column count. With 32 columns, the last
                // bind index is 32 and it carries tagNames.
                ExecNonQuerySql
                    (
                        "INSERT INTO Job " +
                        "(" +
                        "name, currentHourlyRate, paymentFrequency, " +
                        "payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, " +
                        "durationIncrement, durationRoundingStrategy, " +
                        "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                        "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, " +
                        "weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                        "dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, " +
                        "weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, " +
                        "excludeDailyOvertimeFromWeeklyOvertimeCalculations, " +
                        "lastActivityDate, " +
                        "locationLatitude, locationLongitude, locationAccuracy, " +
                        "locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, tagNames" +
                        ") " +
                        "VALUES " +
                        "(" +
                        "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                        "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                        "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                        "?, ?" +
                        ")",
                        statement =>
                            {
                                // The bind order follows the INSERT column list, not the UPDATE
                                // list. Indexes here are shifted against UpdateJobData because
                                // comment and currentDateTimeStarted are missing. For example,
                                // hourlyRate is 2 here but 3 there.
                                statement.BindParameter(1, jobName);
                                statement.BindParameter(2, hourlyRate);
                                statement.BindParameter(3, paymentFrequency);
                                statement.BindParameter(4, payPeriodDay);
                                statement.BindParameter(5, secondPayPeriodDay);
                                statement.BindParameter(6, netPercentage);
                                statement.BindParameter(7, seedPayPeriodEndDate);
                                statement.BindParameter(8, payDeductionAmount);
                                statement.BindParameter(9, durationIncrement);
                                // The enum is cast to int to match the integer storage read back
                                // by GetInt32 in the mappers.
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
                                statement.BindParameter(32, tagNames);
                            }
                    );

                // last_insert_rowid() returns the rowid of the most recent successful INSERT on
                // this SQLite connection. Because the lock is still held, that is the row just
                // inserted. GetInt32 narrows it to int, and callers use the value as the jobId for
                // later calls.
                return
                    ExecNoArgQuerySql
                        (
                            "SELECT last_insert_rowid()",
                            statement =>
                                statement.SingleRead
                                    (
                                        () =>
                                            statement.GetInt32(0)
                                    )
                        );
            }
        }

        /// <summary>
        /// Inserts one time-worked entry for jobId and returns the new entry id. Ten columns are
        /// written, and the placeholder count and bind indexes 1 to 10 must stay equal to that.
        /// </summary>
        public override int InsertTimeWorkedEntryData(
            int jobId,
            double dateTimeStarted,
            double dateTimeEnded,
            double effectiveHourlyRate,
            string comment,
            string currentTimeZoneName,
            int excludeFromOvertimeCalculations,
            int clockedInDueToLocation,
            int clockedOutDueToLocation,
            string tagNamesEncodedAsString,
            byte[] adjustments)
        {
            // One lock covers both the insert and the id read-back, for the same reason as in
            // InsertJobData.
            lock (_lockObject)
            {
                ExecNonQuerySql
                    (
                        "INSERT INTO TimeWorkedEntry " +
                        "(" +
                        "jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, comment, timeZone, excludeFromOvertimeCalculations, clockedInDueToLocation, clockedOutDueToLocation, tagNames" +
                        ") " +
                        "VALUES " +
                        "(" +
                        "?, ?, ?, ?, ?, ?, ?, ?, ?, ?" +
                        ")",
                        statement =>
                            {
                                // The jobId stored here is what every join in this class matches
                                // against Job.id. An entry whose jobId has no Job row is skipped
                                // by those inner joins.
                                statement.BindParameter(1, jobId);
                                statement.BindParameter(2, dateTimeStarted);
                                statement.BindParameter(3, dateTimeEnded);
                                statement.BindParameter(4, effectiveHourlyRate);
                                statement.BindParameter(5, comment);
                                // The caller's time zone name lands in the timeZone column, which
                                // readers fetch with GetStringOrNull.
                                statement.BindParameter(6, currentTimeZoneName);
                                statement.BindParameter(7, excludeFromOvertimeCalculations);
                                statement.BindParameter(8, clockedInDueToLocation);
                                statement.BindParameter(9, clockedOutDueToLocation);
                                statement.BindParameter(10, tagNamesEncodedAsString);
                            }
                    );

                // Reads back the rowid of the entry inserted above, on the same connection and
                // under the same lock.
                return ExecNoArgQuerySql("SELECT last_insert_rowid()",
                                                        statement => statement.SingleRead(() => statement.GetInt32(0)));
            }
        }

        /// <summary>
        /// Rewrites nine columns of one entry, matched by id. jobId is not in the SET list, so this
        /// method never moves an entry to another job. The id binds at 10, after the nine SET
        /// placeholders.
        /// </summary>
        public override
            void
            UpdateTimeWorkedEntryData(
                int timeWorkedEntryId,
                double dateTimeStarted,
                double dateTimeEnded,
                double effectiveHourlyRate,
                string comment,
                string currentTimeZoneName,
                int excludeFromOvertimeCalculations,
                int clockedInDueToLocation,
                int clockedOutDueToLocation,
                string tagNamesEncodedAsString,
                byte[] adjustments)
        {
            // Takes the shared lock for the duration of the single UPDATE.
            lock (_lockObject)
            {
                // If no entry has timeWorkedEntryId, the UPDATE affects zero rows and nothing
                // changes.
                ExecNonQuerySql
                    (
                        "UPDATE TimeWorkedEntry SET " +
                        "dateTimeStarted = ?, dateTimeEnded = ?, effectiveHourlyRate = ?, comment = ?, " +
                        "timeZone = ?, excludeFromOvertimeCalculations = ?, clockedInDueToLocation = ?, clockedOutDueToLocation = ?, tagNames = ? " +
                        "WHERE id = ?",
                        statement =>
                            {
                                statement.BindParameter(1, dateTimeStarted);
                                statement.BindParameter(2, dateTimeEnded);
                                statement.BindParameter(3, effectiveHourlyRate);
                                statement.BindParameter(4, comment);
                                statement.BindParameter(5, currentTimeZoneName);
                                statement.BindParameter(6, excludeFromOvertimeCalculations);
                                statement.BindParameter(7, clockedInDueToLocation);
                                statement.BindParameter(8, clockedOutDueToLocation);
                                statement.BindParameter(9, tagNamesEncodedAsString);
                                // The id comes last because its ? is in the WHERE clause.
                                statement.BindParameter(10, timeWorkedEntryId);
                            }
                    );
            }
        }

        /// <summary>
        /// Returns one job's entries, newest end time first. Id DESC breaks ties between entries
        /// with equal dateTimeEnded. For example, ids 7 and 9 ending at the same instant come back
        /// as 9 then 7. A job with no entries yields an empty list.
        /// </summary>
        public override
            IEnumerable<TimeWorkedEntryData>
            GetTimeWorkedEntryDataByJobId(int jobId, CancellationToken token)
        {
            // Here the list is built inside the lock and returned from within it. The lock is
            // released as the method returns.
            lock (_lockObject)
            {
                var
                    timeWorkedEntryDatas =
                        new
                            List<TimeWorkedEntryData>();

                // The first callback binds jobId to the WHERE placeholder. The second callback
                // maps each row inline by position. Positions start at 0 for id, and the tagNames
                // column sits at index 10.
                ExecSql
                    (
                        "SELECT " +
                        "id, jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, comment, " +
                        "timeZone, excludeFromOvertimeCalculations, clockedInDueToLocation, clockedOutDueToLocation, tagNames " +
                        "FROM TimeWorkedEntry " +
                        "WHERE jobId = ? " +
                        "ORDER BY dateTimeEnded DESC, Id DESC",
                        statement =>
                        statement.BindParameter(1, jobId),
                        statement =>
                        statement.ForEachRead
                            (
                                () =>
                                timeWorkedEntryDatas.Add
                                    (
                                        new
                                            TimeWorkedEntryData()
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
                                                TagNames = statement.GetStringOrNull(10)
                                            }
                                    )
                                ));

                return timeWorkedEntryDatas;
            }
        }

        /// <summary>
        /// Reads export settings from ExportConfig through SingleReadOrDefault, which maps the
        /// first row. UpdateExportConfigData writes without a WHERE clause, so the table is used as
        /// a single-row settings store.
        /// </summary>
        public override
            ExportConfigData
            GetExportConfigData()
        {
            lock (_lockObject)
            {
                // Thirteen columns map by position 0 to 12. The five fields read at indexes 8 to
                // 12 must keep the same order as the SELECT list if columns are added.
                return
                    ExecNoArgQuerySql
                        (
                            "SELECT emailAddress, subject, messageBodyIndex, attachmentIndex, exportFromDate, exportToDate, exportByJob, includeComments, rollUpEntriesByDay, groupBy, computedDateRange, includeEarnings, includeTags " +
                            "FROM ExportConfig",
                            statement =>
                                statement.SingleReadOrDefault
                                    (() =>
                                         new
                                             ExportConfigData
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
													 GroupBy =  statement.GetInt32(9),
													 ComputedDateRange =  statement.GetInt32(10),
													 IncludeEarnings =  statement.GetInt32(11),
													 IncludeTags =  statement.GetInt32(12)
                                                 }
                                     )
                        );
            }
        }

        /// <summary>
        /// Returns the jobs chosen for export: only Job rows that have a matching ExportJobs.jobid
        /// survive the inner join. If one job appears twice in ExportJobs, it appears twice in the
        /// result.
        /// </summary>
        public override
            IEnumerable<JobData>
            GetExportJobs()
        {
            // Declared outside the lock so the filled list can be returned after the lock is
            // released.
            List<JobData>
                jobDatas;

            lock (_lockObject)
            {
                jobDatas =
                    new
                        List<JobData>();

                // The SELECT list matches GetJobData column for column. The join only filters
                // rows, which lets CreateJobDataFromStatement map these rows by the same
                // positions.
                ExecNoArgVoidQuerySql
                    (
                        "SELECT " +
                        "id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, " +
                        "payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, " +
                        "durationIncrement, durationRoundingStrategy, " +
                        "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                        "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, " +
                        "weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                        "dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, " +
                        "weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, " +
                        "excludeDailyOvertimeFromWeeklyOvertimeCalculations, " +
                        "lastActivityDate, " +
                        "locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, tagNames " +
                        "FROM Job " +
                        "JOIN ExportJobs ON (Job.id = ExportJobs.jobid) " +
                        "ORDER BY name",
                        vdbe =>
                            vdbe.ForEachRead(
                                    () =>
                                        jobDatas.Add
                                            (
                                                CreateJobDataFromStatement
                                                    (vdbe)
                                            )
                                )
                        );
            }

            return
                jobDatas;
        }

        /// <summary>
        /// Loads one entry together with its job's rounding and overtime settings. Because of the
        /// inner join, an entry whose jobId matches no Job row returns null, the same as a missing
        /// entry id.
        /// </summary>
        public override TimeWorkedEntryWithJobDetailsData GetTimeWorkedEntryWithJobDetailsDataById(
            int timeWorkedEntryId)
        {
            // Stays null unless the reader callback runs at least once. Null is what callers get
            // when nothing matches.
            TimeWorkedEntryWithJobDetailsData
                data =
                    null;

            lock (_lockObject)
            {
                // Columns that exist in both tables, such as comment, clockedInDueToLocation and
                // tagNames, are qualified with the table name. SQLite rejects an ambiguous
                // unqualified column. The overtime columns exist only in Job and can stay bare.
                ExecSql
                    (
                        "SELECT " +
                        "timeWorkedEntry.id, jobId, dateTimeStarted, dateTimeEnded, " +
                        "effectiveHourlyRate, TimeWorkedEntry.comment, job.name, job.durationIncrement, job.durationRoundingStrategy, " +
                        "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                        "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                        "timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames " +
                        "FROM TimeWorkedEntry " +
                        "JOIN Job ON (TimeWorkedEntry.jobId = Job.id) " +
                        "WHERE TimeWorkedEntry.Id = ?",
                        statement =>
                            statement.BindParameter(1, timeWorkedEntryId),
                        statement =>
                            statement.ForEachRead
                                (
                                    () =>
                                        {
                                            // Each row read replaces data, so if the query
                                            // returned several rows, the last one would be kept.
                                            data =
                                                new
                                                    TimeWorkedEntryWithJobDetailsData()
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
                                                            JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations =
                                                                statement.GetInt32(22),
                                                            ExcludeFromOvertimeCalculations =
                                                                statement.GetInt32(23),
                                                            ClockedInDueToLocation = statement.GetInt32(24),
                                                            ClockedOutDueToLocation = statement.GetInt32(25),
															TagNames = statement.GetStringOrNull(26)
                                                        };
                                        }
                                )
                    );

                // Returns from inside the lock. The value is either the mapped row or null.
                return data;
            }
        }

        /// <summary>
        /// Maps the current Job row to a JobData by position, 0 to 34. Every job query here must
        /// keep that column order. Fields with no selected column get fixed values:
        /// ExpectedMinutesWorkedPerDay is 0, CurrentTagNames and CurrentAdjustments are null, and
        /// CurrentPauseDateTimeStartedSince1970 is 0.
        /// </summary>
        private
            JobData
            CreateJobDataFromStatement
            (
                ISqliteCursorProxy cursor
            )
        {
            // Read once because two fields depend on it. CurrentDateTimeStartedSince1970 copies
            // it, and ClockState is derived from it. A stored value of 0.0 or below gives
            // ClockedOut, and any positive timestamp gives ClockedIn. This mapping never produces
            // any other clock state.
            var
                currentDateTimeStarted =
                    cursor.GetDouble(4);

            return
                new
                    JobData()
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
						TagNames = cursor.GetStringOrNull(34),
                        ExpectedMinutesWorkedPerDay = 0,
                        CurrentTagNames = null,
                        CurrentAdjustments = null,
                        ClockState =
                            currentDateTimeStarted > 0.0
                                ?
                                    JobClockState.ClockedIn
                                :
                                    JobClockState.ClockedOut,
                        CurrentPauseDateTimeStartedSince1970 = 0
                    };
        }

        /// <summary>
        /// Saves export settings. The UPDATE has no WHERE clause, so it rewrites every row of
        /// ExportConfig. If the table has no rows, nothing is stored, because this method never
        /// inserts.
        /// </summary>
        public override void UpdateExportConfigData(string emailAddress, string subject, int messageBodyIndex,
                                                    int attachmentIndex, double fromDate, double toDate, int exportByJob,
                                                    int includeComments, int  rollUpEntriesByDay, int groupBy, int computedDateRange,
													int includeEarnings, int includeTags)
        {
            // The single UPDATE runs under the shared connector lock.
            lock (_lockObject)
            {
                // Thirteen placeholders pair with bind indexes 1 to 13 in the order written. The
                // same order is used when GetExportConfigData reads them back by position 0 to 12.
                ExecNonQuerySql("UPDATE ExportConfig SET " +
                                  "emailAddress = ?, subject = ?, " +
                                  "messageBodyIndex = ?, attachmentIndex = ?, " +
                                  "exportFromDate = ?, exportToDate = ?, exportByJob = ?, includeComments = ?, rollUpEntriesByDay = ?, groupBy = ?, computedDateRange = ?, includeEarnings = ?, includeTags = ?",
                                  statement =>
                                  {
                                      // The bind order mirrors the SET list. fromDate and toDate
                                      // go to exportFromDate and exportToDate as doubles.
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
									  statement.BindParameter(12, includeEarnings);
									  statement.BindParameter(13, includeTags);
									  
                                  });
            }
        }

        /// <summary>
        /// Returns every entry across all jobs, each joined with its job's pay and overtime
        /// settings, newest end time first. Rows are mapped by
        /// GetTimeWorkedEntryForPayCalcDataFromCurrentRow. The cancellation token is handed to
        /// ForEachRead and checked again once reading ends.
        /// </summary>
        public override
            IEnumerable<TimeWorkedEntryForPayCalcData>
            GetTimeWorkedEntriesForPayCalcDatas(CancellationToken cancellationToken)
        {
            // The lock is held for the whole read, so other connector calls wait until this query
            // finishes or is cancelled.
            lock (_lockObject)
            {
                List<TimeWorkedEntryForPayCalcData>
                    timeWorkedEntriesForPayCalcDatas;

                timeWorkedEntriesForPayCalcDatas =
                    new
                        List<TimeWorkedEntryForPayCalcData>();

                // The unqualified jobId works here because only TimeWorkedEntry has that column in
                // this join. The export queries also join ExportJobs, so they must write
                // timeWorkedEntry.jobId.
                ExecNoArgVoidQuerySql
                    (
                        "SELECT " +
                        "timeWorkedEntry.id, jobId, dateTimeStarted, dateTimeEnded, " +
                        "effectiveHourlyRate, timeWorkedEntry.comment, job.name, " +
                        "job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, " +
                        "job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, " +
                        "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                        "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                        "timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames " +
                        "FROM TimeWorkedEntry " +
                        "JOIN Job ON (TimeWorkedEntry.jobId = Job.id) " +
                        "ORDER BY dateTimeEnded DESC",
                        statement =>
                            statement.ForEachRead
                                (
                                    () =>
                                        timeWorkedEntriesForPayCalcDatas.Add
                                            (
                                                GetTimeWorkedEntryForPayCalcDataFromCurrentRow (statement)
                                            )
                                    ,
                                    cancellationToken
                                )
                    );

                // The check runs after reading ends. If cancellation was requested at any point
                // before then, the rows already collected are dropped and an empty sequence is
                // returned. For example, with 500 rows gathered, the caller receives zero rather
                // than a partial list.
                return
                    cancellationToken.IsCancellationRequested
                        ? Enumerable.Empty<TimeWorkedEntryForPayCalcData>()
                        : timeWorkedEntriesForPayCalcDatas;
            }
        }

        /// <summary>
        /// Maps one joined entry-and-job row by positions 0 to 33. Both
        /// GetTimeWorkedEntriesForPayCalcDatas and all four export queries feed this method, so
        /// their SELECT lists must stay identical in order. Entry tagNames sit at index 32, and the
        /// job's tagNames at 33 become JobTagNames.
        /// </summary>
        private static TimeWorkedEntryForPayCalcData GetTimeWorkedEntryForPayCalcDataFromCurrentRow(ISqliteCursorProxy cursor)
        {
            // EffectiveHourlyRate is read with GetFloat here, while GetTimeWorkedEntryDataByJobId
            // reads the same column with GetDouble.
            return new TimeWorkedEntryForPayCalcData
                {
                    TimeWorkedEntryId = cursor.GetInt32(0),
                    JobId = cursor.GetInt32(1),
                    DateTimeStartedSince1970 = cursor.GetDouble(2),
                    DateTimeEndedSince1970 = cursor.GetDouble(3),
                    EffectiveHourlyRate = cursor.GetFloat(4),
                    Comment = cursor.GetStringOrNull(5),
                    JobName = cursor.GetStringOrNull(6),
                    PaymentFrequency = cursor.GetInt32(7),
                    PayPeriodDay = cursor.GetInt32(8),
                    SecondPayPeriodDay = cursor.GetInt32(9),
                    NetPercentage = cursor.GetDouble(10),
                    BiweeklySeedPayPeriodEndDate = cursor.GetDouble(11),
                    PayDeductionAmount = cursor.GetDouble(12),
                    DurationIncrement = cursor.GetInt32(13),
                    DurationRoundingStrategy = cursor.GetInt32(14),
                    DailyOvertimeRate1 = cursor.GetInt32(15),
                    DailyOvertimeRate2 = cursor.GetInt32(16),
                    WeeklyOvertimeRate1 = cursor.GetInt32(17),
                    WeeklyOvertimeRate2 = cursor.GetInt32(18),
                    DailyNumberOfHoursForOvertime1 = cursor.GetInt32(19),
                    DailyNumberOfHoursForOvertime2 = cursor.GetInt32(20),
                    WeeklyNumberOfHoursForOvertime1 = cursor.GetInt32(21),
                    WeeklyNumberOfHoursForOvertime2 = cursor.GetInt32(22),
                    TimeZone = cursor.GetStringOrNull(23),
                    DailyNumberOfMinutesForOvertime1 = cursor.GetInt32(24),
                    DailyNumberOfMinutesForOvertime2 = cursor.GetInt32(25),
                    WeeklyNumberOfMinutesForOvertime1 = cursor.GetInt32(26),
                    WeeklyNumberOfMinutesForOvertime2 = cursor.GetInt32(27),
                    ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = cursor.GetInt32(28),
                    ExcludeFromOvertimeCalculations = cursor.GetInt32(29),
                    ClockedInDueToLocation = cursor.GetInt32(30),
                    ClockedOutDueToLocation = cursor.GetInt32(31), 
					TagNames = cursor.GetStringOrNull(32),
					JobTagNames = cursor.GetStringOrNull(33)
                };
        }

		/// <summary>
		/// Returns entries for export, sorted by job name and then newest end time. Two choices
		/// pick one of four SQL texts. exportByJob limits the result to jobs listed in ExportJobs,
		/// and a non-null fromDate adds a date window on dateTimeStarted. All four texts share the
		/// column list mapped by GetTimeWorkedEntryForPayCalcDataFromCurrentRow.
		/// </summary>
		public override IEnumerable<TimeWorkedEntryForPayCalcData> GetTimeWorkedEntriesForExport(bool exportByJob, DateTime? fromDate,
		                                                                                         DateTime? toDate)
        {
            // The list is created and returned inside the lock, and the chosen query runs while
            // the lock is held.
            lock (_lockObject)
            {
                var
                    timeWorkedEntriesForPayCalcDatas =
                        new
                            List<TimeWorkedEntryForPayCalcData>();

                // With no fromDate, there is no date filter and toDate is ignored. With a
                // fromDate, toDate must also have a value, because toDate.Value is read later and
                // a null toDate would throw InvalidOperationException.
                if (fromDate == null)
                {
                    string sql;

                    // The extra join to ExportJobs keeps only jobs with a row there. A job listed
                    // twice in ExportJobs would repeat its entries.
                    if (exportByJob)
                    {
                        // jobId is qualified as timeWorkedEntry.jobId because ExportJobs also has
                        // a jobId column, which would otherwise be ambiguous in this three-table
                        // join.
                        sql =
                            "SELECT " +
                            "timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, " +
                            "effectiveHourlyRate, timeWorkedEntry.comment, job.name, " +
                            "job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, " +
                            "job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, " +
                            "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                            "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                            "timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames " +
                            "FROM Job " +
                            "JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) " +
							"JOIN ExportJobs ON (job.id = exportJobs.jobId) " +
                            "ORDER BY job.Name ASC, dateTimeEnded DESC";
                    }
                    else
                    {
                        // Same columns and order as the exportByJob text, but without the
                        // ExportJobs join, so every job's entries are included.
                        sql =
                            "SELECT " +
                            "timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, " +
                            "effectiveHourlyRate, timeWorkedEntry.comment, job.name, " +
                            "job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, " +
                            "job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, " +
                            "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                            "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                            "timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames " +
                            "FROM Job " +
                            "JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) " +
                            "ORDER BY job.Name ASC, dateTimeEnded DESC";
                    }

                    // Neither undated text has placeholders, so the no-arg helper runs it.
                    ExecNoArgVoidQuerySql
                        (
                            sql,
                            statement =>
                                statement.ForEachRead
                                    (
                                        () =>
                                        timeWorkedEntriesForPayCalcDatas.Add
                                            (
                                                GetTimeWorkedEntryForPayCalcDataFromCurrentRow(statement)
                                            )
                                    )
                        );
                }
                else
                {
                    // The dated branch builds the same two texts, each with a two-placeholder
                    // WHERE clause on dateTimeStarted.
                    string sql;

                    if (exportByJob)
                    {
                        // The window is half-open: dateTimeStarted >= first bound and < second
                        // bound. Only the start time is tested, so an entry that starts inside the
                        // window but ends after it is still included.
                        sql =
                            "SELECT " +
                            "timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, " +
                            "effectiveHourlyRate, timeWorkedEntry.comment, job.name, " +
                            "job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, " +
                            "job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, " +
                            "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                            "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                            "timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames " +
                            "FROM Job " +
                            "JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) " +
							"JOIN ExportJobs ON (job.id = exportJobs.jobId) " +
                            "WHERE dateTimeStarted >= ? and dateTimeStarted < ? " +
                            "ORDER BY job.Name ASC, dateTimeEnded DESC";
                    }
                    else
                    {
                        // The dated text for all jobs, with no ExportJobs join.
                        sql =
                            "SELECT " +
                            "timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, " +
                            "effectiveHourlyRate, timeWorkedEntry.comment, job.name, " +
                            "job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, " +
                            "job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, " +
                            "dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, " +
                            "dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, " +
                            "timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames " +
                            "FROM Job " +
                            "JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) " +
                            "WHERE dateTimeStarted >= ? and dateTimeStarted < ? " +
                            "ORDER BY job.Name ASC, dateTimeEnded DESC";
                    }

                    // The binder converts both dates before binding. The reader maps each row with
                    // the shared pay-calc mapper.
                    ExecSql
                        (
                            sql,
                            statement =>
                                {
                                    // JustLocalDate is applied to both inputs so the window is
                                    // built from calendar dates rather than the caller's time of
                                    // day.
                                    var
                                        fromLocalDate =
                                            fromDate.Value.JustLocalDate();

                                    var
                                        toLocalDate =
                                            toDate.Value.JustLocalDate();

                                    // Parameter 1 is the inclusive lower bound, taken from
                                    // fromLocalDate through ToUnixTimestamp.
                                    statement.BindParameter
                                        (
                                            1,
                                            fromLocalDate.ToUnixTimestamp()
                                        );

                                    // The upper bound is toLocalDate plus one day minus one
                                    // second, which is 86399 seconds. With the strict <
                                    // comparison, for an end day D an entry starting at D plus
                                    // 86398 seconds is included, while one starting at D plus
                                    // 86399 seconds or later is not.
                                    statement.BindParameter
                                        (
                                            2,
                                             toLocalDate
                                             .Add(TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1)))
                                             .ToUnixTimestamp()
                                        );
                                },
                            statement =>
                                statement.ForEachRead
                                    (
                                        () =>
                                        timeWorkedEntriesForPayCalcDatas.Add
                                            (
                                                GetTimeWorkedEntryForPayCalcDataFromCurrentRow(statement)
                                            )
                                    )
                        );
                }

                // An empty list comes back when no row passes the joins or the date window.
                return
                    timeWorkedEntriesForPayCalcDatas;
            }
        }

		/// <summary>
		/// Collects names for entry tagging from EntryTag, JobTag and the tag columns of
		/// EntryFilter and PayPeriodFilter. UNION removes duplicates across all six selects. Filter
		/// columns are added as whole stored strings, without splitting. A NULL column contributes
		/// one null element, because GetStringOrNull is used.
		/// </summary>
		public override string[] GetEntryTagNames()
		{
			lock (_lockObject)
			{
				// 100 is only the starting capacity. The list grows as needed.
				var tags = new List<string>(100);

				// Each distinct value becomes one array element. The order is whatever SQLite
				// produces for the UNION.
				ExecNoArgVoidQuerySql("SELECT Name FROM EntryTag UNION Select Name FROM JobTag UNION SELECT TagNames FROM EntryFilter UNION SELECT ExcludeTagNames FROM EntryFilter UNION SELECT TagNames FROM PayPeriodFilter UNION SELECT ExcludeTagNames FROM PayPeriodFilter",
									  reader => reader.ForEachRead(() => tags.Add(reader.GetStringOrNull(0))));

				// ToArray copies the list, so the caller gets its own array.
				return tags.ToArray();
			}
		}

		/// <summary>
		/// The same approach as GetEntryTagNames for job tagging. It draws on JobTag, JobFilter and
		/// PayPeriodFilter but not EntryTag or EntryFilter. PayPeriodFilter tags feed both lists.
		/// </summary>
		public override string[] GetJobTagNames()
		{
			lock (_lockObject)
			{
				var tags = new List<string>(100);

				ExecNoArgVoidQuerySql("SELECT Name FROM JobTag UNION SELECT TagNames FROM JobFilter UNION SELECT ExcludeTagNames FROM JobFilter UNION SELECT TagNames FROM PayPeriodFilter UNION SELECT ExcludeTagNames FROM PayPeriodFilter",
									  reader => reader.ForEachRead(() => tags.Add(reader.GetStringOrNull(0))));

				return tags.ToArray();
			}
		}

		/// <summary>
		/// INSERT OR REPLACE makes SQLite delete any row that conflicts on a UNIQUE or PRIMARY KEY
		/// constraint and then insert this one. Whether adding an existing name replaces a row or
		/// adds a second one depends on how EntryTag.Name is constrained.
		/// </summary>
		public override void AddEntryTagWithName(string name)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql("INSERT OR REPLACE INTO EntryTag (Name) VALUES (?)",
									  command => command.BindParameter(1, name));
			}
		}

		/// <summary>
		/// Does the same for JobTag, with the same OR REPLACE conflict handling as
		/// AddEntryTagWithName.
		/// </summary>
		public override void AddJobTagWithName(string name)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql("INSERT OR REPLACE INTO JobTag (Name) VALUES (?)",
									  command => command.BindParameter(1, name));
			}
		}

		/// <summary>
		/// Deletes each EntryTag whose name occurs as a whole element in no entry's pipe-delimited
		/// TagNames. Wrapping both sides in pipes makes a match whole-element. For example,
		/// TagNames a|bc becomes |a|bc|, so tag bc matches %|bc|% while tag b does not. A NULL
		/// TagNames concatenates to NULL and counts as no match.
		/// </summary>
		public override void RemoveUnusedEntryTags()
		{
			lock (_lockObject)
			{
				// LIKE in SQLite ignores case for ASCII letters by default, so Work counts as used
				// by an entry tagged work. The empty binder lambda is passed because the statement
				// has no placeholders.
				ExecNonQuerySql("DELETE FROM EntryTag WHERE 0 = (SELECT count(*) FROM TimeWorkedEntry WHERE ('|' || TagNames || '|') LIKE '%|' || EntryTag.Name || '|%')", command => { });
			}
		}

		/// <summary>
		/// Does the same pruning for JobTag, measured against Job.TagNames with the same
		/// pipe-wrapped whole-element match.
		/// </summary>
		public override void RemoveUnusedJobTags()
		{
			lock (_lockObject)
			{
				ExecNonQuerySql("DELETE FROM JobTag WHERE 0 = (SELECT count(*) FROM Job WHERE ('|' || TagNames || '|') LIKE '%|' || JobTag.Name || '|%')", command => { });
			}
		}

		/// <summary>
		/// Lists all rows of one filter table. A table name cannot be bound as a ? parameter, so
		/// string.Format writes it into the SQL text. The public wrappers pass JobFilter,
		/// EntryFilter or PayPeriodFilter.
		/// </summary>
		private IEnumerable<FilterData> GetFilterDatas(string filterTable)
		{
			// Created before the lock and returned after it. The list is local, so no other caller
			// shares it.
			var filterDatas = new List<FilterData>();

			lock (_lockObject)
			{
				ExecNoArgVoidQuerySql(string.Format("SELECT Id, Name, DateRange, StartDate, EndDate, TagNames, ExcludeTagNames FROM {0}", filterTable),
									  statement => statement.ForEachRead(() => filterDatas.Add(CreateFilterDataFromStatement(statement))));
			}

			return filterDatas;
		}

		/// <summary>
		/// Maps positions 0, 1, 5 and 6 of a filter row to FilterId, Name, TagNames and
		/// ExcludeTagNames. The SELECT lists in GetFilterDatas and GetFilterData must keep TagNames
		/// at position 5 and ExcludeTagNames at position 6.
		/// </summary>
		private static FilterData CreateFilterDataFromStatement(ISqliteCursorProxy statement)
		{
			return new FilterData
				{
					FilterId = statement.GetInt32(0),
					Name = statement.GetStringOrNull(1),
					TagNames = statement.GetStringOrNull(5),
					ExcludeTagNames = statement.GetStringOrNull(6)
				};
		}

		/// <summary>
		/// Loads one filter by id from the named table through SingleReadOrDefault. A missing id
		/// gives that helper's no-row result rather than a FilterData.
		/// </summary>
		private FilterData GetFilterData(string filterTable, int filterId)
		{
			lock (_lockObject)
			{
				return
					ExecSql(string.Format("SELECT Id, Name, DateRange, StartDate, EndDate, TagNames, ExcludeTagNames FROM {0} WHERE Id = ?", filterTable),
						statement => statement.BindParameter(1, filterId),
						statement => statement.SingleReadOrDefault(() => CreateFilterDataFromStatement(statement)));
			}
		}

		/// <summary>
		/// Inserts a filter row into the named table and returns its rowid. DateRange, StartDate
		/// and EndDate are stored as 0, so only the name and the two tag strings carry caller data.
		/// </summary>
		private int InsertFilterData(string filterTable, string name, string tagNames, string excludeTagNames)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(string.Format("INSERT INTO {0} (Name, DateRange, StartDate, EndDate, TagNames, ExcludeTagNames) VALUES (?, ?, ?, ?, ?, ?)", filterTable),
									  statement =>
									  {
										  // Pre-increment makes the first bind use index 1.
										  // Inserting a new bind line therefore shifts the later
										  // indexes automatically, provided it matches its
										  // column's position in the INSERT list.
										  int bindIndex = 0;

										  statement.BindParameter (++bindIndex, name);
										  // These three zeros fill DateRange, StartDate and
										  // EndDate, in that order.
										  statement.BindParameter (++bindIndex, 0);
										  statement.BindParameter (++bindIndex, 0);
										  statement.BindParameter (++bindIndex, 0);
										  statement.BindParameter (++bindIndex, tagNames);  
										  statement.BindParameter(++bindIndex, excludeTagNames);  
									  });

				// The id read-back runs under the same lock as the insert, so it returns this
				// row's id.
				return ExecNoArgQuerySql("SELECT last_insert_rowid()", statement => statement.SingleRead(() => statement.GetInt32(0)));
			}
		}
		
		/// <summary>
		/// Stores a job filter through the shared helper in the JobFilter table. Of the tag
		/// arguments, only tagNames and excludeTagNames are written.
		/// </summary>
		public override int InsertJobFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			return InsertFilterData("JobFilter", name, tagNames, excludeTagNames);
		}

		/// <summary>
		/// Stores an entry filter through the same helper, in the EntryFilter table.
		/// </summary>
		public override int InsertEntryFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			return InsertFilterData("EntryFilter", name, tagNames, excludeTagNames);
		}

		/// <summary>
		/// Stores a pay-period filter through the same helper, in the PayPeriodFilter table.
		/// </summary>
		public override int InsertPayPeriodFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			return InsertFilterData("PayPeriodFilter", name, tagNames, excludeTagNames);
		}

		/// <summary>
		/// Rewrites the name and the two tag strings of one filter row. DateRange, StartDate and
		/// EndDate keep whatever they held, which is 0 for rows created by InsertFilterData. An
		/// unknown filterId changes nothing.
		/// </summary>
		private void UpdateFilterData(string tableName, int filterId, string name, string tagNames, string excludeTagNames)
		{
			lock (_lockObject)
			{
				ExecNonQuerySql(string.Format("UPDATE {0} set Name = ?, TagNames = ?, ExcludeTagNames = ? WHERE Id = ?", tableName),
									  statement =>
									  {
										  // The indexes run 1 to 4, and the id binds last to match
										  // the ? in the WHERE clause.
										  int bindIndex = 0;

										  statement.BindParameter(++bindIndex, name);
										  statement.BindParameter(++bindIndex, tagNames);  
										  statement.BindParameter(++bindIndex, excludeTagNames);  
										  statement.BindParameter(++bindIndex, filterId);
									  });
			}
		}

		/// <summary>
		/// Routes the update to the JobFilter table.
		/// </summary>
		public override void UpdateJobFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			UpdateFilterData("JobFilter", filterId, name, tagNames, excludeTagNames);
		}

		/// <summary>
		/// Routes the update to the EntryFilter table.
		/// </summary>
		public override void UpdateEntryFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			UpdateFilterData("EntryFilter", filterId, name, tagNames, excludeTagNames);
		}

		/// <summary>
		/// Routes the update to the PayPeriodFilter table.
		/// </summary>
		public override void UpdatePayPeriodFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
		{
			UpdateFilterData("PayPeriodFilter", filterId, name, tagNames, excludeTagNames);
		}

		/// <summary>
		/// Deletes one filter row by id from the named table. An id with no row deletes nothing.
		/// </summary>
		private void DeleteFilterData(string filterTable, int filterId)
		{
			lock(_lockObject)
			{
				ExecNonQuerySql(string.Format("DELETE FROM {0} WHERE Id = ?", filterTable),
									   statement => statement.BindParameter(1, filterId));
			}
		}

		/// <summary>
		/// Routes the delete to the JobFilter table.
		/// </summary>
		public override void DeleteJobFilterData(int filterId)
		{
			DeleteFilterData("JobFilter", filterId);
		}

		/// <summary>
		/// Routes the delete to the EntryFilter table.
		/// </summary>
		public override void DeleteEntryFilterData(int filterId)
		{
			DeleteFilterData("EntryFilter", filterId);
		}

		/// <summary>
		/// Routes the delete to the PayPeriodFilter table.
		/// </summary>
		public override void DeletePayPeriodFilterData(int filterId)
		{
			DeleteFilterData("PayPeriodFilter", filterId);
		}

		/// <summary>
		/// Lists job filters through the shared GetFilterDatas helper.
		/// </summary>
		public override IEnumerable<FilterData> GetAllJobFilterDatas()
		{
			return GetFilterDatas("JobFilter");
		}

		/// <summary>
		/// Looks up one job filter by id.
		/// </summary>
		public override FilterData GetJobFilterData(int filterId)
		{
			return GetFilterData("JobFilter", filterId);
		}

		/// <summary>
		/// Looks up one entry filter by id.
		/// </summary>
		public override FilterData GetEntryFilterData(int filterId)
		{
			return GetFilterData("EntryFilter", filterId);
		}

		/// <summary>
		/// Looks up one pay-period filter by id.
		/// </summary>
		public override FilterData GetPayPeriodFilterData(int filterId)
		{
			return GetFilterData("PayPeriodFilter", filterId);
		}

		/// <summary>
		/// Lists entry filters through the shared GetFilterDatas helper.
		/// </summary>
		public override IEnumerable<FilterData> GetAllEntryFilterDatas()
		{
			return GetFilterDatas("EntryFilter");
		}

		/// <summary>
		/// Lists pay-period filters through the shared GetFilterDatas helper.
		/// </summary>
		public override IEnumerable<FilterData> GetAllPayPeriodFilterDatas()
		{
			return GetFilterDatas("PayPeriodFilter");
		}
    }
}
