/*
 * Translates between the app's domain objects (jobs, time worked entries, pay calc entries,
 * filters, export settings, tags and settings) and the flat rows that an IDataConnector reads and
 * writes. On the way out, enums become ints, flags become 1 or 0, dates become Unix timestamps,
 * tag sets become '|'-joined strings, and adjustment lists become binary through AdjustmentsCoder.
 * On the way in, the same fields are rebuilt, and entry dates and adjustments are interpreted in
 * the time zone id stored with each entry, through TimeZoneDateTimeAdjuster. Calls that change
 * jobs or entries post DataManagerChangedJobOrTimeDataNotification after the connector call
 * returns, and calls that change filters post DataManagerChangedFilterDataNotification. Every read
 * and write goes through the current connector, which the DataConnector setter can replace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Enum = System.Enum;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    /// <summary>
    /// Serves both the settings interface and the data interface from one object. It keeps no
    /// cached rows, so each method reaches the connector on every call and always sees the current
    /// stored data.
    /// </summary>
    public class DataManager : IUserSettingsProvider, IDataManager
    {
        /// <summary>
        /// Wraps the same _timeZoneHelper instance, so entry dates are adjusted with the same zone
        /// rules that supply the zone id saved on insert and update.
        /// </summary>
        private readonly TimeZoneDateTimeAdjuster _timeZoneAdjuster;
        /// <summary>
        /// This is not readonly because the DataConnector setter can swap it. Method groups such as
        /// _dataConnector.InsertJobFilterData are bound to whichever connector is current at the
        /// moment of the call.
        /// </summary>
        private IDataConnector _dataConnector;

        /// <summary>
        /// Supplies the system default zone id. It is written with each saved entry and used to
        /// decode job adjustments, which have no stored zone of their own.
        /// </summary>
        private readonly ITimeZoneHelper _timeZoneHelper = new NodaTimeTimeZoneHelper();
        /// <summary>
        /// Converts adjustment arrays to and from the binary blobs kept in job and entry rows.
        /// </summary>
        private readonly AdjustmentsCoder _adjustmentsCoder = new AdjustmentsCoder();

        /// <summary>
        /// The connector is stored without a null check here. Only the setter rejects null.
        /// </summary>
        public DataManager(IDataConnector dataConnector)
        {
            _dataConnector = dataConnector;
            // Field initializers run before the constructor body, so _timeZoneHelper is already
            // assigned when the adjuster is built.
            _timeZoneAdjuster = new TimeZoneDateTimeAdjuster(_timeZoneHelper);
        }

        /// <summary>
        /// This property is write only. It replaces the connector for all later calls on this
        /// instance, and existing domain objects are not reloaded.
        /// </summary>
        public IDataConnector DataConnector
        {
            set
            {
                if (value == null)
                {
                    // A null value throws before the field is touched, so the previous connector
                    // stays in use.
                    throw new Exception("value cannot be null.");
                }
                _dataConnector = value;
            }
        }

        /// <summary>
        /// Converts each pay calc row into a TimeWorkedEntryForPayCalc. The result is either the
        /// complete list or, if cancellation is seen, an empty sequence, never a partial list. If
        /// the connector returns no rows, the result is an empty list.
        /// </summary>
        public IEnumerable<TimeWorkedEntryForPayCalc> GetTimeWorkedEntriesForPayCalcs(CancellationToken cancellationToken)
        {
            var timeWorkedEntries = new List<TimeWorkedEntryForPayCalc>();
            // The token is also passed to the connector, so the query itself can stop early. The
            // loop below still checks the token on its own.
            var timeWorkedEntriesForPayCalcsData = _dataConnector.GetTimeWorkedEntriesForPayCalcDatas(cancellationToken);
            foreach (var d in timeWorkedEntriesForPayCalcsData)
            {
                timeWorkedEntries.Add(GetTimeWorkedEntryForPayCalcFromData(d));
                // The token is checked after each row is converted and added. A row that has just
                // been converted is thrown away together with the rest when cancellation is seen.
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<TimeWorkedEntryForPayCalc>();
                }
            }
            return timeWorkedEntries;
        }

        public double GetDatabaseVersion()
        {
            return _dataConnector.GetDatabaseVersion();
        }

        public void UpdateDatabaseVersion(double databaseVersion)
        {
            _dataConnector.UpdateDatabaseVersion(databaseVersion);
        }

        public Dictionary<string, string> GetSettings()
        {
            return _dataConnector.GetSettings();
        }

        /// <summary>
        /// Builds the Job from whatever the connector returns for this id. The result for an
        /// unknown id depends on the connector.
        /// </summary>
        public Job GetJob(int jobId)
        {
            return CreateJobFromData(_dataConnector.GetJobData(jobId));
        }

        /// <summary>
        /// Appends to the caller's lists and does not clear them first. A job counts as running
        /// when CurrentDateTimeStarted is set, which CreateJobFromData does by clocking in jobs
        /// stored as clocked in, on break or paused. The connector's alphabetical order is kept
        /// within each list.
        /// </summary>
        public void PopulateIdleAndRunningJobs(List<Job> idleJobs, List<Job> runningJobs)
        {
            foreach (var jobData in _dataConnector.GetAllJobDatasAlphabetized())
            {
                var job = CreateJobFromData(jobData);
                if (job.CurrentDateTimeStarted == null)
                {
                    idleJobs.Add(job);
                }
                else
                {
                    runningJobs.Add(job);
                }
            }
        }

        /// <summary>
        /// Writes a new job row and copies the id returned by the connector back onto the job, so
        /// later Update and Delete calls address that row. Unlike Update, this insert passes
        /// neither Comment nor CurrentDateTimeStarted.
        /// </summary>
        public void InsertIntoDatabase(Job job)
        {
            var insertedJobId = _dataConnector.InsertJobData(
                job.JobName, 
                job.HourlyRate, 
                (int) job.PaymentFrequency, 
                job.PayPeriodDay, 
                job.SecondPayPeriodDay, 
                job.NetPercentage,
                job.SeedPayPeriodEndDate.ToUnixTimestamp(),
                job.PayDeductionAmount,
                job.DurationIncrement,
                job.DurationRoundingStrategy,
                (int)job.DailyOvertime.Rate1,
                (int)job.DailyOvertime.Rate2,
                (int) job.WeeklyOvertime.Rate1,
                (int) job.WeeklyOvertime.Rate2,
                job.DailyOvertime.NumberOfHoursForOvertime1,
                job.DailyOvertime.NumberOfHoursForOvertime2,
                job.WeeklyOvertime.NumberOfHoursForOvertime1,
                job.WeeklyOvertime.NumberOfHoursForOvertime2,
                job.DailyOvertime.NumberOfMinutesForOvertime1,
                job.DailyOvertime.NumberOfMinutesForOvertime2,
                job.WeeklyOvertime.NumberOfMinutesForOvertime1,
                job.WeeklyOvertime.NumberOfMinutesForOvertime2,
                job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations == true ? 1 : 0,
                job.LastActivityDate.ToUnixTimestamp(),
                job.Coordinate.Latitude,
                job.Coordinate.Longitude,
                job.LocationAccuracy,
                job.LocationShouldAutoUpdate == true ? 1 : 0,
                job.LocationRadius,
                job.ClockedInDueToLocation == true ? 1 : 0,
                job.LocationLeaveActionSuppressed == true ? 1 : 0,
                job.TagNames == null ? null : String.Join("|", job.TagNames),
                job.ExpectedMinutesWorkedPerDay,
                job.CurrentTagNames == null ? null : string.Join("|", job.CurrentTagNames),
                _adjustmentsCoder.SerializeAdjustmentsToBinary(job.CurrentAdjustments.NullToEmpty().ToArray()),
                job.ClockState,
                job.CurrentPauseDateTimeStarted.ToUnixTimestamp()
                );
            // The id is assigned before the notification is posted, so observers that reload see
            // the job with its new id.
            job.JobId = insertedJobId;
            // The notification is posted only after the connector call returns. If the insert
            // throws, no notification is sent.
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        /// <summary>
        /// Rewrites every stored field of the row identified by job.JobId, including the current
        /// start and pause times and the encoded adjustments. The argument order has to match the
        /// connector's parameter list exactly, because many neighbouring parameters share a type
        /// and a swap would not be caught by the compiler.
        /// </summary>
        public void Update(Job job)
        {
            _dataConnector.UpdateJobData(
                job.JobId,
                job.JobName,
                job.Comment,
                job.HourlyRate,
                job.CurrentDateTimeStarted.ToUnixTimestamp(),
                (int) job.PaymentFrequency,
                job.PayPeriodDay,
                job.SecondPayPeriodDay,
                job.NetPercentage,
                job.SeedPayPeriodEndDate.ToUnixTimestamp(),
                job.PayDeductionAmount,
                job.DurationIncrement,
                job.DurationRoundingStrategy,
                (int)job.DailyOvertime.Rate1,
                (int)job.DailyOvertime.Rate2,
                (int)job.WeeklyOvertime.Rate1,
                (int)job.WeeklyOvertime.Rate2,
                job.DailyOvertime.NumberOfHoursForOvertime1,
                job.DailyOvertime.NumberOfHoursForOvertime2,
                job.WeeklyOvertime.NumberOfHoursForOvertime1,
                job.WeeklyOvertime.NumberOfHoursForOvertime2,
                job.DailyOvertime.NumberOfMinutesForOvertime1,
                job.DailyOvertime.NumberOfMinutesForOvertime2,
                job.WeeklyOvertime.NumberOfMinutesForOvertime1,
                job.WeeklyOvertime.NumberOfMinutesForOvertime2,
                job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations == true ? 1 : 0,
                job.LastActivityDate.ToUnixTimestamp(),
                job.Coordinate.Latitude,
                job.Coordinate.Longitude,
                job.LocationAccuracy,
                job.LocationShouldAutoUpdate == true ? 1 : 0,
                job.LocationRadius,
                job.ClockedInDueToLocation == true ? 1 : 0,
                job.LocationLeaveActionSuppressed == true ? 1 : 0,
                job.TagNames == null ? null : String.Join("|", job.TagNames),
                job.ExpectedMinutesWorkedPerDay,
                job.CurrentTagNames == null ? null : string.Join("|", job.CurrentTagNames),
                _adjustmentsCoder.SerializeAdjustmentsToBinary(job.CurrentAdjustments.NullToEmpty().ToArray()),
                job.ClockState,
                job.CurrentPauseDateTimeStarted.ToUnixTimestamp()
                );
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        /// <summary>
        /// Removes the row by JobId only. What happens to that job's entries is left to the
        /// connector.
        /// </summary>
        public void Delete(Job job)
        {
            _dataConnector.DeleteJobData(job.JobId);
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        /// <summary>
        /// Stamps the entry with the system default zone id at save time. On load,
        /// SetTimeWorkedEntryDates uses that stored id to turn the saved timestamps back into
        /// dates. Tags are stored '|'-joined, for example {"a","b"} becomes "a|b", and a null tag
        /// set is stored as null.
        /// </summary>
        public void InsertTimeWorkedEntryIntoDatabase(TimeWorkedEntry timeWorkedEntry)
        {
            var insertedId = _dataConnector.InsertTimeWorkedEntryData(
                timeWorkedEntry.JobId,
                timeWorkedEntry.DateTimeStarted.ToUnixTimestamp(),
                timeWorkedEntry.DateTimeEnded.ToUnixTimestamp(),
                timeWorkedEntry.EffectiveHourlyRate,
                timeWorkedEntry.Comment,
                _timeZoneHelper.GetIdForSystemDefaultDateTimeZone(),
                (timeWorkedEntry.ExcludeFromOvertimeCalculations == true ? 1 : 0),
                timeWorkedEntry.ClockedInDueToLocation == true ? 1 : 0,
                timeWorkedEntry.ClockedOutDueToLocation == true ? 1 : 0,
                timeWorkedEntry.TagNames == null ? null : String.Join("|", timeWorkedEntry.TagNames),
                _adjustmentsCoder.SerializeAdjustmentsToBinary(timeWorkedEntry.Adjustments.NullToEmpty().ToArray())
                );
            // Writing the new id back lets the same object be passed to UpdateTimeWorkedEntry or
            // DeleteTimeWorkedEntry afterwards.
            timeWorkedEntry.TimeWorkedEntryId = insertedId;
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        /// <summary>
        /// The zone id is replaced by the current system default on every update, not kept from the
        /// original insert. Later loads therefore use the zone that was current at the time of the
        /// last save.
        /// </summary>
        public void UpdateTimeWorkedEntry(TimeWorkedEntry timeWorkedEntry)
        {
            _dataConnector.UpdateTimeWorkedEntryData(
                timeWorkedEntry.TimeWorkedEntryId,
                timeWorkedEntry.DateTimeStarted.ToUnixTimestamp(),
                timeWorkedEntry.DateTimeEnded.ToUnixTimestamp(),
                timeWorkedEntry.EffectiveHourlyRate,
                timeWorkedEntry.Comment,
                _timeZoneHelper.GetIdForSystemDefaultDateTimeZone(),
                (timeWorkedEntry.ExcludeFromOvertimeCalculations == true ? 1 : 0),
                timeWorkedEntry.ClockedInDueToLocation == true ? 1 : 0,
                timeWorkedEntry.ClockedOutDueToLocation == true ? 1 : 0,
                timeWorkedEntry.TagNames == null ? null : String.Join("|", timeWorkedEntry.TagNames),
                _adjustmentsCoder.SerializeAdjustmentsToBinary(timeWorkedEntry.Adjustments.NullToEmpty().ToArray())
                );
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        public void DeleteTimeWorkedEntryById(int timeWorkedEntryId)
        {
            _dataConnector.DeleteTimeWorkedEntryData(timeWorkedEntryId);
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        /// <summary>
        /// Delegates to DeleteTimeWorkedEntryById, so exactly one notification is posted for this
        /// delete.
        /// </summary>
        public void DeleteTimeWorkedEntry(TimeWorkedEntry timeWorkedEntry)
        {
            DeleteTimeWorkedEntryById(timeWorkedEntry.TimeWorkedEntryId);
        }

        /// <summary>
        /// Builds an entry that belongs to an already loaded Job. Adjustments are decoded in the
        /// entry's own stored zone before the dates are set. An empty or null comment leaves the
        /// entry's default comment in place. Only a stored value of exactly 1 turns on the overtime
        /// exclusion.
        /// </summary>
        private TimeWorkedEntry CreateTimeWorkedEntryFromData(Job job, TimeWorkedEntryData timeWorkedEntryData)
        {
            var timeWorkedEntry = new TimeWorkedEntry(job);
            timeWorkedEntry.TimeWorkedEntryId = timeWorkedEntryData.TimeWorkedEntryId;
            if (timeWorkedEntryData.Adjustments != null && timeWorkedEntryData.Adjustments.Length > 0)
            {
                timeWorkedEntry.AddAdjustments(_adjustmentsCoder.AdjustmentsFromData(timeWorkedEntryData.Adjustments, timeWorkedEntryData.TimeZone));
            }
            SetTimeWorkedEntryDates(timeWorkedEntry, timeWorkedEntryData.TimeZone, timeWorkedEntryData.DateTimeStartedSince1970, timeWorkedEntryData.DateTimeEndedSince1970, timeWorkedEntryData.ClockedInDueToLocation, timeWorkedEntryData.ClockedOutDueToLocation);
            timeWorkedEntry.EffectiveHourlyRate = (float)timeWorkedEntryData.EffectiveHourlyRate;
            if (!string.IsNullOrEmpty(timeWorkedEntryData.Comment)) timeWorkedEntry.Comment = timeWorkedEntryData.Comment;
            SetTagNamesForTimeWorkedEntry(timeWorkedEntry, timeWorkedEntryData.TagNames);
            timeWorkedEntry.ExcludeFromOvertimeCalculations = timeWorkedEntryData.ExcludeFromOvertimeCalculations == 1;
            return timeWorkedEntry;
        }

        /// <summary>
        /// Converts the cutoff to a Unix timestamp for the query. As in GetTimeWorkedEntryByJob,
        /// the token is checked before each row, and cancellation returns an empty sequence rather
        /// than the rows built so far.
        /// </summary>
        public IEnumerable<TimeWorkedEntry> GetNewerTimeWorkedEntriesByJob(Job job, DateTime newerThan, CancellationToken cancellationToken)
        {
            var timeWorkedEntries = new List<TimeWorkedEntry>();
            var timeWorkedEntriesData = _dataConnector.GetNewerTimeWorkedEntryDatasByJobId(job.JobId, newerThan.ToUnixTimestamp(), cancellationToken);
            foreach (var d in timeWorkedEntriesData)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<TimeWorkedEntry>();
                }
                timeWorkedEntries.Add(CreateTimeWorkedEntryFromData(job, d));
            }
            return timeWorkedEntries;
        }

        /// <summary>
        /// Every returned entry shares the passed Job instance, because
        /// CreateTimeWorkedEntryFromData is given that job rather than one rebuilt from the row.
        /// </summary>
        public IEnumerable<TimeWorkedEntry> GetTimeWorkedEntryByJob(Job job, CancellationToken cancellationToken)
        {
            var timeWorkedEntries = new List<TimeWorkedEntry>();
            var timeWorkedEntriesData = _dataConnector.GetTimeWorkedEntryDataByJobId(job.JobId, cancellationToken);
            foreach (var d in timeWorkedEntriesData)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<TimeWorkedEntry>();
                }
                timeWorkedEntries.Add(CreateTimeWorkedEntryFromData(job, d));
            }
            return timeWorkedEntries;
        }

        /// <summary>
        /// Uses the joined query that carries the job's rounding and overtime fields. The entry can
        /// therefore be built without a Job object.
        /// </summary>
        public TimeWorkedEntry TimeWorkedEntryWithId(int timeWorkedEntryId)
        {
            var timeWorkedEntryData = _dataConnector.GetTimeWorkedEntryWithJobDetailsDataById(timeWorkedEntryId);
            return GetTimeWorkedEntryFromTimeWorkedEntryWithJobDetailsData(timeWorkedEntryData);
        }

        public void UpdateLastActivityDateForJobWithId(int jobId)
        {
            _dataConnector.UpdateLastActivityDateForJobWithId(jobId);
        }

        /// <summary>
        /// Unlike GetTimeWorkedEntriesForPayCalcs, this takes no token and always converts every
        /// row. The export filtering by job and date range is done by the connector.
        /// </summary>
        public IEnumerable<TimeWorkedEntryForPayCalc> GetTimeWorkedEntriesForExport(bool exportByJob, DateTime? fromDate, DateTime? toDate)
        {
            var timeWorkedEntries = new List<TimeWorkedEntryForPayCalc>();
            var timeWorkedEntriesForPayCalcsData = _dataConnector.GetTimeWorkedEntriesForExport(exportByJob, fromDate, toDate);
            foreach (var d in timeWorkedEntriesForPayCalcsData)
            {
                timeWorkedEntries.Add(GetTimeWorkedEntryForPayCalcFromData(d));
            }
            return timeWorkedEntries;
        }

        /// <summary>
        /// A stored range of None with no valid static dates (either one 0 or negative) falls back
        /// to Last30Days. This way an incomplete custom range never reaches the export as zero
        /// dates.
        /// </summary>
        public ExportConfig GetExportConfig()
        {
            // Static dates are left unset unless the stored range is None and both stored
            // timestamps are positive.
            var exportConfig = new ExportConfig();
            var exportConfigData = _dataConnector.GetExportConfigData();
            exportConfig.EmailAddress = exportConfigData.EmailAddress;
            exportConfig.Subject = exportConfigData.Subject;
            exportConfig.MessageBodyIndex = exportConfigData.MessageBodyIndex;
            exportConfig.AttachmentIndex = exportConfigData.AttachmentIndex;
            // The stored int is cast straight to the enum with no range check. An int with no
            // named member still becomes an enum value.
            exportConfig.ComputedDateRange = (ExportComputedDateRange) exportConfigData.ComputedDateRange;
            if (exportConfig.ComputedDateRange == ExportComputedDateRange.ExportComputedDateRangeNone)
            {
                if (exportConfigData.ExportFromDate <= 0 || exportConfigData.ExportToDate <= 0)
                {
                    exportConfig.ComputedDateRange = ExportComputedDateRange.ExportComputedDateRangeLast30Days;
                }
                else
                {
                    exportConfig.StaticFromDate = DateTimeHelper.DateFromUnixTimestamp(exportConfigData.ExportFromDate);
                    exportConfig.StaticToDate = DateTimeHelper.DateFromUnixTimestamp(exportConfigData.ExportToDate);
                }
            }
            // Flags are read as nonzero means true, for example a stored 2 reads as true.
            exportConfig.ExportByJob = exportConfigData.ExportByJob != 0;
            exportConfig.IncludeComments = exportConfigData.IncludeComments != 0;
            exportConfig.RollUpEntriesByDay = exportConfigData.RollUpEntriesByDay != 0;
            exportConfig.GroupBy = (ExportGroupBy) exportConfigData.GroupBy;
            exportConfig.IncludeEarnings = exportConfigData.IncludeEarnings != 0;
            exportConfig.IncludeTags = exportConfigData.IncludeTags != 0;
            return exportConfig;
        }

        public void DeleteExportJobs()
        {
            _dataConnector.DeleteExportJobsData();
        }

        public void InsertExportJob(Job job)
        {
            _dataConnector.InsertExportJobId(job.JobId);
        }

        public IEnumerable<Job> GetExportJobs()
        {
            // ToList runs the query and builds every Job immediately, so the caller gets a fixed
            // list.
            return _dataConnector.GetExportJobs().Select(CreateJobFromData).ToList();
        }

        /// <summary>
        /// Static dates are saved only when a custom range (None) is selected, and 0 is saved
        /// otherwise. GetExportConfig reads that 0 as "no custom dates" and falls back to
        /// Last30Days.
        /// </summary>
        public void UpdateExportConfig(ExportConfig exportConfig)
        {
            // For example, with Last30Days selected, both date columns are written as 0 whatever
            // StaticFromDate and StaticToDate hold.
            var customDatesSelected = exportConfig.ComputedDateRange == ExportComputedDateRange.ExportComputedDateRangeNone;
            _dataConnector.UpdateExportConfigData(
                exportConfig.EmailAddress,
                exportConfig.Subject,
                exportConfig.MessageBodyIndex,
                exportConfig.AttachmentIndex,
                customDatesSelected ? exportConfig.StaticFromDate.ToUnixTimestamp() : 0,
                customDatesSelected ? exportConfig.StaticToDate.ToUnixTimestamp() : 0,
                exportConfig.ExportByJob == true ? 1 : 0,
                exportConfig.IncludeComments == true ? 1 : 0,
                exportConfig.RollUpEntriesByDay == true ? 1 : 0,
                (int) exportConfig.GroupBy,
                (int) exportConfig.ComputedDateRange,
                exportConfig.IncludeEarnings == true ? 1 : 0,
                exportConfig.IncludeTags == true ? 1 : 0
                );
        }

        /// <summary>
        /// Overwrites the stored effective rate of this job's entries with the job's current
        /// HourlyRate. Observers are notified because earnings derived from those entries change.
        /// </summary>
        public void UpdateTimeWorkedRatesByJob(Job job)
        {
            _dataConnector.UpdateTimeWorkedEntryEffectiveHourlyRateByJobId(job.HourlyRate, job.JobId);
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        /// <summary>
        /// Sums rounded durations of entries whose assigned date is today's local date. The query
        /// window starts 13.5 hours (48600 seconds) before local now, so the connector can return
        /// entries from the previous evening. For example, at 09:00 the window starts at 19:30 the
        /// day before. Each returned entry is kept only if TimeEntryDateAssigner dates it today. If
        /// nothing qualifies, the result is 0.
        /// </summary>
        public decimal GetTimeWorkedTodaySum(Job job)
        {
            var dayStartUnixTimestamp = DateTime.UtcNow.ToLocalTimeFast().Subtract(TimeSpan.FromSeconds(13.5 * 3600)).ToUnixTimestamp();
            var todayDate = DateTime.UtcNow.JustLocalDate();
            var timeWorkedData = _dataConnector.GetTimeWorkedTodaySumDatas(job.JobId, dayStartUnixTimestamp);
            decimal totalTime = 0;
            foreach (var data in timeWorkedData)
            {
                var startDateTime = DateTimeHelper.DateFromUnixTimestamp(data.DateTimeStarted).ToLocalTimeFast();
                var endDateTime = DateTimeHelper.DateFromUnixTimestamp(data.DateTimeEnded).ToLocalTimeFast();
                // The date used for the entry comes from the shared date assigner, not from the
                // start time alone. An entry that starts before midnight can therefore still count
                // toward today, or the reverse.
                var entryDate = HoursTrackerBootstrap.SharedInstance.TimeEntryDateAssigner.DateToUseAsDateOfEntryWithStartDate(startDateTime, endDateTime).JustLocalDate();
                if (todayDate == entryDate)
                {
                    // Each entry is rounded on its own with the job's ElapsedTimeRoundingStrategy
                    // before being added, so the total is a sum of rounded durations.
                    var contributingTimeWorked = TimeWorkedCalculator.GetFractionalDurationAsDecimal(startDateTime, endDateTime, job.ElapsedTimeRoundingStrategy);
                    totalTime += contributingTimeWorked;
                }
            }
            return totalTime;
        }

        public string GetSettingValueForName(string name)
        {
            return _dataConnector.GetSettingValueForName(name);
        }

        /// <summary>
        /// Returns 0 whenever the stored text is not a whole int. For example, "12" gives 12, while
        /// "abc", "3.5", null and values beyond int range all give 0. A stored "0" cannot be told
        /// apart from a missing setting.
        /// </summary>
        public int GetSettingIntValueForName(string name)
        {
            int val;
            if (int.TryParse(_dataConnector.GetSettingValueForName(name), out val))
            {
                return val;
            }
            return 0;
        }

        public void WriteSettingWithName(string name, string value)
        {
            _dataConnector.WriteSettingWithName(name, value);
        }

        /// <summary>
        /// Builds a standalone entry from a row joined with its job's settings. The overtime
        /// objects and rounding strategy are new for this entry, not shared with any Job. JobName
        /// is passed to the constructor and then set again only when non-empty.
        /// </summary>
        private TimeWorkedEntry GetTimeWorkedEntryFromTimeWorkedEntryWithJobDetailsData(TimeWorkedEntryWithJobDetailsData data)
        {
            var dailyOvertimeSettings = new OvertimeSettings();
            dailyOvertimeSettings.Rate1 = (OvertimeRate) data.DailyOvertimeRate1;
            dailyOvertimeSettings.Rate2 = (OvertimeRate) data.DailyOvertimeRate2;
            dailyOvertimeSettings.NumberOfHoursForOvertime1 = data.DailyNumberOfHoursForOvertime1;
            dailyOvertimeSettings.NumberOfHoursForOvertime2 = data.DailyNumberOfHoursForOvertime2;
            dailyOvertimeSettings.NumberOfMinutesForOvertime1 = data.DailyNumberOfMinutesForOvertime1;
            dailyOvertimeSettings.NumberOfMinutesForOvertime2 = data.DailyNumberOfMinutesForOvertime2;
            var weeklyOvertimeSettings = new OvertimeSettings();
            weeklyOvertimeSettings.Rate1 = (OvertimeRate) data.WeeklyOvertimeRate1;
            weeklyOvertimeSettings.Rate2 = (OvertimeRate) data.WeeklyOvertimeRate2;
            weeklyOvertimeSettings.NumberOfHoursForOvertime1 = data.WeeklyNumberOfHoursForOvertime1;
            weeklyOvertimeSettings.NumberOfHoursForOvertime2 = data.WeeklyNumberOfHoursForOvertime2;
            weeklyOvertimeSettings.NumberOfMinutesForOvertime1 = data.WeeklyNumberOfMinutesForOvertime1;
            weeklyOvertimeSettings.NumberOfMinutesForOvertime2 = data.WeeklyNumberOfMinutesForOvertime2;
            var timeWorkedEntry = new TimeWorkedEntry(
                data.JobId,
                data.JobName,
                RoundingStrategyFactory.Create((RoundingStrategy) data.DurationRoundingStrategy, data.DurationRoundingIncrement),
                dailyOvertimeSettings,
                weeklyOvertimeSettings,
                data.JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations == 1
            );
            timeWorkedEntry.TimeWorkedEntryId = data.TimeWorkedEntryId;
            if (data.Adjustments != null && data.Adjustments.Length > 0) 
                timeWorkedEntry.AddAdjustments(_adjustmentsCoder.AdjustmentsFromData(data.Adjustments, data.TimeZone));
            timeWorkedEntry.JobId = data.JobId;
            SetTimeWorkedEntryDates(timeWorkedEntry, data.TimeZone, data.DateTimeStartedSince1970, data.DateTimeEndedSince1970, data.ClockedInDueToLocation, data.ClockedOutDueToLocation);
            timeWorkedEntry.EffectiveHourlyRate = (float)data.EffectiveHourlyRate;
            if (!string.IsNullOrEmpty(data.Comment)) timeWorkedEntry.Comment = data.Comment;
            SetTagNamesForTimeWorkedEntry(timeWorkedEntry, data.TagNames);
            if (!string.IsNullOrEmpty(data.JobName)) timeWorkedEntry.JobName = data.JobName;
            timeWorkedEntry.ExcludeFromOvertimeCalculations = data.ExcludeFromOvertimeCalculations == 1;
            return timeWorkedEntry;
        }

        /// <summary>
        /// Rebuilds a Job and restores its clock state by replaying it. The job is clocked in at
        /// the stored start, and then a break or pause is applied at the stored pause start.
        /// Adjustments are decoded in the system default zone because job rows store no zone id.
        /// Dates stored as 0 or less leave the Job's defaults in place.
        /// </summary>
        private Job CreateJobFromData(JobData jobData)
        {
            var systemDefaultTimeZone = _timeZoneHelper.GetIdForSystemDefaultDateTimeZone();
            var job = new Job();
            if (jobData.CurrentAdjustments != null && jobData.CurrentAdjustments.Length > 0)
            {
                var currentAdjustments = _adjustmentsCoder.AdjustmentsFromData(jobData.CurrentAdjustments, systemDefaultTimeZone);
                // The decoded array is checked again before AddRange, so an empty decode result
                // adds nothing.
                if (currentAdjustments != null && currentAdjustments.Length > 0)
                {
                    job.CurrentAdjustments.AddRange(currentAdjustments);
                }
            }
            job.JobId = jobData.JobId;
            job.JobName = jobData.JobName;
            job.ExpectedMinutesWorkedPerDay = jobData.ExpectedMinutesWorkedPerDay;
            if (jobData.LastActivityDate > 0) job.LastActivityDate = DateTimeHelper.DateFromUnixTimestamp(jobData.LastActivityDate);
            if (!string.IsNullOrEmpty(jobData.Comment)) job.Comment = jobData.Comment;
            SetTagNamesForJob(job, jobData.TagNames);
            // An empty or null stored string gives a null CurrentTagNames, not an empty set.
            job.CurrentTagNames = TagNamesFromSqliteString(jobData.CurrentTagNames);
            job.HourlyRate = jobData.HourlyRate;
            // Only these three states restore a running clock. Any other state leaves the job
            // idle, and its stored start and pause times are ignored.
            if (jobData.ClockState == JobClockState.ClockedIn || 
                jobData.ClockState == JobClockState.OnBreak || 
                jobData.ClockState == JobClockState.Paused)
            {
                // The clock-in is replayed first, so the break or pause below is applied to a job
                // that is already clocked in.
                job.ClockInAsOfDate(DateTimeHelper.DateFromUnixTimestamp(jobData.CurrentDateTimeStartedSince1970), false);
                job.ClockedInDueToLocation = jobData.ClockedInDueToLocation == 1;
                job.LocationLeaveActionSuppressed = jobData.LocationLeaveActionSuppressed == 1;
                if (jobData.ClockState == JobClockState.OnBreak)
                {
                    job.BreakAsOfDate(DateTimeHelper.DateFromUnixTimestamp(jobData.CurrentPauseDateTimeStartedSince1970));
                }
                else if (jobData.ClockState == JobClockState.Paused)
                {
                    job.PauseAsOfDate(DateTimeHelper.DateFromUnixTimestamp(jobData.CurrentPauseDateTimeStartedSince1970));
                }
            }
            job.PaymentFrequency = (JobPaymentFrequency) jobData.PaymentFrequency;
            job.PayPeriodDay = jobData.PayPeriodDay;
            job.SecondPayPeriodDay = jobData.SecondPayPeriodDay;
            job.NetPercentage = jobData.NetPercentage;
            job.PayDeductionAmount = jobData.PayDeductionAmount;
            if (jobData.BiweeklySeedPayPeriodEndDate > 0) 
                job.SeedPayPeriodEndDate = DateTimeHelper.DateFromUnixTimestamp(jobData.BiweeklySeedPayPeriodEndDate);
            job.DurationIncrement = jobData.DurationIncrement;
            job.DurationRoundingStrategy = (RoundingStrategy) jobData.DurationRoundingStrategy;
            var dailyOvertime = new OvertimeSettings();
            dailyOvertime.Rate1 = (OvertimeRate) jobData.DailyOvertimeRate1;
            dailyOvertime.Rate2 = (OvertimeRate) jobData.DailyOvertimeRate2;
            dailyOvertime.NumberOfHoursForOvertime1 = jobData.DailyNumberOfHoursForOvertime1;
            dailyOvertime.NumberOfHoursForOvertime2 = jobData.DailyNumberOfHoursForOvertime2;
            dailyOvertime.NumberOfMinutesForOvertime1 = jobData.DailyNumberOfMinutesForOvertime1;
            dailyOvertime.NumberOfMinutesForOvertime2 = jobData.DailyNumberOfMinutesForOvertime2;
            job.DailyOvertime = dailyOvertime;
            var weeklyOvertime = new OvertimeSettings();
            weeklyOvertime.Rate1 = (OvertimeRate) jobData.WeeklyOvertimeRate1;
            weeklyOvertime.Rate2 = (OvertimeRate) jobData.WeeklyOvertimeRate2;
            weeklyOvertime.NumberOfHoursForOvertime1 = jobData.WeeklyNumberOfHoursForOvertime1;
            weeklyOvertime.NumberOfHoursForOvertime2 = jobData.WeeklyNumberOfHoursForOvertime2;
            weeklyOvertime.NumberOfMinutesForOvertime1 = jobData.WeeklyNumberOfMinutesForOvertime1;
            weeklyOvertime.NumberOfMinutesForOvertime2 = jobData.WeeklyNumberOfMinutesForOvertime2;
            job.WeeklyOvertime = weeklyOvertime;
            job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = jobData.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations == 1;
            // Coordinates outside latitude -90..90 or longitude -180..180 are replaced by
            // InvalidCoordinate. For example, a stored latitude of 200 gives an invalid location,
            // and the stored accuracy is dropped.
            if (jobData.LocationLatitude >= -90 &&
                jobData.LocationLatitude <= 90 &&
                jobData.LocationLongitude >= -180 &&
                jobData.LocationLongitude <= 180)
            {
                // The location's timestamp is the current local time at load, not a stored time.
                var location = new Location(LocationCoordinate2D.Create(jobData.LocationLatitude, jobData.LocationLongitude), jobData.LocationAccuracy, DateTime.UtcNow.ToLocalTimeFast());
                // ForceSetLocation is used for both the valid and the invalid case, so the loaded
                // location always replaces whatever the new Job held.
                job.ForceSetLocation(location);
            }
            else
            {
                var location = new Location(LocationCoordinate2D.InvalidCoordinate);
                job.ForceSetLocation(location);
            }
            job.LocationRadius = jobData.LocationRadius;
            job.LocationShouldAutoUpdate = jobData.LocationShouldAutoUpdate == 1;
            return job;
        }

        /// <summary>
        /// Splits a '|'-joined column into a set, which drops duplicates. For example, "a|b|a"
        /// gives {"a","b"}. Null or empty input gives null, so an empty tag set that was saved as
        /// "" loads back as null.
        /// </summary>
        private HashSet<string> TagNamesFromSqliteString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                var tags = value.Split('|');
                return new HashSet<string>(tags);
            }
            return null;
        }

        private void SetTagNamesForJob(Job job, string tagNames)
        {
            job.TagNames = TagNamesFromSqliteString(tagNames);
        }

        private void SetTagNamesForTimeWorkedEntry(TimeWorkedEntry entry, string tagNames)
        {
            entry.TagNames = TagNamesFromSqliteString(tagNames);
        }

        /// <summary>
        /// Fills both the entry's own tags and its job's tags, each through the same rules as
        /// TagNamesFromSqliteString.
        /// </summary>
        private void SetTagNamesForTimeWorkedEntryForPayCalc(TimeWorkedEntryForPayCalc entry, string tagNames, string jobTagNames)
        {
            entry.TagNames = TagNamesFromSqliteString(tagNames);
            entry.JobTagNames = TagNamesFromSqliteString(jobTagNames);
        }

        /// <summary>
        /// Builds a pay calc entry from one joined row. It carries the job's overtime, rounding and
        /// pay period fields, so pay can be computed without loading Job objects. Unlike the other
        /// builders, flags here are read as nonzero means true, and Comment is copied even when
        /// null or empty.
        /// </summary>
        private TimeWorkedEntryForPayCalc GetTimeWorkedEntryForPayCalcFromData(TimeWorkedEntryForPayCalcData data)
        {
            var dailyOvertimeSettings = new OvertimeSettings();
            dailyOvertimeSettings.Rate1 = (OvertimeRate) data.DailyOvertimeRate1;
            dailyOvertimeSettings.Rate2 = (OvertimeRate) data.DailyOvertimeRate2;
            dailyOvertimeSettings.NumberOfHoursForOvertime1 = data.DailyNumberOfHoursForOvertime1;
            dailyOvertimeSettings.NumberOfHoursForOvertime2 = data.DailyNumberOfHoursForOvertime2;
            dailyOvertimeSettings.NumberOfMinutesForOvertime1 = data.DailyNumberOfMinutesForOvertime1;
            dailyOvertimeSettings.NumberOfMinutesForOvertime2 = data.DailyNumberOfMinutesForOvertime2;
            var weeklyOvertimeSettings = new OvertimeSettings();
            weeklyOvertimeSettings.Rate1 = (OvertimeRate) data.WeeklyOvertimeRate1;
            weeklyOvertimeSettings.Rate2 = (OvertimeRate) data.WeeklyOvertimeRate2;
            weeklyOvertimeSettings.NumberOfHoursForOvertime1 = data.WeeklyNumberOfHoursForOvertime1;
            weeklyOvertimeSettings.NumberOfHoursForOvertime2 = data.WeeklyNumberOfHoursForOvertime2;
            weeklyOvertimeSettings.NumberOfMinutesForOvertime1 = data.WeeklyNumberOfMinutesForOvertime1;
            weeklyOvertimeSettings.NumberOfMinutesForOvertime2 = data.WeeklyNumberOfMinutesForOvertime2;

            var timeWorkedEntryForPayCalc = new TimeWorkedEntryForPayCalc(
                data.JobId,
                data.JobName,
                RoundingStrategyFactory.Create((RoundingStrategy) data.DurationRoundingStrategy, data.DurationIncrement),
                dailyOvertimeSettings,
                weeklyOvertimeSettings,
                data.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations != 0
            );
            timeWorkedEntryForPayCalc.TimeWorkedEntryId = data.TimeWorkedEntryId;
            if (data.Adjustments != null && data.Adjustments.Length > 0) timeWorkedEntryForPayCalc.AddAdjustments(_adjustmentsCoder.AdjustmentsFromData(data.Adjustments, data.TimeZone));
            timeWorkedEntryForPayCalc.JobId = data.JobId;
            SetTimeWorkedEntryDates(timeWorkedEntryForPayCalc, data.TimeZone, data.DateTimeStartedSince1970, data.DateTimeEndedSince1970, data.ClockedInDueToLocation, data.ClockedOutDueToLocation);
            timeWorkedEntryForPayCalc.EffectiveHourlyRate = data.EffectiveHourlyRate;
            timeWorkedEntryForPayCalc.PaymentFrequency = (JobPaymentFrequency) data.PaymentFrequency;
            timeWorkedEntryForPayCalc.PayPeriodDay = data.PayPeriodDay;
            timeWorkedEntryForPayCalc.SecondPayPeriodDay = data.SecondPayPeriodDay;
            timeWorkedEntryForPayCalc.NetPercentage = data.NetPercentage;
            timeWorkedEntryForPayCalc.PayDeductionAmount = data.PayDeductionAmount;
            timeWorkedEntryForPayCalc.Comment = data.Comment;
            // A stored seed date of 0 or less leaves SeedPayPeriodEndDate at its default.
            if (data.BiweeklySeedPayPeriodEndDate > 0)
                timeWorkedEntryForPayCalc.SeedPayPeriodEndDate = DateTimeHelper.DateFromUnixTimestamp(data.BiweeklySeedPayPeriodEndDate);
            SetTagNamesForTimeWorkedEntryForPayCalc(timeWorkedEntryForPayCalc, data.TagNames, data.JobTagNames);
            timeWorkedEntryForPayCalc.ExcludeFromOvertimeCalculations = data.ExcludeFromOvertimeCalculations != 0;
            return timeWorkedEntryForPayCalc;
        }

        /// <summary>
        /// Converts stored seconds since 1970 into dates using the zone id saved with the entry,
        /// then sets start and end. Each location flag is true only for a stored 1.
        /// </summary>
        private void SetTimeWorkedEntryDates(TimeWorkedEntry timeWorkedEntry, string timeZone, double dateTimeStartedSince1970, double dateTimeEndedSince1970, int clockedInDueToLocation, int clockedOutDueToLocation)
        {
            DateTime dateTimeStarted;
            DateTime dateTimeEnded;
            _timeZoneAdjuster.AdjustStartEndForEntryTimeZone(timeZone, dateTimeStartedSince1970, dateTimeEndedSince1970, out dateTimeStarted, out dateTimeEnded);
            timeWorkedEntry.SetDateTimeStarted(dateTimeStarted, clockedInDueToLocation == 1);
            timeWorkedEntry.SetDateTimeEnded(dateTimeEnded, clockedOutDueToLocation == 1);
        }

        /// <summary>
        /// Merges every stored tag string into one set of distinct names. For example, the rows
        /// "a|b", "b|c" and "" give a, b and c. Empty and null rows are skipped. The order of the
        /// returned array comes from the HashSet and is not sorted.
        /// </summary>
        public string[] GetEntryTagNames()
        {
            var data = _dataConnector.GetEntryTagNames();
            var tags = new HashSet<string>();
            foreach (var tagStr in data)
            {
                if (!string.IsNullOrEmpty(tagStr))
                {
                    var arr = tagStr.Split('|');
                    tags.AddRange(arr);
                }
            }
            return tags.ToArray();
        }

        /// <summary>
        /// Same merge as GetEntryTagNames, applied to the job tag strings returned by the
        /// connector.
        /// </summary>
        public string[] GetJobTagNames()
        {
            var data = _dataConnector.GetJobTagNames();
            var tags = new HashSet<string>();
            foreach (var tagStr in data)
            {
                if (!string.IsNullOrEmpty(tagStr))
                {
                    var arr = tagStr.Split('|');
                    tags.AddRange(arr);
                }
            }
            return tags.ToArray();
        }

        public void AddEntryTagWithName(string name)
        {
            _dataConnector.AddEntryTagWithName(name);
        }

        public void AddJobTagWithName(string name)
        {
            _dataConnector.AddJobTagWithName(name);
        }

        /// <summary>
        /// Like the other tag calls, this posts no change notification.
        /// </summary>
        public void RemoveUnusedEntryTags()
        {
            _dataConnector.RemoveUnusedEntryTags();
        }

        public void RemoveUnusedJobTags()
        {
            _dataConnector.RemoveUnusedJobTags();
        }

        /// <summary>
        /// Passes the cutoff DateTime to the connector unchanged, with no Unix conversion here, and
        /// posts the job or time data notification afterwards.
        /// </summary>
        public void DeleteTimeWorkedEntriesByJobAndDate(int jobId, DateTime olderThanDate)
        {
            _dataConnector.DeleteTimeWorkedEntriesByJobAndDate(jobId, olderThanDate);
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        public void DeleteTimeWorkedEntriesForAllJobsByDate(DateTime olderThanDate)
        {
            _dataConnector.DeleteTimeWorkedEntriesForAllJobsByDate(olderThanDate);
            NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
        }

        public void UpdateLastActivityDateForAllJobs()
        {
            _dataConnector.UpdateLastActivityDateForAllJobs();
        }
        
        /// <summary>
        /// All four lists are cleared first, so filling a filter replaces its tags instead of
        /// appending to them. Each non-empty '|'-joined column is split into its list. For example,
        /// "x|y" adds x and y to IncludeTagNames. Null or empty columns leave the list empty.
        /// </summary>
        private void SetTagNamesForFilter<T>(IFilter filter, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            filter.IncludeTagNames.Clear();
            filter.ExcludeTagNames.Clear();
            filter.IncludeSystemTagNames.Clear();
            filter.ExcludeSystemTagNames.Clear();
            if (!String.IsNullOrEmpty(tagNames))
            {
                var tags = tagNames.Split('|');
                filter.IncludeTagNames.AddRange(tags);
            }
            if (!string.IsNullOrEmpty(excludeTagNames))
            {
                var tags = excludeTagNames.Split('|');
                filter.ExcludeTagNames.AddRange(tags);
            }
            if (!String.IsNullOrEmpty(systemTagNames))
            {
                var tags = systemTagNames.Split('|');
                filter.IncludeSystemTagNames.AddRange(tags);
            }
            if (!string.IsNullOrEmpty(excludeSystemTagNames))
            {
                var tags = excludeSystemTagNames.Split('|');
                filter.ExcludeSystemTagNames.AddRange(tags);
            }
        }
        
        /// <summary>
        /// Builds the list eagerly, so the filter data sequence is enumerated exactly once.
        /// </summary>
        private IEnumerable<T> CreateFilters<T>(IEnumerable<FilterData> filterDatas) where T : IFilter, new()
        {
            var entryFilters = new List<T>();
            foreach (var filterDatum in filterDatas)
            {
                var entryFilter = CreateFilter<T>(filterDatum);
                entryFilters.Add(entryFilter);
            }
            return entryFilters;
        }

        /// <summary>
        /// T must have a parameterless constructor, so one builder serves both Filter and
        /// JobItemFilter.
        /// </summary>
        private T CreateFilter<T>(FilterData filterData) where T : IFilter, new()
        {
            var filter = new T();
            filter.FilterId = filterData.FilterId;
            filter.Name = filterData.Name;
            SetTagNamesForFilter<T>(filter, filterData.TagNames, filterData.ExcludeTagNames, filterData.SystemTagNames, filterData.ExcludeSystemTagNames);
            return filter;
        }

        public IEnumerable<Filter> GetAllJobFilters()
        {
            return CreateFilters<Filter>(_dataConnector.GetAllJobFilterDatas());
        }

        public Filter GetJobFilter(int filterId)
        {
            return CreateFilter<Filter>(_dataConnector.GetJobFilterData(filterId));
        }

        public IEnumerable<JobItemFilter> GetAllEntryFilters()
        {
            return CreateFilters<JobItemFilter>(_dataConnector.GetAllEntryFilterDatas());
        }

        public JobItemFilter GetEntryFilter(int filterId)
        {
            return CreateFilter<JobItemFilter>(_dataConnector.GetEntryFilterData(filterId));
        }

        public IEnumerable<JobItemFilter> GetAllPayPeriodFilters()
        {
            return CreateFilters<JobItemFilter>(_dataConnector.GetAllPayPeriodFilterDatas());
        }

        public JobItemFilter GetPayPeriodFilter(int filterId)
        {
            return CreateFilter<JobItemFilter>(_dataConnector.GetPayPeriodFilterData(filterId));
        }

        /// <summary>
        /// Shared by the three filter insert methods. The connector method receives the name
        /// followed by the include, exclude, include-system and exclude-system strings in that
        /// order, and returns the new id. A null list is stored as null, and an empty list is
        /// stored as "", which loads back as an empty list.
        /// </summary>
        private void InsertFilter(IFilter filter, Func<string, string, string, string, string, int> insertFunc)
        {
            var id = insertFunc(
                filter.Name,
                filter.IncludeTagNames == null ? null : String.Join("|", filter.IncludeTagNames),
                filter.ExcludeTagNames == null ? null : String.Join("|", filter.ExcludeTagNames),
                filter.IncludeSystemTagNames == null ? null : String.Join("|", filter.IncludeSystemTagNames),
                filter.ExcludeSystemTagNames == null ? null : String.Join("|", filter.ExcludeSystemTagNames)
                );
            // The returned id is written back before observers are notified, so a later
            // UpdateFilter call addresses the new row.
            filter.FilterId = id;
            NotificationCenter<DataManagerChangedFilterDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedFilterDataNotification());
        }

        public void InsertJobFilter(Filter filter)
        {
            InsertFilter(filter, _dataConnector.InsertJobFilterData);
        }

        public void InsertEntryFilter(JobItemFilter filter)
        {
            InsertFilter(filter, _dataConnector.InsertEntryFilterData);
        }

        public void InsertPayPeriodFilter(JobItemFilter filter)
        {
            InsertFilter(filter, _dataConnector.InsertPayPeriodFilterData);
        }

        /// <summary>
        /// Same column layout as InsertFilter, with the existing FilterId first to pick the row to
        /// overwrite.
        /// </summary>
        private void UpdateFilter(IFilter filter, Action<int, string, string, string, string, string> updateAction)
        {
            updateAction(
                filter.FilterId,
                filter.Name,
                filter.IncludeTagNames == null ? null : String.Join("|", filter.IncludeTagNames),
                filter.ExcludeTagNames == null ? null : String.Join("|", filter.ExcludeTagNames),
                filter.IncludeSystemTagNames == null ? null : String.Join("|", filter.IncludeSystemTagNames),
                filter.ExcludeSystemTagNames == null ? null : String.Join("|", filter.ExcludeSystemTagNames)
                );
            NotificationCenter<DataManagerChangedFilterDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedFilterDataNotification());
        }

        public void UpdateJobFilter(Filter filter)
        {
            UpdateFilter(filter, _dataConnector.UpdateJobFilterData);
        }

        public void UpdateEntryFilter(JobItemFilter filter)
        {
            UpdateFilter(filter, _dataConnector.UpdateEntryFilterData);
        }

        public void UpdatePayPeriodFilter(JobItemFilter filter)
        {
            UpdateFilter(filter, _dataConnector.UpdatePayPeriodFilterData);
        }

        /// <summary>
        /// Each of the three filter deletes notifies only after the connector call returns, with
        /// the filter notification rather than the job or time data one.
        /// </summary>
        public void DeleteJobFilter(int filterId)
        {
            _dataConnector.DeleteJobFilterData(filterId);
            NotificationCenter<DataManagerChangedFilterDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedFilterDataNotification());
        }

        public void DeleteEntryFilter(int filterId)
        {
            _dataConnector.DeleteEntryFilterData(filterId);
            NotificationCenter<DataManagerChangedFilterDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedFilterDataNotification());
        }

        public void DeletePayPeriodFilter(int filterId)
        {
            _dataConnector.DeletePayPeriodFilterData(filterId);
            NotificationCenter<DataManagerChangedFilterDataNotification>.DefaultCenter.PostNotification(this, new DataManagerChangedFilterDataNotification());
        }
    }
}
