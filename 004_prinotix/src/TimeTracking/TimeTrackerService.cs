/*
 * Maps between a sync-capable hours store and the tracker's domain objects. Reads turn stored rows
 * into JobRecord, ClockEntry, TimeEntry, SyncState and filter objects: epoch-second doubles become
 * DateTimes, 0/1 integer flags become bools, and '|'-split strings become name sets. Writes
 * flatten those objects back into positional accessor arguments. Stored start and end times pass
 * through the shared TimeZoneConverter using each row's own zone id, while rows written from a
 * ClockEntry are stamped with the device's current zone. Data lives only in the store; after a
 * store call returns, the job and entry writers that publish send JobsChangedMessage and the
 * filter writers send FiltersChangedMessage, so listeners reread committed data.
 */
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Data.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace TimeTracking
{
    /// <summary>
    /// Serves as both ITimeTrackerService and IHoursStore, and forwards every call to one
    /// IHoursSyncStore. The only work it does itself is converting between row shapes and domain
    /// objects.
    /// </summary>
    public sealed class TimeTrackerService : ITimeTrackerService, IHoursStore
    {
        /// <summary>
        /// Built once in the constructor over the same timeZoneService instance the writers use, so
        /// reads and writes resolve zones through one service.
        /// </summary>
        private readonly TimeZoneConverter converter;
        /// <summary>
        /// Not readonly because the DbAccessor setter can replace it; every later call, including
        /// conversions, goes to the replacement.
        /// </summary>
        private IHoursSyncStore dbAccessor;
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the constructor hands it to TimeZoneConverter.
        /// </summary>
        private readonly ITimeZoneService timeZoneService = new TimeZoneService();
        /// <summary>
        /// One serializer turns adjustment arrays into strings on writes and back into adjustment
        /// arrays on reads, using the zone id passed with each call.
        /// </summary>
        private readonly TimeEntrySerializer serializer = new TimeEntrySerializer();

        /// <summary>
        /// The constructor stores the accessor without a null check; only the DbAccessor setter
        /// rejects null.
        /// </summary>
        public TimeTrackerService(IHoursSyncStore accessor)
        {
            dbAccessor = accessor;
            converter = new TimeZoneConverter(timeZoneService);
        }

        /// <summary>
        /// Write-only. It lets a caller swap the backing store after construction without
        /// rebuilding the converter or serializer.
        /// </summary>
        public IHoursSyncStore DbAccessor
        {
            set
            {
                if (value == null)
                {
                    throw new Exception("Database Provided must not be null");
                }

                dbAccessor = value;
            }
        }

        /// <summary>
        /// Builds the whole list before returning, so the caller receives a finished collection
        /// rather than a lazy stream over the store.
        /// </summary>
        public IEnumerable<TimeEntry> StreamEntries(CancellationToken cancellationToken)
        {
            var LPaged = new List<TimeEntry>();
            foreach (var LResult in dbAccessor.StreamSyncEntries(cancellationToken))
            {
                LPaged.Add(TimeWorkedRecord_To_Entry(LResult));
                // Checked after each row has already been converted. Cancellation discards the
                // partial list and yields an empty sequence, so callers cannot tell a cancelled
                // read from a store with no rows.
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<TimeEntry>();
                }
            }

            return LPaged;
        }

        /// <summary>
        /// Returns the store's UTC offset value unchanged; the name does not reflect what it reads.
        /// </summary>
        public double GetRate()
        {
            return dbAccessor.GetUtcOffset();
        }

        public void SetUtcOffset(double offset)
        {
            dbAccessor.SetUtcOffset(offset);
        }

        public Dictionary<string, string> GetAllSettings()
        {
            return dbAccessor.GetAllSettings();
        }

        /// <summary>
        /// The id is passed to FindShift, and the row goes through the same conversion ListJobs and
        /// MergeJobs use, so a found job carries its live clock and pause state.
        /// </summary>
        public JobRecord FindJob(int jobId)
        {
            return Job_Record_To_Job(dbAccessor.FindShift(jobId));
        }

        /// <summary>
        /// Appends to the caller's two lists without clearing them, so calling twice with the same
        /// lists duplicates every job. The lists are split only by whether ArchivedDate has a value
        /// after conversion.
        /// </summary>
        public void MergeJobs(List<JobRecord> jobs, List<JobRecord> archivedJobs)
        {
            foreach (var LResult in dbAccessor.ListShifts())
            {
                var LJob = Job_Record_To_Job(LResult);

                if (LJob.ArchivedDate.HasValue)
                {
                    archivedJobs.Add(LJob);
                }
                else
                {
                    jobs.Add(LJob);
                }
            }
        }

        /// <summary>
        /// Inserts a new job row and writes the generated key back to job.JobId. Unlike UpdateJob,
        /// this argument list carries neither Comment nor ArchivedDate.
        /// </summary>
        public void AddJob(JobRecord job)
        {
            // Argument order must match SaveJobRecord's parameters exactly, because most are ints
            // or doubles and a swapped pair would still compile. Booleans go in as 1/0, enums as
            // their int values, and DateTimes as seconds since 1970. Tag sets are joined with the
            // separator constant or passed as null. Null adjustments are dropped before
            // serializing.
            var LJobId = dbAccessor.SaveJobRecord(
                job.JobName,
                job.HourlyRate,
                (int)job.PaymentFrequency,
                job.PayPeriodDay,
                job.SecondPayPeriodDay,
                job.NetPercentage,
                UnixTimeWriter.GetSecondsSince1970(job.SeedPayPeriodEndDate),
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
                job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations ? 1 : 0,
                UnixTimeWriter.GetSecondsSince1970(job.LastActivityDate),
                job.CurrentLocation.Latitude,
                job.CurrentLocation.Longitude,
                job.LocationAccuracy,
                job.LocationShouldAutoUpdate ? 1 : 0,
                job.LocationRadius,
                job.ClockedInDueToLocation ? 1 : 0,
                job.LocationLeaveActionSuppressed ? 1 : 0,
                job.TagNames == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, job.TagNames),
                job.ExpectedMinutesWorkedPerDay,
                job.CurrentTagNames == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, job.CurrentTagNames),
                serializer.Serialize(EnumerableExtensions.WhereNotNull(job.CurrentAdjustments).ToArray()),
                job.ClockState,
                UnixTimeWriter.GetSecondsSince1970(job.CurrentDateTimeStarted));

            // Set before publishing, so a listener that reacts to the message can already look the
            // job up by its new id.
            job.JobId = LJobId;
            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        /// <summary>
        /// Rewrites every stored column of the job identified by job.JobId from the object's
        /// current values. It needs an id from AddJob or from a previous read. The column order
        /// matches AddJob except that Comment and the archive date are added.
        /// </summary>
        public void UpdateJob(JobRecord job)
        {
            dbAccessor.UpdateJobRecord(
                job.JobId,
                job.JobName,
                job.Comment,
                job.HourlyRate,
                UnixTimeWriter.GetSecondsSince1970(job.ArchivedDate),
                (int)job.PaymentFrequency,
                job.PayPeriodDay,
                job.SecondPayPeriodDay,
                job.NetPercentage,
                UnixTimeWriter.GetSecondsSince1970(job.SeedPayPeriodEndDate),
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
                job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations ? 1 : 0,
                UnixTimeWriter.GetSecondsSince1970(job.LastActivityDate),
                job.CurrentLocation.Latitude,
                job.CurrentLocation.Longitude,
                job.LocationAccuracy,
                job.LocationShouldAutoUpdate ? 1 : 0,
                job.LocationRadius,
                job.ClockedInDueToLocation ? 1 : 0,
                job.LocationLeaveActionSuppressed ? 1 : 0,
                job.TagNames == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, job.TagNames),
                job.ExpectedMinutesWorkedPerDay,
                job.CurrentTagNames == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, job.CurrentTagNames),
                serializer.Serialize(EnumerableExtensions.WhereNotNull(job.CurrentAdjustments).ToArray()),
                job.ClockState,
                UnixTimeWriter.GetSecondsSince1970(job.CurrentDateTimeStarted));

            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        /// <summary>
        /// Only JobId is used. The rest of the JobRecord is ignored.
        /// </summary>
        public void DeleteJob(JobRecord job)
        {
            dbAccessor.DeleteShift(job.JobId);
            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        /// <summary>
        /// Inserts a new time-worked row and gives its key to e.TimeWorkedEntryId. StopClock later
        /// uses that key to find and replace the same row.
        /// </summary>
        public void StartClock(ClockEntry e)
        {
            // The zone stored with the row is the device's zone at write time. Reads later convert
            // the row's seconds through this stored id, not through the reader's current zone.
            var LTimeZone = timeZoneService.GetZoneId();
            var LExclude = e.ExcludeFromOvertimeCalculations ? 1 : 0;
            var LClockedIn = e.ClockedInDueToLocation ? 1 : 0;
            var LClockedOut = e.ClockedOutDueToLocation ? 1 : 0;
            var LTagNames = e.TagNames == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, e.TagNames);
            // Unlike the job writers, start and end go through DateTimeExtensions rather than
            // UnixTimeWriter. The flags and tag string are prepared above in the same 1/0 and
            // joined form the readers expect.
            var LEntryId = dbAccessor.InsertShift(
                e.JobId,
                DateTimeExtensions.GetSecondsSince1970(e.DateTimeStarted),
                DateTimeExtensions.GetSecondsSince1970(e.DateTimeEnded),
                e.EffectiveHourlyRate,
                e.Comment,
                LTimeZone,
                LExclude,
                LClockedIn,
                LClockedOut,
                LTagNames,
                serializer.Serialize(EnumerableExtensions.WhereNotNull(e.Adjustments).ToArray()));

            e.TimeWorkedEntryId = LEntryId;
            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        /// <summary>
        /// Overwrites the row keyed by e.TimeWorkedEntryId with all current values, including a
        /// freshly read zone id. If the entry never got an id from StartClock or a read, the
        /// replace targets whatever row that id names.
        /// </summary>
        public void StopClock(ClockEntry e)
        {
            var LTimeZone = timeZoneService.GetZoneId();
            var LExclude = e.ExcludeFromOvertimeCalculations ? 1 : 0;
            var LClockedIn = e.ClockedInDueToLocation ? 1 : 0;
            var LClockedOut = e.ClockedOutDueToLocation ? 1 : 0;
            var LTagNames = e.TagNames == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, e.TagNames);
            dbAccessor.ReplaceShift(
                e.TimeWorkedEntryId,
                DateTimeExtensions.GetSecondsSince1970(e.DateTimeStarted),
                DateTimeExtensions.GetSecondsSince1970(e.DateTimeEnded),
                e.EffectiveHourlyRate,
                e.Comment,
                LTimeZone,
                LExclude,
                LClockedIn,
                LClockedOut,
                LTagNames,
                serializer.Serialize(EnumerableExtensions.WhereNotNull(e.Adjustments).ToArray()));

            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        /// <summary>
        /// Passes the id straight to ClearShifts and then publishes, so open job lists refresh.
        /// </summary>
        public void ClearEntries(int entryId)
        {
            dbAccessor.ClearShifts(entryId);
            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        public void SaveEntry(ClockEntry e)
        {
            ClearEntries(e.TimeWorkedEntryId);
        }

        /// <summary>
        /// Builds an entry for an already loaded job from a session row. The conversion order
        /// matters: adjustments are added first, and the start and end times are then set through
        /// AnalyzeTimeEntryProperties.
        /// </summary>
        private ClockEntry TimeWorkedEntry_To_Entry(JobRecord job, TimeWorkedEntry r)
        {
            var LEntry = new ClockEntry(job)
            {
                TimeWorkedEntryId = r.TimeWorkedEntryId
            };

            // Rows with no adjustments skip deserialization, so a null or empty string never
            // reaches the serializer.
            if (r.Adjustments != null && r.Adjustments.Length > 0)
            {
                LEntry.AddAdjustmentRange(serializer.Deserialize(r.Adjustments, r.TimeZone));
            }

            // Converts the stored seconds through the row's own zone, so an entry written under a
            // different zone still comes back at its original local times.
            AnalyzeTimeEntryProperties(LEntry, r.TimeZone, r.DateTimeStartedSince1970, r.DateTimeEndedSince1970, r.ClockedInDueToLocation, r.ClockedOutDueToLocation);
            LEntry.EffectiveHourlyRate = (float)r.EffectiveHourlyRate;
            // An empty stored comment leaves whatever default ClockEntry has rather than writing
            // an empty string over it.
            if (!string.IsNullOrEmpty(r.Comment))
            {
                LEntry.Comment = r.Comment;
            }

            SetEntryTagNames(LEntry, r.TagNames);
            // Only the exact value 1 counts as excluded here. The TimeEntry reader treats any
            // nonzero value as true.
            LEntry.ExcludeFromOvertimeCalculations = r.ExcludeFromOvertimeCalculations == 1;
            return LEntry;
        }

        /// <summary>
        /// The cutoff is sent as seconds since 1970. Cancellation is checked before each row is
        /// converted, and on cancel all rows gathered so far are thrown away.
        /// </summary>
        public IEnumerable<ClockEntry> ReadEntriesSince(JobRecord job, DateTime since, CancellationToken cancellationToken)
        {
            var LEntries = new List<ClockEntry>();
            foreach (var LResult in dbAccessor.ListSessionsSince(job.JobId, DateTimeExtensions.GetSecondsSince1970(since), cancellationToken))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<ClockEntry>();
                }

                LEntries.Add(TimeWorkedEntry_To_Entry(job, LResult));
            }

            return LEntries;
        }

        /// <summary>
        /// Same as ReadEntriesSince but without a cutoff, so every session of the job is read and
        /// materialized before returning.
        /// </summary>
        public IEnumerable<ClockEntry> ReadEntries(JobRecord job, CancellationToken cancellationToken)
        {
            var LEntries = new List<ClockEntry>();
            foreach (var LResult in dbAccessor.ListSessions(job.JobId, cancellationToken))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<ClockEntry>();
                }

                LEntries.Add(TimeWorkedEntry_To_Entry(job, LResult));
            }

            return LEntries;
        }

        /// <summary>
        /// The summary row carries the job's rounding and overtime settings itself, so the entry is
        /// built without loading a JobRecord.
        /// </summary>
        public ClockEntry FindEntry(int entryId)
        {
            var LRecord = dbAccessor.GetClockSummary(entryId);
            return TimeEntryRecord_To_Entry(LRecord);
        }

        /// <summary>
        /// Unlike most job and entry writers, this one publishes no JobsChangedMessage after
        /// purging.
        /// </summary>
        public void ArchiveEntries(int jobId)
        {
            dbAccessor.PurgeSessions(jobId);
        }

        /// <summary>
        /// Not cancellable. Every matching row is converted to a TimeEntry before the list is
        /// returned.
        /// </summary>
        public IEnumerable<TimeEntry> QueryEntries(bool includeAll, DateTime? from, DateTime? to)
        {
            var LEntries = new List<TimeEntry>();
            foreach (var LResult in dbAccessor.QuerySyncEntries(includeAll, from, to))
            {
                LEntries.Add(TimeWorkedRecord_To_Entry(LResult));
            }

            return LEntries;
        }

        /// <summary>
        /// Rebuilds the export and sync options from the stored row. Int codes are cast to the
        /// enums, and any nonzero flag becomes true.
        /// </summary>
        public SyncState GetSyncState()
        {
            var LState = new SyncState();
            var LOptions = dbAccessor.RunSync();
            LState.EmailAddress = LOptions.EmailAddress;
            LState.Subject = LOptions.Subject;
            LState.MessageBodyIndex = LOptions.MessageBodyIndex;
            LState.AttachmentIndex = LOptions.AttachmentIndex;
            LState.ComputedDateRange = (ExportDateRange)LOptions.ComputedDateRange;
            // A static range needs both stored dates. For example, ExportFromDate 0 with any
            // ExportToDate falls back to CurrentPayPeriod and leaves both static dates at their
            // defaults.
            if (LState.ComputedDateRange == ExportDateRange.Static)
            {
                // Zero is what SetSyncState writes for non-static ranges, so a value of 0 or less
                // here means no date was saved.
                if (LOptions.ExportFromDate <= 0d || LOptions.ExportToDate <= 0d)
                {
                    LState.ComputedDateRange = ExportDateRange.CurrentPayPeriod;
                }
                else
                {
                    LState.StaticFromDate = EpochConverter.GetDateTimeFromSeconds(LOptions.ExportFromDate);
                    LState.StaticToDate = EpochConverter.GetDateTimeFromSeconds(LOptions.ExportToDate);
                }
            }

            LState.ExportByJob = LOptions.ExportByJob != 0;
            LState.IncludeComments = LOptions.IncludeComments != 0;
            LState.RollUpEntriesByDay = LOptions.RollUpEntriesByDay != 0;
            LState.GroupBy = (ExportGroupBy)LOptions.GroupBy;
            LState.IncludeEarnings = LOptions.IncludeEarnings != 0;
            LState.IncludeTags = LOptions.IncludeTags != 0;
            return LState;
        }

        public void Flush()
        {
            dbAccessor.ResumeSync();
        }

        public void ResetJob(JobRecord job)
        {
            dbAccessor.CancelSync(job.JobId);
        }

        /// <summary>
        /// ToList runs the conversion once for every row now, so later enumeration does not call
        /// back into the store.
        /// </summary>
        public IEnumerable<JobRecord> ListJobs()
        {
            return dbAccessor.ListAllShifts().Select(Job_Record_To_Job).ToList();
        }

        /// <summary>
        /// Writes the options in the column order GetSyncState reads back, with flags as 1/0 and
        /// enums as ints.
        /// </summary>
        public void SetSyncState(SyncState s)
        {
            // Static dates are stored only for a static range. Any other range stores 0 for both,
            // which GetSyncState treats as absent.
            var LIsStatic = s.ComputedDateRange == ExportDateRange.Static;
            dbAccessor.AddManualEntry(
                s.EmailAddress,
                s.Subject,
                s.MessageBodyIndex,
                s.AttachmentIndex,
                LIsStatic ? UnixTimeWriter.GetSecondsSince1970(s.StaticFromDate) : 0d,
                LIsStatic ? UnixTimeWriter.GetSecondsSince1970(s.StaticToDate) : 0d,
                s.ExportByJob ? 1 : 0,
                s.IncludeComments ? 1 : 0,
                s.RollUpEntriesByDay ? 1 : 0,
                (int)s.GroupBy,
                (int)s.ComputedDateRange,
                s.IncludeEarnings ? 1 : 0,
                s.IncludeTags ? 1 : 0);
        }

        /// <summary>
        /// Sends the job's hourly rate and id to ScheduleReminder and then notifies job listeners.
        /// </summary>
        public void RecalculateJob(JobRecord job)
        {
            dbAccessor.ScheduleReminder(job.HourlyRate, job.JobId);
            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        /// <summary>
        /// Adds up earnings only for entries whose work date falls on today's start of day. Rows
        /// come from a window that starts 48600 seconds (13.5 hours) before the current minute.
        /// </summary>
        public decimal CalculateEarnings(JobRecord job)
        {
            // The current UTC time is cut to whole minutes before subtracting, so the query
            // boundary moves in one-minute steps.
            var LSince = DateTimeExtensions.GetSecondsSince1970(LocalTimeConverter.WithoutSeconds(DateTime.UtcNow).Subtract(TimeSpan.FromSeconds(48600d)));
            // The day used for comparison is the start of today taken from UTC time.
            var LUtcNow = DateTimeExtensions.GetStartOfDay(DateTime.UtcNow);
            var LEarnings = 0m;

            foreach (var r in dbAccessor.GetDailyTotals(job.JobId, LSince))
            {
                var LStarted = LocalTimeConverter.WithoutSeconds(EpochConverter.GetDateTimeFromSeconds(r.DateTimeStarted));
                var LEnded = LocalTimeConverter.WithoutSeconds(EpochConverter.GetDateTimeFromSeconds(r.DateTimeEnded));
                // The work date comes from the shared WorkDayCalculator settings using both ends
                // of the entry. An entry that crosses midnight is therefore placed on whichever
                // day those settings choose.
                var LEntryStartDate = DateTimeExtensions.GetStartOfDay(WorkDayCalculator.Instance.Settings.GetWorkDate(LStarted, LEnded));

                // Entries loaded by the window but assigned to another work day add nothing to the
                // total.
                if (LUtcNow == LEntryStartDate)
                {
                    var LEntryEarnings = EarningsCalculator.Calculate(LStarted, LEnded, job.PayRules);
                    LEarnings += LEntryEarnings;
                }
            }

            return LEarnings;
        }

        public string GetSetting(string name)
        {
            return dbAccessor.GetSetting(name);
        }

        /// <summary>
        /// Reads a setting as a count. A stored "12" gives 12, while a missing, null or non-numeric
        /// value such as "abc" gives 0.
        /// </summary>
        public int CountByName(string name)
        {
            return int.TryParse(dbAccessor.GetSetting(name), out var LNbr) ? LNbr : 0;
        }

        public void SetSetting(string name, string value)
        {
            dbAccessor.SetSetting(name, value);
        }

        /// <summary>
        /// Builds a standalone entry from a row that joins the entry with its job's settings. Both
        /// overtime blocks and the rounding rule are rebuilt from the raw columns because no
        /// JobRecord is available.
        /// </summary>
        private ClockEntry TimeEntryRecord_To_Entry(TimeEntryRecord r)
        {
            var LDailyOvertime = new OvertimeSettings
            {
                Rate1 = (OvertimeRate)r.DailyOvertimeRate1,
                Rate2 = (OvertimeRate)r.DailyOvertimeRate2,
                NumberOfHoursForOvertime1 = r.DailyNumberOfHoursForOvertime1,
                NumberOfHoursForOvertime2 = r.DailyNumberOfHoursForOvertime2,
                NumberOfMinutesForOvertime1 = r.DailyNumberOfMinutesForOvertime1,
                NumberOfMinutesForOvertime2 = r.DailyNumberOfMinutesForOvertime2
            };
            var LWeeklyOvertime = new OvertimeSettings
            {
                Rate1 = (OvertimeRate)r.WeeklyOvertimeRate1,
                Rate2 = (OvertimeRate)r.WeeklyOvertimeRate2,
                NumberOfHoursForOvertime1 = r.WeeklyNumberOfHoursForOvertime1,
                NumberOfHoursForOvertime2 = r.WeeklyNumberOfHoursForOvertime2,
                NumberOfMinutesForOvertime1 = r.WeeklyNumberOfMinutesForOvertime1,
                NumberOfMinutesForOvertime2 = r.WeeklyNumberOfMinutesForOvertime2
            };

            // The rounding strategy int is cast to PayRateKind and paired with the row's rounding
            // increment. The last argument is true only when the stored job flag is exactly 1.
            var LResult = new ClockEntry(
                r.JobId,
                r.JobName,
                DurationRoundingProperties.Create((PayRateKind)r.DurationRoundingStrategy, r.DurationRoundingIncrement),
                LDailyOvertime,
                LWeeklyOvertime,
                r.JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations == 1)
            {
                TimeWorkedEntryId = r.TimeWorkedEntryId
            };

            // Deserialization is skipped unless the stored string is non-null and non-empty.
            if (r.Adjustments != null)
            {
                if (r.Adjustments.Length > 0)
                {
                    LResult.AddAdjustmentRange(serializer.Deserialize(r.Adjustments, r.TimeZone));
                }
            }

            // JobId is assigned again after construction, so the entry ends up with the row's job
            // id in any case.
            LResult.JobId = r.JobId;
            AnalyzeTimeEntryProperties(LResult, r.TimeZone, r.DateTimeStartedSince1970, r.DateTimeEndedSince1970, r.ClockedInDueToLocation, r.ClockedOutDueToLocation);
            LResult.EffectiveHourlyRate = (float)r.EffectiveHourlyRate;
            if (!string.IsNullOrEmpty(r.Comment))
            {
                LResult.Comment = r.Comment;
            }

            SetEntryTagNames(LResult, r.TagNames);
            // JobName was already passed to the constructor. It is reassigned only when it is not
            // empty.
            if (!string.IsNullOrEmpty(r.JobName))
            {
                LResult.JobName = r.JobName;
            }

            LResult.ExcludeFromOvertimeCalculations = r.ExcludeFromOvertimeCalculations == 1;
            return LResult;
        }

        /// <summary>
        /// Rebuilds a job from its settings row, restoring its clock state, pause and location as
        /// well as its pay rules. Start and pause times are turned back into DateTimes from epoch
        /// seconds.
        /// </summary>
        private JobRecord Job_Record_To_Job(JobSettings r)
        {
            // Current adjustments are decoded in the device's present zone, because this row shape
            // carries no zone of its own.
            var LTimezone = timeZoneService.GetZoneId();
            var LJob = new JobRecord();
            // Adjustments are added only when both the stored string and the decoded array are
            // non-empty, so the job's existing list stays untouched otherwise.
            if (r.CurrentAdjustments != null && r.CurrentAdjustments.Length > 0)
            {
                var LAdjs = serializer.Deserialize(r.CurrentAdjustments, LTimezone);
                if (LAdjs != null && LAdjs.Length > 0)
                {
                    LJob.CurrentAdjustments.AddRange(LAdjs);
                }
            }

            LJob.JobId = r.JobId;
            LJob.JobName = r.JobName;
            LJob.ExpectedMinutesWorkedPerDay = r.ExpectedMinutesWorkedPerDay;
            // A value of 0 or less leaves LastActivityDate at the JobRecord default.
            if (r.LastActivityDate > 0d)
            {
                LJob.LastActivityDate = EpochConverter.GetDateTimeFromSeconds(r.LastActivityDate);
            }

            if (!string.IsNullOrEmpty(r.Comment))
            {
                LJob.Comment = r.Comment;
            }

            SetJobTagNames(LJob, r.TagNames);
            LJob.CurrentTagNames = ConvertTagNameStringToCurrentTagNames(r.CurrentTagNames);
            LJob.HourlyRate = r.HourlyRate;
            // The three clocked-in states all set a start time and the two location flags. States
            // not listed leave the job in its default, not-clocked-in state.
            switch (r.ClockState)
            {
                case JobClockState.ClockedIn:
                case JobClockState.ClockedInOnBreak:
                case JobClockState.HalfClockedInOnBreak:
                    LJob.SetNewClockState(EpochConverter.GetDateTimeFromSeconds(r.CurrentDateTimeStartedSince1970), false);
                    LJob.ClockedInDueToLocation = r.ClockedInDueToLocation == 1;
                    LJob.LocationLeaveActionSuppressed = r.LocationLeaveActionSuppressed == 1;
                    // The two break states also start a pause from the stored pause start, one as
                    // a full pause and one as a half pause. A plain ClockedIn state starts no
                    // pause.
                    switch (r.ClockState)
                    {
                        case JobClockState.ClockedInOnBreak:
                            LJob.StartPause(EpochConverter.GetDateTimeFromSeconds(r.CurrentPauseDateTimeStartedSince1970));
                            break;
                        case JobClockState.HalfClockedInOnBreak:
                            LJob.StartHalfPause(EpochConverter.GetDateTimeFromSeconds(r.CurrentPauseDateTimeStartedSince1970));
                            break;
                    }

                    break;
            }

            LJob.PaymentFrequency = (PaymentFrequency)(r.PaymentFrequency);
            LJob.PayPeriodDay = r.PayPeriodDay;
            LJob.SecondPayPeriodDay = r.SecondPayPeriodDay;
            LJob.NetPercentage = r.NetPercentage;
            LJob.PayDeductionAmount = r.PayDeductionAmount;
            // A non-positive seed date leaves SeedPayPeriodEndDate at its default.
            if (r.BiweeklySeedPayPeriodEndDate > 0d)
            {
                LJob.SeedPayPeriodEndDate = EpochConverter.GetDateTimeFromSeconds(r.BiweeklySeedPayPeriodEndDate);
            }

            LJob.DurationIncrement = r.DurationIncrement;
            LJob.DurationRoundingStrategy = (PayRateKind)r.DurationRoundingStrategy;
            var LDailyOvertime = new OvertimeSettings
            {
                Rate1 = (OvertimeRate)r.DailyOvertimeRate1,
                Rate2 = (OvertimeRate)r.DailyOvertimeRate2,
                NumberOfHoursForOvertime1 = r.DailyNumberOfHoursForOvertime1,
                NumberOfHoursForOvertime2 = r.DailyNumberOfHoursForOvertime2,
                NumberOfMinutesForOvertime1 = r.DailyNumberOfMinutesForOvertime1,
                NumberOfMinutesForOvertime2 = r.DailyNumberOfMinutesForOvertime2
            };
            LJob.DailyOvertime = LDailyOvertime;
            var LWeeklyOvertime = new OvertimeSettings
            {
                Rate1 = (OvertimeRate)r.WeeklyOvertimeRate1,
                Rate2 = (OvertimeRate)r.WeeklyOvertimeRate2,
                NumberOfHoursForOvertime1 = r.WeeklyNumberOfHoursForOvertime1,
                NumberOfHoursForOvertime2 = r.WeeklyNumberOfHoursForOvertime2,
                NumberOfMinutesForOvertime1 = r.WeeklyNumberOfMinutesForOvertime1,
                NumberOfMinutesForOvertime2 = r.WeeklyNumberOfMinutesForOvertime2
            };
            LJob.WeeklyOvertime = LWeeklyOvertime;
            LJob.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = r.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations == 1;

            // Only coordinates inside the valid ranges become a known location. For example,
            // latitude 91 or longitude -181 fails the check and falls to the Unknown branch.
            if (r.LocationLatitude >= -90d && r.LocationLatitude <= 90d && r.LocationLongitude >= -180d && r.LocationLongitude <= 180d)
            {
                // The location's timestamp is the current UTC minute at read time, not a stored
                // time.
                var LLocation = new JobLocation(LocationCoordinates.Create(r.LocationLatitude, r.LocationLongitude), r.LocationAccuracy, LocalTimeConverter.WithoutSeconds(DateTime.UtcNow));
                LJob.SetCurrentLocation(LLocation);
            }
            else
            {
                var LLocation = new JobLocation(LocationCoordinates.Unknown);
                LJob.SetCurrentLocation(LLocation);
            }

            LJob.LocationRadius = r.LocationRadius;
            LJob.LocationShouldAutoUpdate = r.LocationShouldAutoUpdate == 1;

            return LJob;
        }

        /// <summary>
        /// Splits on '|' and collapses duplicates, so "a|b|a" gives {a, b}. Empty segments survive,
        /// so "a||b" includes an empty name. Null or empty input returns null rather than an empty
        /// set, so callers must check for null.
        /// </summary>
        private HashSet<string> ConvertTagNameStringToCurrentTagNames(string currentTagNames)
        {
            return !string.IsNullOrEmpty(currentTagNames) ? new HashSet<string>(currentTagNames.Split('|')) : null;
        }

        private void SetJobTagNames(JobRecord j, string tagNames)
        {
            j.TagNames = ConvertTagNameStringToCurrentTagNames(tagNames);
        }

        private void SetEntryTagNames(ClockEntry e, string tagNames)
        {
            e.TagNames = ConvertTagNameStringToCurrentTagNames(tagNames);
        }

        /// <summary>
        /// Fills both tag sets of a TimeEntry, one from the entry's own tag string and one from its
        /// job's tag string.
        /// </summary>
        private void SetEntryTagNames(TimeEntry e, string tagNames, string jobTagNames)
        {
            // Member access binds by the reference's static type, so setting TagNames through a
            // ClockEntry reference reaches ClockEntry's member even if TimeEntry declares a
            // same-named one.
            ClockEntry LBase = e;
            LBase.TagNames = ConvertTagNameStringToCurrentTagNames(tagNames);
            e.JobTagNames = ConvertTagNameStringToCurrentTagNames(jobTagNames);
        }

        /// <summary>
        /// Builds a sync-ready TimeEntry from a row that carries the job's pay-period settings, so
        /// export code can work out pay periods without loading the job.
        /// </summary>
        private TimeEntry TimeWorkedRecord_To_Entry(TimeEntryRecord2 r)
        {
            var LDailyOvertime = new OvertimeSettings
            {
                Rate1 = (OvertimeRate)r.DailyOvertimeRate1,
                Rate2 = (OvertimeRate)r.DailyOvertimeRate2,
                NumberOfHoursForOvertime1 = r.DailyNumberOfHoursForOvertime1,
                NumberOfHoursForOvertime2 = r.DailyNumberOfHoursForOvertime2,
                NumberOfMinutesForOvertime1 = r.DailyNumberOfMinutesForOvertime1,
                NumberOfMinutesForOvertime2 = r.DailyNumberOfMinutesForOvertime2
            };
            var LWeeklyOvertime = new OvertimeSettings
            {
                Rate1 = (OvertimeRate)r.WeeklyOvertimeRate1,
                Rate2 = (OvertimeRate)r.WeeklyOvertimeRate2,
                NumberOfHoursForOvertime1 = r.WeeklyNumberOfHoursForOvertime1,
                NumberOfHoursForOvertime2 = r.WeeklyNumberOfHoursForOvertime2,
                NumberOfMinutesForOvertime1 = r.WeeklyNumberOfMinutesForOvertime1,
                NumberOfMinutesForOvertime2 = r.WeeklyNumberOfMinutesForOvertime2
            };

            var LEntry = new TimeEntry(
                r.JobId,
                r.JobName,
                DurationRoundingProperties.Create((PayRateKind)r.DurationRoundingStrategy, r.DurationIncrement),
                LDailyOvertime,
                LWeeklyOvertime,
                r.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations != 0);
            // The ClockEntry-typed reference is used for the base members throughout, so those
            // members bind to ClockEntry's declarations.
            ClockEntry LBase = LEntry;
            LBase.TimeWorkedEntryId = r.TimeWorkedEntryId;

            if (r.Adjustments != null && r.Adjustments.Length > 0)
            {
                LBase.AddAdjustmentRange(serializer.Deserialize(r.Adjustments, r.TimeZone));
            }

            LBase.JobId = r.JobId;
            AnalyzeTimeEntryProperties(LEntry, r.TimeZone, r.DateTimeStartedSince1970, r.DateTimeEndedSince1970, r.ClockedInDueToLocation, r.ClockedOutDueToLocation);
            LBase.EffectiveHourlyRate = r.EffectiveHourlyRate;
            LEntry.PaymentFrequency = (PaymentFrequency)r.PaymentFrequency;
            LEntry.PayPeriodDay = r.PayPeriodDay;
            LEntry.SecondPayPeriodDay = r.SecondPayPeriodDay;
            LEntry.NetPercentage = r.NetPercentage;
            LEntry.PayDeductionAmount = r.PayDeductionAmount;
            // Unlike the other readers, the comment is copied as stored, even when null or empty.
            LBase.Comment = r.Comment;
            if (r.BiweeklySeedPayPeriodEndDate > 0)
            {
                LEntry.SeedPayPeriodEndDate = EpochConverter.GetDateTimeFromSeconds(r.BiweeklySeedPayPeriodEndDate);
            }

            SetEntryTagNames(LEntry, r.TagNames, r.JobTagNames);
            // Any nonzero value means excluded here, whereas the other readers accept only 1.
            LBase.ExcludeFromOvertimeCalculations = r.ExcludeFromOvertimeCalculations != 0;
            return LEntry;
        }

        /// <summary>
        /// The converter turns the stored seconds into start and end DateTimes for the given zone
        /// id. Each location flag counts only when it is exactly 1.
        /// </summary>
        private void AnalyzeTimeEntryProperties(ClockEntry e, string timeZone, double dateTimeStarted, double dateTimeEnded, int wasClockInDueToLocation, int wasClockOutDueToLocation)
        {
            converter.ConvertRange(timeZone, dateTimeStarted, dateTimeEnded, out var LStart, out var LEnd);
            e.SetStartDateTime(LStart, wasClockInDueToLocation == 1);
            e.SetEndDateTime(LEnd, wasClockOutDueToLocation == 1);
        }

        /// <summary>
        /// Stored rows may each hold several '|'-joined names. For example, rows "a|b", null and
        /// "b|c" give a, b, c once each. The order of the returned array comes from the HashSet and
        /// is not sorted.
        /// </summary>
        public string[] GetTagNames()
        {
            var LAll = dbAccessor.GetTagNames();
            // Null or empty rows are skipped, and one set is carried through all rows so a name
            // repeated across rows appears once.
            var LHashset = LAll.Aggregate(
                new HashSet<string>(),
                (set, str) =>
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        var LArr = str.Split('|');
                        CollectionExtensions.AddRange(set, LArr);
                    }

                    return set;
                });
            return LHashset.ToArray();
        }

        /// <summary>
        /// Same merging as GetTagNames, applied to the store's project name rows.
        /// </summary>
        public string[] GetProjectNames()
        {
            var LAll = dbAccessor.GetProjectNames();
            var LHashset = LAll.Aggregate(
                new HashSet<string>(),
                (set, str) =>
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        var LArr = str.Split('|');
                        CollectionExtensions.AddRange(set, LArr);
                    }

                    return set;
                });
            return LHashset.ToArray();
        }

        public void AddTag(string tag)
        {
            dbAccessor.AddTag(tag);
        }

        public void RemoveTag(string tag)
        {
            dbAccessor.RemoveTag(tag);
        }

        /// <summary>
        /// Forwarded as is. Calls made between this and CommitTransaction go through the same
        /// accessor, so replacing DbAccessor in between splits them across stores.
        /// </summary>
        public void BeginTransaction()
        {
            dbAccessor.BeginTransaction();
        }

        public void CommitTransaction()
        {
            dbAccessor.CommitTransaction();
        }

        /// <summary>
        /// Passes the job id and new last-activity date to the store, then notifies job listeners.
        /// </summary>
        public void MarkSynced(int jobId, DateTime newLastActivityDate)
        {
            dbAccessor.MarkSynced(jobId, newLastActivityDate);
            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        /// <summary>
        /// Notifies job listeners after the purge so open lists drop removed rows.
        /// </summary>
        public void PurgeBefore(DateTime newLastActivityDate)
        {
            dbAccessor.PurgeBefore(newLastActivityDate);
            Messenger<JobsChangedMessage>.Default.Publish(this, new JobsChangedMessage());
        }

        public void Vacuum()
        {
            dbAccessor.Vacuum();
        }

        /// <summary>
        /// Fills a filter's four tag collections from '|'-joined strings. All four are cleared
        /// first, so refilling an existing filter replaces its names rather than adding to them. A
        /// null or empty string leaves its collection empty.
        /// </summary>
        private void SetEmailingFilterNames<TFilter>(FilterBase r, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            r.TagCollection.Clear();
            r.ExcludedTagCollection.Clear();
            r.SystemTagCollection.Clear();
            r.ExcludedSystemTagCollection.Clear();
            if (!string.IsNullOrEmpty(tagNames))
            {
                var LArr = tagNames.Split('|');
                CollectionExtensions.AddRange(r.TagCollection, LArr);
            }

            if (!string.IsNullOrEmpty(excludeTagNames))
            {
                var LArr = excludeTagNames.Split('|');
                CollectionExtensions.AddRange(r.ExcludedTagCollection, LArr);
            }

            if (!string.IsNullOrEmpty(systemTagNames))
            {
                var LArr = systemTagNames.Split('|');
                CollectionExtensions.AddRange(r.SystemTagCollection, LArr);
            }

            if (!string.IsNullOrEmpty(excludeSystemTagNames))
            {
                var LArr = excludeSystemTagNames.Split('|');
                CollectionExtensions.AddRange(r.ExcludedSystemTagCollection, LArr);
            }
        }

        /// <summary>
        /// Converts each stored definition in order and materializes the list, so callers get one
        /// filter per definition.
        /// </summary>
        private IEnumerable<TFilter> EntryFilters_To_EmailingFilterBases<TFilter>(IEnumerable<FilterDefinition> r)
            where TFilter : FilterBase, new()
        {
            var LResults = new List<TFilter>();
            foreach (var LDefinition in r)
            {
                var LResult = TimeWorkedEmailingFilterSetInsertOrUpdateResult_To_EmailingFilterBase<TFilter>(LDefinition);
                LResults.Add(LResult);
            }

            return LResults;
        }

        /// <summary>
        /// Creates a new filter of the requested type and copies the id, the name and the four tag
        /// lists from the definition.
        /// </summary>
        private TFilter TimeWorkedEmailingFilterSetInsertOrUpdateResult_To_EmailingFilterBase<TFilter>(FilterDefinition r) where TFilter : FilterBase, new()
        {
            var LResult = new TFilter();
            LResult.FilterId = r.FilterId;
            LResult.Name = r.Name;
            SetEmailingFilterNames<TFilter>(LResult, r.TagNames, r.ExcludeTagNames, r.SystemTagNames, r.ExcludeSystemTagNames);
            return LResult;
        }

        public IEnumerable<ProjectRecord> ListProjects()
        {
            return EntryFilters_To_EmailingFilterBases<ProjectRecord>(dbAccessor.ReadReportRows());
        }

        public ProjectRecord FindProject(int id)
        {
            return TimeWorkedEmailingFilterSetInsertOrUpdateResult_To_EmailingFilterBase<ProjectRecord>(dbAccessor.FindReportRow(id));
        }

        public IEnumerable<TagRecord> ListTags()
        {
            return EntryFilters_To_EmailingFilterBases<TagRecord>(dbAccessor.ReadDailyReport());
        }

        public TagRecord FindTag(int id)
        {
            return TimeWorkedEmailingFilterSetInsertOrUpdateResult_To_EmailingFilterBase<TagRecord>(dbAccessor.FindReportRowByDay(id));
        }

        public IEnumerable<TagRecord> ListActiveTags()
        {
            return EntryFilters_To_EmailingFilterBases<TagRecord>(dbAccessor.ReadWeeklyReport());
        }

        public TagRecord FindActiveTag(int id)
        {
            return TimeWorkedEmailingFilterSetInsertOrUpdateResult_To_EmailingFilterBase<TagRecord>(dbAccessor.FindReportRowByWeek(id));
        }

        /// <summary>
        /// Insert path. The delegate receives the name plus four joined tag strings and returns the
        /// new key. A null collection is passed as null, while an empty one joins to "".
        /// </summary>
        private void UpdateEmailingEntryFilterBase(FilterBase r, Func<string, string, string, string, string, int> dbInsert)
        {
            var LId = dbInsert(r.Name, r.TagCollection == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, r.TagCollection), r.ExcludedTagCollection == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, r.ExcludedTagCollection), r.SystemTagCollection == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, r.SystemTagCollection), r.ExcludedSystemTagCollection == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, r.ExcludedSystemTagCollection));

            // The new key is written back to the filter before publishing, so listeners and later
            // updates see the stored id.
            r.FilterId = LId;
            Messenger<FiltersChangedMessage>.Default.Publish(this, new FiltersChangedMessage());
        }

        /// <summary>
        /// Overload choice follows the method group's signature. A method taking five strings and
        /// returning int binds to the insert overload, and one taking an int and five strings binds
        /// to the update overload.
        /// </summary>
        public void AddProject(ProjectRecord s)
        {
            UpdateEmailingEntryFilterBase(s, dbAccessor.CountMatchingEntries);
        }

        public void AddTagRecord(TagRecord s)
        {
            UpdateEmailingEntryFilterBase(s, dbAccessor.CountMatchingShifts);
        }

        public void UpdateTag(TagRecord s)
        {
            UpdateEmailingEntryFilterBase(s, dbAccessor.CountMatchingTags);
        }

        /// <summary>
        /// Update path. It keys the row by r.FilterId and leaves that id unchanged, then notifies
        /// filter listeners.
        /// </summary>
        private void UpdateEmailingEntryFilterBase(FilterBase r, Action<int, string, string, string, string, string> dbUpdate)
        {
            dbUpdate(r.FilterId, r.Name, r.TagCollection == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, r.TagCollection), r.ExcludedTagCollection == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, r.ExcludedTagCollection), r.SystemTagCollection == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, r.SystemTagCollection), r.ExcludedSystemTagCollection == null ? null : string.Join(OtherConstants.DatabaseConstant_TagNameSeparator, r.ExcludedSystemTagCollection));
            Messenger<FiltersChangedMessage>.Default.Publish(this, new FiltersChangedMessage());
        }

        public void UpdateProject(ProjectRecord s)
        {
            UpdateEmailingEntryFilterBase(s, dbAccessor.ApplyPatchToEntry);
        }

        public void RemoveTagRecord(TagRecord s)
        {
            UpdateEmailingEntryFilterBase(s, dbAccessor.ApplyPatchToShift);
        }

        public void DeleteTag(TagRecord s)
        {
            UpdateEmailingEntryFilterBase(s, dbAccessor.ApplyPatchToTag);
        }

        /// <summary>
        /// Removes by id alone, then notifies filter listeners. ArchiveProject and RestoreProject
        /// below follow the same pattern with different accessor methods.
        /// </summary>
        public void DeleteProject(int filterId)
        {
            dbAccessor.RemoveEntry(filterId);
            Messenger<FiltersChangedMessage>.Default.Publish(this, new FiltersChangedMessage());
        }

        public void ArchiveProject(int filterId)
        {
            dbAccessor.RemoveShift(filterId);
            Messenger<FiltersChangedMessage>.Default.Publish(this, new FiltersChangedMessage());
        }

        public void RestoreProject(int filterId)
        {
            dbAccessor.RemoveTagById(filterId);
            Messenger<FiltersChangedMessage>.Default.Publish(this, new FiltersChangedMessage());
        }
    }
}
