/*
 * Stores and loads jobs, time-worked entries and three kinds of saved filters in SQLite, and adds
 * the columns those queries need through a set of schema-migration methods. Each data method takes
 * the base class's _lockObject and passes SQL text to an Exec helper along with two callbacks: one
 * binds the ? parameters and one walks the result rows. Rows are mapped into data objects by
 * column position through shared private mappers, so a mapper's indices must match the SELECT
 * lists that use it. Each insert reads last_insert_rowid inside the same lock as its INSERT to
 * return the new id. The migration methods must run before the queries that select the columns
 * they add, or those queries refer to columns that do not exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Data.Sqlite
{
    /// <summary>
    /// Overrides the inherited job, entry and filter methods with SQL that also covers
    /// CurrentTagNames, CurrentAdjustments, ClockState, CurrentPauseDateTimeStarted, the entry
    /// Adjustments blob and the filter system-tag columns; _lockObject and the Exec helpers come
    /// from the base type.
    /// </summary>
    public class Version36SqliteDataConnector : Version32SqliteDataConnector
    {
        /// <summary>
        /// Declares no fields of its own; the proxy goes straight to the base class, which uses it
        /// for every statement run here.
        /// </summary>
        public Version36SqliteDataConnector(ISqliteProxy sqliteProxy) : base(sqliteProxy)
        {
        }

        /// <summary>
        /// Selects the 40 Job columns, indices 0 to 39, for one id and maps them with
        /// CreateJobDataFromStatement. The order of this column list must stay identical to the
        /// indices in that mapper. When no row has the id, SingleReadOrDefault supplies the result
        /// instead of the mapper.
        /// </summary>
        public override JobData GetJobData(int jobId)
        {
            // The lock covers preparing, binding and reading, so no other method that takes
            // _lockObject can use the connection in the middle of this statement.
            lock (_lockObject)
                return ExecSql(
                    "SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, TagNames, ExpectedMinutesWorkedPerDay, CurrentTagNames, CurrentAdjustments, ClockState, CurrentPauseDateTimeStarted FROM Job WHERE id = ?",
                    statement => { statement.BindParameter(1, jobId); },
                    statement => statement.SingleReadOrDefault(() => CreateJobDataFromStatement(statement)));
        }

        /// <summary>
        /// Runs the same 40-column select with no WHERE and sorts by name, so each job appears once
        /// and in name order. An empty Job table produces an empty list rather than an error in the
        /// code shown.
        /// </summary>
        public override IEnumerable<JobData> GetAllJobDatasAlphabetized()
        {
            // The read callback only appends to this local list, so the list is complete once the
            // Exec call returns and before the lock is released.
            var jobDatas = new List<JobData>();

            lock (_lockObject)
                ExecNoArgVoidQuerySql(
                    "SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, TagNames, ExpectedMinutesWorkedPerDay, CurrentTagNames, CurrentAdjustments, ClockState, CurrentPauseDateTimeStarted FROM Job ORDER BY name",
                    statement => statement.ForEachRead(() => { jobDatas.Add(CreateJobDataFromStatement(statement)); }));

            // The caller gets a fully built list, so enumerating it later does not touch the
            // database or need the lock.
            return jobDatas;
        }

        /// <summary>
        /// Overwrites every stored column of one Job row except id. The statement has 39 SET
        /// placeholders plus one for the WHERE, so 40 values are bound. A jobId with no matching
        /// row changes nothing.
        /// </summary>
        public override void UpdateJobData(int jobId, string jobName, string comment, double hourlyRate,
            double currentDateTimeStarted, int paymentFrequency, int payPeriodDay, int secondPayPeriodDay,
            double netPercentage, double seedPayPeriodEndDate, double payDeductionAmount, int durationIncrement,
            RoundingStrategy durationRoundingStrategy, int dailyOvertimeRate1, int dailyOvertimeRate2,
            int weeklyOvertimeRate1, int weeklyOvertimeRate2, int dailyNumberOfHoursForOvertime1,
            int dailyNumberOfHoursForOvertime2, int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2,
            int dailyNumberOfMinutesForOvertime1,
            int dailyNumberOfMinutesForOvertime2, int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2,
            int excludeDailyOvertimeFromWeeklyOvertimeCalculations, double lastActivityDate,
            double latitude, double longitude, double locationAccuracy, int locationShouldAutoUpdate,
            double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed, string tagNames, int expectedMinutesWorkedPerDay,
            string currentTagNames, byte[] currentAdjustments,
            JobClockState clockState, double currentPauseDateTimeStarted)
        {
            // Binding and executing happen under one lock acquisition, so another call cannot
            // interleave between the two.
            lock (_lockObject)
                ExecNonQuerySql(
                    "UPDATE Job set name = ?, comment = ?, currentHourlyRate = ?, currentDateTimeStarted = ?, paymentFrequency = ?, payPeriodDay = ?, secondPayPeriodDay = ?, netPercentage = ?, biweeklySeedPayPeriodEndDate = ?, payDeductionAmount = ?, durationIncrement = ?, durationRoundingStrategy = ?, dailyOvertimeRate1 = ?, dailyOvertimeRate2 = ?, weeklyOvertimeRate1 = ?, weeklyOvertimeRate2 = ?, dailyNumberOfHoursForOvertime1 = ?, dailyNumberOfHoursForOvertime2 = ?, weeklyNumberOfHoursForOvertime1 = ?, weeklyNumberOfHoursForOvertime2 = ?, dailyNumberOfMinutesForOvertime1 = ?, dailyNumberOfMinutesForOvertime2 = ?, weeklyNumberOfMinutesForOvertime1 = ?, weeklyNumberOfMinutesForOvertime2 = ?, excludeDailyOvertimeFromWeeklyOvertimeCalculations = ?, lastActivityDate = ?, locationLatitude = ?, locationLongitude = ?, locationAccuracy = ?, locationShouldAutoUpdate = ?, locationRadius = ?, clockedInDueToLocation = ?, locationLeaveActionSuppressed = ?, tagNames = ?, expectedMinutesWorkedPerDay = ?, CurrentTagNames = ?, CurrentAdjustments = ?, ClockState = ?, CurrentPauseDateTimeStarted = ? where id = ?",
                    statement =>
                    {
                        // SQLite parameters are numbered from 1, so the counter starts at 0 and is
                        // pre-incremented: jobName binds to 1, comment to 2, and jobId ends at 40.
                        // Adding a column means adding its SET clause and its bind at the same
                        // relative position; a missing or extra bind shifts every later value into
                        // the wrong column.
                        var i = 0;
                        statement.BindParameter(++i, jobName);
                        statement.BindParameter(++i, comment);
                        statement.BindParameter(++i, hourlyRate);
                        statement.BindParameter(++i, currentDateTimeStarted);
                        statement.BindParameter(++i, paymentFrequency);
                        statement.BindParameter(++i, payPeriodDay);
                        statement.BindParameter(++i, secondPayPeriodDay);
                        statement.BindParameter(++i, netPercentage);
                        statement.BindParameter(++i, seedPayPeriodEndDate);
                        statement.BindParameter(++i, payDeductionAmount);
                        statement.BindParameter(++i, durationIncrement);
                        // The rounding strategy is stored as its integer value;
                        // CreateJobDataFromStatement reads it back at index 12 as a plain int.
                        statement.BindParameter(++i, (int) durationRoundingStrategy);
                        statement.BindParameter(++i, dailyOvertimeRate1);
                        statement.BindParameter(++i, dailyOvertimeRate2);
                        statement.BindParameter(++i, weeklyOvertimeRate1);
                        statement.BindParameter(++i, weeklyOvertimeRate2);
                        statement.BindParameter(++i, dailyNumberOfHoursForOvertime1);
                        statement.BindParameter(++i, dailyNumberOfHoursForOvertime2);
                        statement.BindParameter(++i, weeklyNumberOfHoursForOvertime1);
                        statement.BindParameter(++i, weeklyNumberOfHoursForOvertime2);
                        statement.BindParameter(++i, dailyNumberOfMinutesForOvertime1);
                        statement.BindParameter(++i, dailyNumberOfMinutesForOvertime2);
                        statement.BindParameter(++i, weeklyNumberOfMinutesForOvertime1);
                        statement.BindParameter(++i, weeklyNumberOfMinutesForOvertime2);
                        // This flag and the other location and overtime flags are plain ints here;
                        // the method stores whatever the caller passes.
                        statement.BindParameter(++i, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
                        statement.BindParameter(++i, lastActivityDate);
                        statement.BindParameter(++i, latitude);
                        statement.BindParameter(++i, longitude);
                        statement.BindParameter(++i, locationAccuracy);
                        statement.BindParameter(++i, locationShouldAutoUpdate);
                        statement.BindParameter(++i, locationRadius);
                        statement.BindParameter(++i, clockedInDueToLocation);
                        statement.BindParameter(++i, locationLeaveActionSuppressed);
                        statement.BindParameter(++i, tagNames);
                        statement.BindParameter(++i, expectedMinutesWorkedPerDay);
                        statement.BindParameter(++i, currentTagNames);
                        // The adjustments byte array is stored as a blob; it comes back through
                        // GetBytesOrNull at index 37 of the job select.
                        statement.BindParameter(++i, currentAdjustments);
                        // The clock state is stored as an int, and the mapper casts index 38 back
                        // to JobClockState, so the enum's numeric values are what is persisted.
                        statement.BindParameter(++i, (int) clockState);
                        statement.BindParameter(++i, currentPauseDateTimeStarted);
                        // The 40th value fills the WHERE placeholder and picks the row; it is not
                        // one of the SET columns.
                        statement.BindParameter(++i, jobId);
                    });
        }

        /// <summary>
        /// Inserts one Job row and returns its new id. The column list leaves out id, comment and
        /// currentDateTimeStarted, so this method sets none of them; only the other 37 columns
        /// receive the passed values.
        /// </summary>
        public override int InsertJobData(string jobName, double hourlyRate, int paymentFrequency, int payPeriodDay,
            int secondPayPeriodDay, double netPercentage, double seedPayPeriodEndDate,
            double payDeductionAmount, int durationIncrement, RoundingStrategy durationRoundingStrategy,
            int dailyOvertimeRate1, int dailyOvertimeRate2,
            int weeklyOvertimeRate1, int weeklyOvertimeRate2, int dailyNumberOfHoursForOvertime1,
            int dailyNumberOfHoursForOvertime2, int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2,
            int dailyNumberOfMinutesForOvertime1,
            int dailyNumberOfMinutesForOvertime2, int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2,
            int excludeDailyOvertimeFromWeeklyOvertimeCalculations, double lastActivityDate,
            double latitude, double longitude, double locationAccuracy, int locationShouldAutoUpdate,
            double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed, string tagNames, int expectedMinutesWorkedPerDay,
            string currentTagNames, byte[] currentAdjustments,
            JobClockState clockState, double currentPauseDateTimeStarted)
        {
            // The INSERT and the last_insert_rowid query share one lock block. last_insert_rowid
            // reports the most recent insert on the connection, so another insert made between the
            // two statements would make it return that row's id instead.
            lock (_lockObject)
            {
                ExecNonQuerySql(
                    "INSERT INTO Job (name, currentHourlyRate, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, tagNames, expectedMinutesWorkedPerDay, CurrentTagNames, CurrentAdjustments, ClockState, CurrentPauseDateTimeStarted) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    statement =>
                    {
                        // Binds 1 to 37 follow the INSERT column list, not UpdateJobData's order.
                        // Because comment is absent, hourlyRate is parameter 2 here, while it is 3
                        // in the update.
                        var i = 0;
                        statement.BindParameter(++i, jobName);
                        statement.BindParameter(++i, hourlyRate);
                        statement.BindParameter(++i, paymentFrequency);
                        statement.BindParameter(++i, payPeriodDay);
                        statement.BindParameter(++i, secondPayPeriodDay);
                        statement.BindParameter(++i, netPercentage);
                        statement.BindParameter(++i, seedPayPeriodEndDate);
                        statement.BindParameter(++i, payDeductionAmount);
                        statement.BindParameter(++i, durationIncrement);
                        // Same enum-to-int conversion as in UpdateJobData, so rows written by
                        // either path read back identically.
                        statement.BindParameter(++i, (int) durationRoundingStrategy);
                        statement.BindParameter(++i, dailyOvertimeRate1);
                        statement.BindParameter(++i, dailyOvertimeRate2);
                        statement.BindParameter(++i, weeklyOvertimeRate1);
                        statement.BindParameter(++i, weeklyOvertimeRate2);
                        statement.BindParameter(++i, dailyNumberOfHoursForOvertime1);
                        statement.BindParameter(++i, dailyNumberOfHoursForOvertime2);
                        statement.BindParameter(++i, weeklyNumberOfHoursForOvertime1);
                        statement.BindParameter(++i, weeklyNumberOfHoursForOvertime2);
                        statement.BindParameter(++i, dailyNumberOfMinutesForOvertime1);
                        statement.BindParameter(++i, dailyNumberOfMinutesForOvertime2);
                        statement.BindParameter(++i, weeklyNumberOfMinutesForOvertime1);
                        statement.BindParameter(++i, weeklyNumberOfMinutesForOvertime2);
                        statement.BindParameter(++i, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
                        statement.BindParameter(++i, lastActivityDate);
                        statement.BindParameter(++i, latitude);
                        statement.BindParameter(++i, longitude);
                        statement.BindParameter(++i, locationAccuracy);
                        statement.BindParameter(++i, locationShouldAutoUpdate);
                        statement.BindParameter(++i, locationRadius);
                        statement.BindParameter(++i, clockedInDueToLocation);
                        statement.BindParameter(++i, locationLeaveActionSuppressed);
                        statement.BindParameter(++i, tagNames);
                        statement.BindParameter(++i, expectedMinutesWorkedPerDay);
                        statement.BindParameter(++i, currentTagNames);
                        statement.BindParameter(++i, currentAdjustments);
                        // The clock state goes in as its integer value, matching how UpdateJobData
                        // writes it and how the mapper reads index 38.
                        statement.BindParameter(++i, (int) clockState);
                        statement.BindParameter(++i, currentPauseDateTimeStarted);
                    });
                // Reads the single row returned by last_insert_rowid and takes column 0 as an
                // Int32; this is the value returned as the job id.
                return ExecNoArgQuerySql("SELECT last_insert_rowid()", statement => statement.SingleRead(() => statement.GetInt32(0)));
            }
        }

        /// <summary>
        /// Returns the jobs listed in ExportJobs, sorted by name. The inner join drops jobs with no
        /// ExportJobs row, and a job whose id appears in ExportJobs more than once comes back once
        /// per matching row.
        /// </summary>
        public override IEnumerable<JobData> GetExportJobs()
        {
            // Declared outside the lock so it can be returned after the lock block ends; it is
            // assigned inside the lock before any read.
            List<JobData> jobDatas;

            lock (_lockObject)
            {
                jobDatas = new List<JobData>();

                // The column list matches GetJobData's 40 columns in the same order, which lets
                // the shared mapper read it; the callback parameter is named vdbe here but is the
                // same cursor type.
                ExecNoArgVoidQuerySql(
                    "SELECT id, name, comment, currentHourlyRate, currentDateTimeStarted, paymentFrequency, payPeriodDay, secondPayPeriodDay, netPercentage, biweeklySeedPayPeriodEndDate, payDeductionAmount, durationIncrement, durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, lastActivityDate, locationLatitude, locationLongitude, locationAccuracy, locationShouldAutoUpdate, locationRadius, clockedInDueToLocation, locationLeaveActionSuppressed, tagNames, ExpectedMinutesWorkedPerDay, CurrentTagNames, CurrentAdjustments, ClockState, CurrentPauseDateTimeStarted FROM Job JOIN ExportJobs ON (Job.id = ExportJobs.jobid) ORDER BY name",
                    vdbe => { vdbe.ForEachRead(() => { jobDatas.Add(CreateJobDataFromStatement(vdbe)); }); });
            }

            // The list is complete here; an empty ExportJobs table gives an empty list.
            return jobDatas;
        }

        /// <summary>
        /// Maps the current row by position, so indices 0 to 39 must match the SELECT lists in
        /// GetJobData, GetAllJobDatasAlphabetized and GetExportJobs, which all use the same column
        /// order. Text columns use GetStringOrNull, blobs use GetBytesOrNull, and index 38 is cast
        /// to JobClockState. Reordering any of those SELECT lists without changing this mapper
        /// would load values into the wrong properties.
        /// </summary>
        private JobData CreateJobDataFromStatement(ISqliteCursorProxy cursor)
        {
            return new JobData
            {
                JobId = cursor.GetInt32(0),
                JobName = cursor.GetStringOrNull(1),
                Comment = cursor.GetStringOrNull(2),
                HourlyRate = cursor.GetFloat(3),
                CurrentDateTimeStartedSince1970 = cursor.GetDouble(4),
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
                ExpectedMinutesWorkedPerDay = cursor.GetInt32(35),
                CurrentTagNames = cursor.GetStringOrNull(36),
                CurrentAdjustments = cursor.GetBytesOrNull(37),
                ClockState = (JobClockState)cursor.GetInt32(38),
                CurrentPauseDateTimeStartedSince1970 = cursor.GetDouble(39)
            };
        }

        /// <summary>
        /// Inserts one TimeWorkedEntry and returns its id. Parameters 1 to 11 follow the column
        /// list: currentTimeZoneName fills the timeZone column, tagNamesEncodedAsString fills
        /// tagNames, and the adjustments blob fills position 11.
        /// </summary>
        public override int InsertTimeWorkedEntryData(int jobId, double dateTimeStarted, double dateTimeEnded,
            double effectiveHourlyRate, string comment, string currentTimeZoneName, int excludeFromOvertimeCalculations,
            int clockedInDueToLocation, int clockedOutDueToLocation, string tagNamesEncodedAsString, byte[] adjustments)
        {
            // As with InsertJobData, the lock spans both the INSERT and the last_insert_rowid
            // read, so the id returned belongs to this insert.
            lock (_lockObject)
            {
                ExecNonQuerySql(
                    "INSERT INTO TimeWorkedEntry (jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, comment, timeZone, excludeFromOvertimeCalculations, clockedInDueToLocation, clockedOutDueToLocation, tagNames, adjustments) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    statement =>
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
                        statement.BindParameter(10, tagNamesEncodedAsString);
                        statement.BindParameter(11, adjustments);
                    });
                // The new row id is read as an Int32 from the single result row.
                return ExecNoArgQuerySql("SELECT last_insert_rowid()", statement => statement.SingleRead(() => statement.GetInt32(0)));
            }
        }

        /// <summary>
        /// Rewrites every stored field of one entry except jobId, which is not in the SET list, so
        /// this method cannot move an entry to another job. The ten SET values bind to 1 to 10, and
        /// the entry id fills the WHERE at 11.
        /// </summary>
        public override void UpdateTimeWorkedEntryData(int timeWorkedEntryId, double dateTimeStarted, double dateTimeEnded,
            double effectiveHourlyRate, string comment, string currentTimeZoneName, int excludeFromOvertimeCalculations,
            int clockedInDueToLocation, int clockedOutDueToLocation, string tagNamesEncodedAsString, byte[] adjustments)
        {
            lock (_lockObject)
                ExecNonQuerySql(
                    "UPDATE TimeWorkedEntry SET dateTimeStarted = ?, dateTimeEnded = ?, effectiveHourlyRate = ?, comment = ?, timeZone = ?, excludeFromOvertimeCalculations = ?, clockedInDueToLocation = ?, clockedOutDueToLocation = ?, tagNames = ?, adjustments = ? WHERE id = ?",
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
                        statement.BindParameter(10, adjustments);
                        statement.BindParameter(11, timeWorkedEntryId);
                    });
        }

        /// <summary>
        /// Returns one job's entries whose start stamp is at or after newerThanUnixTimestamp,
        /// sorted by end stamp from newest to oldest. The comparison is inclusive: with a threshold
        /// of 1000, an entry starting at 1000 is returned and one starting at 999 is not.
        /// </summary>
        public override IEnumerable<TimeWorkedEntryData> GetNewerTimeWorkedEntryDatasByJobId(int jobId,
            double newerThanUnixTimestamp, System.Threading.CancellationToken token)
        {
            lock (_lockObject)
            {
                // The list is local to this call and filled entirely inside the lock before it is
                // returned.
                var timeWorkedEntryDatas = new List<TimeWorkedEntryData>();

                ExecSql(
                    "SELECT id, jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, comment, timeZone, excludeFromOvertimeCalculations, clockedInDueToLocation, clockedOutDueToLocation, tagNames, adjustments FROM TimeWorkedEntry WHERE jobId = ? AND dateTimeStarted >= ? ORDER BY dateTimeEnded DESC",
                    statement =>
                    {
                        statement.BindParameter(1, jobId);
                        statement.BindParameter(2, newerThanUnixTimestamp);
                    }, statement =>
                    {
                        statement.ForEachRead(() =>
                        {
                            // Indices follow the SELECT list: 0 is the entry id, 2 and 3 are the
                            // start and end stamps, 6 is the timeZone text and 11 is the
                            // adjustments blob.
                            timeWorkedEntryDatas.Add(new TimeWorkedEntryData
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
                                TagNames = statement.GetStringOrNull(10),
                                Adjustments = statement.GetBytesOrNull(11)
                            });
                        });
                    });

                return timeWorkedEntryDatas;
            }
        }

        /// <summary>
        /// Returns every entry of one job. The result is sorted by end stamp, newest first, and
        /// then by Id descending, so entries with equal end stamps still come out in a fixed order,
        /// with the higher id first.
        /// </summary>
        public override IEnumerable<TimeWorkedEntryData> GetTimeWorkedEntryDataByJobId(int jobId, System.Threading.CancellationToken token)
        {
            lock (_lockObject)
            {
                // The list is built under the lock, so the result reflects one consistent pass
                // over the rows.
                var timeWorkedEntryDatas = new List<TimeWorkedEntryData>();

                ExecSql(
                    "SELECT id, jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, comment, timeZone, excludeFromOvertimeCalculations, clockedInDueToLocation, clockedOutDueToLocation, tagNames, adjustments FROM TimeWorkedEntry WHERE jobId = ? ORDER BY dateTimeEnded DESC, Id DESC",
                    statement => { statement.BindParameter(1, jobId); }, statement =>
                    {
                        statement.ForEachRead(() =>
                        {
                            // Uses the same index layout as GetNewerTimeWorkedEntryDatasByJobId,
                            // since both queries select the same twelve columns in the same order.
                            timeWorkedEntryDatas.Add(new TimeWorkedEntryData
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
                                TagNames = statement.GetStringOrNull(10),
                                Adjustments = statement.GetBytesOrNull(11)
                            });
                        });
                    });

                return timeWorkedEntryDatas;
            }
        }

        /// <summary>
        /// Loads one entry joined with its job's rounding and overtime settings. Because the join
        /// is inner, an entry whose jobId has no Job row returns nothing, and the method then
        /// returns null.
        /// </summary>
        public override TimeWorkedEntryWithJobDetailsData GetTimeWorkedEntryWithJobDetailsDataById(int timeWorkedEntryId)
        {
            // Stays null unless the read callback sees a row, which is how "not found" reaches the
            // caller.
            TimeWorkedEntryWithJobDetailsData data = null;

            // The lock covers the whole select, so the entry and job values in the result come
            // from a single read.
            lock (_lockObject)
                ExecSql(
                    "SELECT timeWorkedEntry.id, jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, TimeWorkedEntry.comment, job.name, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, TimeWorkedEntry.adjustments FROM TimeWorkedEntry JOIN Job ON (TimeWorkedEntry.jobId = Job.id) WHERE TimeWorkedEntry.Id = ?",
                    statement => { statement.BindParameter(1, timeWorkedEntryId); }, statement =>
                    {
                        // Each row read overwrites data. With the WHERE on the entry id, at most
                        // one row is expected; if more came back, the last one would win.
                        statement.ForEachRead(() =>
                        {
                            // Columns 7 and 8 come from the job's durationIncrement and
                            // durationRoundingStrategy, and column 7 is stored as
                            // DurationRoundingIncrement. Column 22 holds the job-level overtime
                            // exclusion flag and column 23 the entry-level flag, so the two must
                            // not be swapped.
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
                                ClockedOutDueToLocation = statement.GetInt32(25),
                                TagNames = statement.GetStringOrNull(26),
                                Adjustments = statement.GetBytesOrNull(27)
                            };
                        });
                    });

            return data;
        }

        /// <summary>
        /// Returns all entries of all jobs, each combined with its job's pay, overtime and tag
        /// settings, sorted by end stamp from newest to oldest. Entries whose job row is missing
        /// are dropped by the inner join.
        /// </summary>
        public override IEnumerable<TimeWorkedEntryForPayCalcData> GetTimeWorkedEntriesForPayCalcDatas(System.Threading.CancellationToken cancellationToken)
        {
            // Declared outside the lock so it can be returned after the lock is released; it is
            // assigned before the query runs.
            List<TimeWorkedEntryForPayCalcData> timeWorkedEntriesForPayCalcDatas;

            lock (_lockObject)
            {
                timeWorkedEntriesForPayCalcDatas = new List<TimeWorkedEntryForPayCalcData>();

                // The cancellation token is handed to ForEachRead, so the row loop can stop before
                // all rows are read.
                ExecNoArgVoidQuerySql(
                    "SELECT timeWorkedEntry.id, jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames, TimeWorkedEntry.adjustments FROM TimeWorkedEntry JOIN Job ON (TimeWorkedEntry.jobId = Job.id) ORDER BY dateTimeEnded DESC",
                    statement => { statement.ForEachRead(() => timeWorkedEntriesForPayCalcDatas.Add(GetTimeWorkedEntryForPayCalcDataFromCurrentRow(statement)), cancellationToken); });

                // After a cancellation the partly filled list is discarded and an empty sequence
                // returned, so a caller never treats a truncated set of entries as the full set.
                // The check runs inside the lock, straight after the read.
                if (cancellationToken.IsCancellationRequested)
                    return Enumerable.Empty<TimeWorkedEntryForPayCalcData>();
            }

            return timeWorkedEntriesForPayCalcDatas;
        }

        /// <summary>
        /// Shared mapper for the 35-column pay-calculation select used by
        /// GetTimeWorkedEntriesForPayCalcDatas and by all four queries in
        /// GetTimeWorkedEntriesForExport, so every one of those queries must keep this column
        /// order. Index 32 holds the entry's tag names and 33 the job's. Index 29 is the entry's
        /// overtime exclusion flag and 28 the job's.
        /// </summary>
        private static TimeWorkedEntryForPayCalcData GetTimeWorkedEntryForPayCalcDataFromCurrentRow(ISqliteCursorProxy cursor)
        {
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
                JobTagNames = cursor.GetStringOrNull(33),
                Adjustments = cursor.GetBytesOrNull(34)
            };
        }

        /// <summary>
        /// Chooses one of four queries. exportByJob adds a join with ExportJobs, so only jobs
        /// listed there are included, and a non-null fromDate adds a range filter on
        /// dateTimeStarted. Every variant sorts by job name ascending, then by end stamp
        /// descending, and uses the shared pay-calc mapper.
        /// </summary>
        public override IEnumerable<TimeWorkedEntryForPayCalcData> GetTimeWorkedEntriesForExport(bool exportByJob, DateTime? fromDate, DateTime? toDate)
        {
            lock (_lockObject)
            {
                // The list is created inside the lock and filled by whichever query runs.
                var timeWorkedEntriesForPayCalcDatas = new List<TimeWorkedEntryForPayCalcData>();

                // With no fromDate the whole history is read and toDate is not looked at.
                if (fromDate == null)
                {
                    string query;

                    // exportByJob chooses the variant with the extra ExportJobs join; the other
                    // variant includes every job that has entries.
                    if (exportByJob)
                        query =
                            "SELECT timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames, TimeWorkedEntry.adjustments FROM Job JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) JOIN ExportJobs ON (job.id = exportJobs.jobId) ORDER BY job.Name ASC, dateTimeEnded DESC";
                    else
                        query =
                            "SELECT timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames, TimeWorkedEntry.adjustments FROM Job JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) ORDER BY job.Name ASC, dateTimeEnded DESC";

                    // Neither unfiltered query has placeholders, so the no-argument helper is
                    // used.
                    ExecNoArgVoidQuerySql(query,
                        statement => { statement.ForEachRead(() => timeWorkedEntriesForPayCalcDatas.Add(GetTimeWorkedEntryForPayCalcDataFromCurrentRow(statement))); });
                }
                else
                {
                    string query;

                    // The same export choice as above, now with two placeholders for the date
                    // range.
                    if (exportByJob)
                        query =
                            "SELECT timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames, TimeWorkedEntry.adjustments FROM Job JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) JOIN ExportJobs ON (job.id = exportJobs.jobId) WHERE dateTimeStarted >= ? and dateTimeStarted < ? ORDER BY job.Name ASC, dateTimeEnded DESC";
                    else
                        query =
                            "SELECT timeWorkedEntry.id, timeWorkedEntry.jobId, dateTimeStarted, dateTimeEnded, effectiveHourlyRate, timeWorkedEntry.comment, job.name, job.paymentFrequency, job.payPeriodDay, job.secondPayPeriodDay, job.netPercentage, job.biweeklySeedPayPeriodEndDate, job.payDeductionAmount, job.durationIncrement, job.durationRoundingStrategy, dailyOvertimeRate1, dailyOvertimeRate2, weeklyOvertimeRate1, weeklyOvertimeRate2, dailyNumberOfHoursForOvertime1, dailyNumberOfHoursForOvertime2, weeklyNumberOfHoursForOvertime1, weeklyNumberOfHoursForOvertime2, timeZone, dailyNumberOfMinutesForOvertime1, dailyNumberOfMinutesForOvertime2, weeklyNumberOfMinutesForOvertime1, weeklyNumberOfMinutesForOvertime2, excludeDailyOvertimeFromWeeklyOvertimeCalculations, excludeFromOvertimeCalculations, TimeWorkedEntry.clockedInDueToLocation, TimeWorkedEntry.clockedOutDueToLocation, TimeWorkedEntry.tagNames, job.tagNames, TimeWorkedEntry.adjustments FROM Job JOIN TimeWorkedEntry ON (job.id = timeWorkedEntry.jobId) WHERE dateTimeStarted >= ? and dateTimeStarted < ? ORDER BY job.Name ASC, dateTimeEnded DESC";

                    // ExecSql is used here because the ranged queries need a bind callback for the
                    // two timestamps.
                    ExecSql(query,
                        statement =>
                        {
                            // fromDate and toDate both have Value read here, so this branch needs
                            // toDate to have a value whenever fromDate does. Both are reduced with
                            // JustLocalDate before they become Unix timestamps.
                            var startDate = fromDate.Value.JustLocalDate();
                            var endDate = toDate.Value.JustLocalDate();
                            statement.BindParameter(1, startDate.ToUnixTimestamp());
                            // The upper bound is the converted end date plus one day minus one
                            // second, which is 86,399 seconds later. If endDate converts to T, an
                            // entry starting at T + 86,398 is included, while one starting at T +
                            // 86,399 or later is excluded by the strict less-than.
                            statement.BindParameter(2,
                                endDate.Add(TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1))).ToUnixTimestamp());
                        }, statement =>
                        {
                            statement.ForEachRead(() =>
                            {
                                timeWorkedEntriesForPayCalcDatas.Add(
                                    GetTimeWorkedEntryForPayCalcDataFromCurrentRow(statement));
                            });
                        });
                }

                // With either branch the list is returned complete. A range or join that matches
                // nothing returns an empty list.
                return timeWorkedEntriesForPayCalcDatas;
            }
        }

        /// <summary>
        /// Reads every row of the given filter table. The table name is spliced into the SQL text
        /// because parameters cannot name tables; the callers shown pass only the literals
        /// JobFilter, EntryFilter and PayPeriodFilter. There is no ORDER BY, so row order is
        /// whatever SQLite returns.
        /// </summary>
        private IEnumerable<FilterData> GetFilterDatas(string filterTable)
        {
            var filterDatas = new List<FilterData>();

            // The lock covers the whole read, and the list is returned after it is released.
            lock (_lockObject)
                ExecNoArgVoidQuerySql(
                    $"SELECT Id, Name, DateRange, StartDate, EndDate, TagNames, ExcludeTagNames, SystemTagNames, ExcludeSystemTagNames FROM {filterTable}",
                    statement => { statement.ForEachRead(() => filterDatas.Add(CreateFilterDataFromStatement(statement))); });

            return filterDatas;
        }

        /// <summary>
        /// Indices 0 and 1 are Id and Name, and 5 to 8 are TagNames through ExcludeSystemTagNames
        /// in the SELECT lists of GetFilterDatas and GetFilterData, so both queries must keep that
        /// column order.
        /// </summary>
        private static FilterData CreateFilterDataFromStatement(ISqliteCursorProxy statement)
        {
            return new FilterData
            {
                FilterId = statement.GetInt32(0),
                Name = statement.GetStringOrNull(1),
                TagNames = statement.GetStringOrNull(5),
                ExcludeTagNames = statement.GetStringOrNull(6),
                SystemTagNames = statement.GetStringOrNull(7),
                ExcludeSystemTagNames = statement.GetStringOrNull(8)
            };
        }

        /// <summary>
        /// Loads one filter row by Id from the named table, with the same column list and mapper as
        /// GetFilterDatas; a missing Id is handled by SingleReadOrDefault instead of the mapper.
        /// </summary>
        private FilterData GetFilterData(string filterTable, int filterId)
        {
            lock (_lockObject)
                return ExecSql($"SELECT Id, Name, DateRange, StartDate, EndDate, TagNames, ExcludeTagNames, SystemTagNames, ExcludeSystemTagNames FROM {filterTable} WHERE Id = ?",
                    statement => statement.BindParameter(1, filterId),
                    statement => statement.SingleReadOrDefault(() => CreateFilterDataFromStatement(statement)));
        }

        /// <summary>
        /// Inserts one filter row into the named table and returns its new id. The table name is
        /// spliced into the text, while the eight values go in as parameters.
        /// </summary>
        private int InsertFilterData(string filterTable, string name, string tagNames, string excludeTagNames, string systemTagNames,
            string excludeSystemTagNames)
        {
            // The lock spans the INSERT and the last_insert_rowid read, so the returned id is this
            // row's.
            lock (_lockObject)
            {
                ExecNonQuerySql(
                    $"INSERT INTO {filterTable} (Name, DateRange, StartDate, EndDate, TagNames, ExcludeTagNames, SystemTagNames, ExcludeSystemTagNames) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                    statement =>
                    {
                        var i = 0;
                        statement.BindParameter(++i, name);
                        // Parameters 2, 3 and 4 fill DateRange, StartDate and EndDate with 0,
                        // since this method takes no values for them.
                        statement.BindParameter(++i, 0);
                        statement.BindParameter(++i, 0);
                        statement.BindParameter(++i, 0);
                        statement.BindParameter(++i, tagNames);
                        statement.BindParameter(++i, excludeTagNames);
                        statement.BindParameter(++i, systemTagNames);
                        statement.BindParameter(++i, excludeSystemTagNames);
                    });

                // Reads the new filter row's id from last_insert_rowid as an Int32.
                return ExecNoArgQuerySql("SELECT last_insert_rowid()", statement => statement.SingleRead(() => statement.GetInt32(0)));
            }
        }

        /// <summary>
        /// This wrapper and the two below differ only in the table literal they pass to
        /// InsertFilterData.
        /// </summary>
        public override int InsertJobFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            return InsertFilterData("JobFilter", name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        public override int InsertEntryFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            return InsertFilterData("EntryFilter", name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        public override int InsertPayPeriodFilterData(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            return InsertFilterData("PayPeriodFilter", name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        /// <summary>
        /// Updates the name and the four tag-list columns of one filter. DateRange, StartDate and
        /// EndDate are not in the SET list, so they keep their stored values. filterId is the sixth
        /// bind and fills the WHERE.
        /// </summary>
        private void UpdateFilterData(string tableName, int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            // One lock acquisition covers the bind and the execute.
            lock (_lockObject)
                ExecNonQuerySql(
                    $"UPDATE {tableName} set Name = ?, TagNames = ?, ExcludeTagNames = ?, SystemTagNames = ?, ExcludeSystemTagNames = ? WHERE Id = ?",
                    statement =>
                    {
                        var i = 0;
                        statement.BindParameter(++i, name);
                        statement.BindParameter(++i, tagNames);
                        statement.BindParameter(++i, excludeTagNames);
                        statement.BindParameter(++i, systemTagNames);
                        statement.BindParameter(++i, excludeSystemTagNames);
                        statement.BindParameter(++i, filterId);
                    });
        }

        /// <summary>
        /// This wrapper and the two below fix the table name so that callers cannot pass one
        /// themselves.
        /// </summary>
        public override void UpdateJobFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            UpdateFilterData("JobFilter", filterId, name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        public override void UpdateEntryFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            UpdateFilterData("EntryFilter", filterId, name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        public override void UpdatePayPeriodFilterData(int filterId, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            UpdateFilterData("PayPeriodFilter", filterId, name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        /// <summary>
        /// Deletes one filter row by Id from the named table; an Id with no row deletes nothing.
        /// </summary>
        private void DeleteFilterData(string filterTable, int filterId)
        {
            lock (_lockObject)
                ExecNonQuerySql(
                    $"DELETE FROM {filterTable} WHERE Id = ?",
                    statement => statement.BindParameter(1, filterId));
        }

        /// <summary>
        /// This wrapper and the two after it choose the filter table by literal name and delegate
        /// the delete.
        /// </summary>
        public override void DeleteJobFilterData(int filterId)
        {
            DeleteFilterData("JobFilter", filterId);
        }

        public override void DeleteEntryFilterData(int filterId)
        {
            DeleteFilterData("EntryFilter", filterId);
        }

        public override void DeletePayPeriodFilterData(int filterId)
        {
            DeleteFilterData("PayPeriodFilter", filterId);
        }

        /// <summary>
        /// This getter and the five that follow pass a fixed table name to GetFilterDatas or
        /// GetFilterData, so all three filter kinds share one column layout and mapper.
        /// </summary>
        public override IEnumerable<FilterData> GetAllJobFilterDatas()
        {
            return GetFilterDatas("JobFilter");
        }

        public override FilterData GetJobFilterData(int filterId)
        {
            return GetFilterData("JobFilter", filterId);
        }

        public override FilterData GetEntryFilterData(int filterId)
        {
            return GetFilterData("EntryFilter", filterId);
        }

        public override FilterData GetPayPeriodFilterData(int filterId)
        {
            return GetFilterData("PayPeriodFilter", filterId);
        }

        public override IEnumerable<FilterData> GetAllEntryFilterDatas()
        {
            return GetFilterDatas("EntryFilter");
        }

        public override IEnumerable<FilterData> GetAllPayPeriodFilterDatas()
        {
            return GetFilterDatas("PayPeriodFilter");
        }

        /// <summary>
        /// Adds the CurrentTagNames column, which the job selects and writes in this class depend
        /// on. With no DEFAULT clause, SQLite gives existing rows NULL in the new column. SQLite
        /// rejects adding a column that already exists, so a second run fails.
        /// </summary>
        public void AddCurrentTagNamesToJobTable()
        {
            // The helper takes a binding callback, and this statement has no placeholders, so a
            // no-op callback is passed.
            ExecNonQuerySql("ALTER TABLE Job ADD COLUMN CurrentTagNames TEXT", statement => { /* nothing to bind */ });
        }

        /// <summary>
        /// Adds the entry-level Adjustments blob, which the TimeWorkedEntry inserts, updates and
        /// selects above refer to; existing entries get NULL.
        /// </summary>
        public void AddAdjustmentsToTimeWorkedEntryTable()
        {
            ExecNonQuerySql("ALTER TABLE TimeWorkedEntry ADD COLUMN Adjustments BLOB", statement => { /* nothing to bind */ });
        }

        /// <summary>
        /// Adds CurrentAdjustments to Job; the job selects read it at index 37, so it must exist
        /// before those selects run.
        /// </summary>
        public void AddAdjustmentsToJobTable()
        {
            ExecNonQuerySql("ALTER TABLE Job ADD COLUMN CurrentAdjustments BLOB", statement => { /* nothing to bind */ });
        }

        /// <summary>
        /// The two columns are added first because the UPDATE that follows refers to ClockState.
        /// The UPDATE then sets ClockState to 1 on rows whose CurrentDateTimeStarted is greater
        /// than 0. Other rows keep the NULL that SQLite gives a newly added column, and
        /// CurrentPauseDateTimeStarted is left NULL on all rows.
        /// </summary>
        public void AddPauseSupportColumnsToJobTable()
        {
            ExecNonQuerySql("ALTER TABLE Job ADD COLUMN ClockState INT", statement => { /* nothing to bind */ });
            ExecNonQuerySql("ALTER TABLE Job ADD COLUMN CurrentPauseDateTimeStarted REAL", statement => { /* nothing to bind */ });
            // string.Format only writes the literal 1 into the SQL text, so nothing is bound and
            // the callback stays empty.
            ExecNonQuerySql(string.Format("UPDATE Job SET ClockState = {0} WHERE CurrentDateTimeStarted > 0", 1), statement => { /* nothing to bind */ });
        }

        /// <summary>
        /// Adds SystemTagNames and ExcludeSystemTagNames to each of the three filter tables, six
        /// columns in all. The filter selects, inserts and updates above name these columns, so
        /// this must run before any of them. Because each ALTER is a separate statement, a failure
        /// stops the remaining ALTERs from running.
        /// </summary>
        public void AddSystemTagsToFiltersTables()
        {
            ExecNonQuerySql("ALTER TABLE JobFilter ADD COLUMN SystemTagNames TEXT", statement => { /* nothing to bind */ });
            ExecNonQuerySql("ALTER TABLE JobFilter ADD COLUMN ExcludeSystemTagNames TEXT", statement => { /* nothing to bind */ });
            ExecNonQuerySql("ALTER TABLE EntryFilter ADD COLUMN SystemTagNames TEXT", statement => { /* nothing to bind */ });
            ExecNonQuerySql("ALTER TABLE EntryFilter ADD COLUMN ExcludeSystemTagNames TEXT", statement => { /* nothing to bind */ });
            ExecNonQuerySql("ALTER TABLE PayPeriodFilter ADD COLUMN SystemTagNames TEXT", statement => { /* nothing to bind */ });
            ExecNonQuerySql("ALTER TABLE PayPeriodFilter ADD COLUMN ExcludeSystemTagNames TEXT", statement => { /* nothing to bind */ });
        }
    }
}
