/*
 * Stores and reads job, time-entry and filter rows for a time-tracking repository by running
 * command texts fetched from ResourceStrings through the inherited ExecuteCommand, QueryValue,
 * QueryRows, ReadRows and SelectValue helpers. Writes bind values by position through a setter,
 * numbered from 1, and reads map result columns by index, numbered from 0, into JobRecord,
 * TimeEntryRecord, SingleTimeEntry, TimeEntryDetail or FilterRecord objects, so each bind order
 * and column index must match its command text exactly. The data methods run inside
 * lock(syncLock), and each add method runs its insert and a follow-up integer query inside one
 * lock. Three filter tables, chosen by resource key, share one set of private helpers, while the
 * Create methods run parameterless setup commands.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace App.Contracts
{
    /// <summary>
    /// Sealed JobRepository whose overrides each pair one resource-key command with a parameter
    /// binder and a row mapper; it declares no fields of its own, so the lock object and the
    /// connection plumbing come from the base class.
    /// </summary>
    public sealed class RemoteDataClient : JobRepository
    {
        /// <summary>
        /// Hands the builder to the base constructor and does nothing else; the table, object and
        /// index commands further down run only when their Create methods are called.
        /// </summary>
        public RemoteDataClient(IPipelineBuilder pConnectionFactory) : base(pConnectionFactory)
        {
        }

        public override JobRecord GetJob(int jobId)
        {
            lock (syncLock)
            {
                // Binds jobId as parameter 1 and maps the row through MapJob inside rdr.Attempt;
                // the JobRecord returned is whatever QueryValue produces from that mapping.
                return QueryValue<JobRecord>(
                    ResourceStrings.LookupString(68589),
                    (setter) => setter.Set(1, jobId),
                    (rdr) => rdr.Attempt(() => MapJob(rdr)));
            }
        }

        public override IEnumerable<JobRecord> GetAllJobs()
        {
            // The list is local to this call, so it is built outside the lock and only the reading
            // is locked; rows are appended in reader order, and no rows gives an empty list rather
            // than null.
            var jobs = new List<JobRecord>();
            lock (syncLock)
            {
                ReadRows(
                    ResourceStrings.LookupString(70471),
                    (rdr) => rdr.Execute(() => jobs.Add(MapJob(rdr)), default(CancellationToken)));
            }
            return jobs;
        }

        /// <summary>
        /// Parameter n carries the value that MapJob reads from column n, for n from 1 to 39, in
        /// the same order; jobId then follows as parameter 40. Bound through the command keyed
        /// 72355.
        /// </summary>
        public override void SaveTimeEntry(int jobId, string jobName, string comment, double hourlyRate, double currentDateTimeStartedSince1970, int paymentFrequency, int payPeriodDay, int secondPayPeriodDay, double netPercentage, double biweeklySeedPayPeriodEndDate, double payDeductionAmount, int durationIncrement, PaymentFrequency durationRoundingStrategy, int dailyOvertimeRate1, int dailyOvertimeRate2, int weeklyOvertimeRate1, int weeklyOvertimeRate2, int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2, int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2, int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2, int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2, int excludeDailyOvertimeFromWeeklyOvertimeCalculations, double lastActivityDate, double locationLatitude, double locationLongitude, double locationAccuracy, int locationShouldAutoUpdate, double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed, string tagNames, int expectedMinutesWorkedPerDay, string currentTagNames, byte[] currentAdjustments, JobClockState clockState, double currentPauseDateTimeStartedSince1970)
        {
            lock (syncLock)
            {
                ExecuteCommand(ResourceStrings.LookupString(72355), (setter) =>
                {
                    // The ++index counter numbers parameters by position, so inserting or removing
                    // one Set call renumbers every later parameter and the command text has to
                    // change with it.
                    int index = 0;
                    setter.Set(++index, jobName);
                    setter.Set(++index, comment);
                    setter.Set(++index, hourlyRate);
                    setter.Set(++index, currentDateTimeStartedSince1970);
                    setter.Set(++index, paymentFrequency);
                    setter.Set(++index, payPeriodDay);
                    setter.Set(++index, secondPayPeriodDay);
                    setter.Set(++index, netPercentage);
                    setter.Set(++index, biweeklySeedPayPeriodEndDate);
                    setter.Set(++index, payDeductionAmount);
                    setter.Set(++index, durationIncrement);
                    // Enums are stored as their int values; MapJob reads this column back as a
                    // plain int, not as PaymentFrequency.
                    setter.Set(++index, (int)durationRoundingStrategy);
                    setter.Set(++index, dailyOvertimeRate1);
                    setter.Set(++index, dailyOvertimeRate2);
                    setter.Set(++index, weeklyOvertimeRate1);
                    setter.Set(++index, weeklyOvertimeRate2);
                    setter.Set(++index, dailyNumberOfHoursForOvertime1);
                    setter.Set(++index, dailyNumberOfHoursForOvertime2);
                    setter.Set(++index, weeklyNumberOfHoursForOvertime1);
                    setter.Set(++index, weeklyNumberOfHoursForOvertime2);
                    setter.Set(++index, dailyNumberOfMinutesForOvertime1);
                    setter.Set(++index, dailyNumberOfMinutesForOvertime2);
                    setter.Set(++index, weeklyNumberOfMinutesForOvertime1);
                    setter.Set(++index, weeklyNumberOfMinutesForOvertime2);
                    setter.Set(++index, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
                    setter.Set(++index, lastActivityDate);
                    setter.Set(++index, locationLatitude);
                    setter.Set(++index, locationLongitude);
                    setter.Set(++index, locationAccuracy);
                    setter.Set(++index, locationShouldAutoUpdate);
                    setter.Set(++index, locationRadius);
                    setter.Set(++index, clockedInDueToLocation);
                    setter.Set(++index, locationLeaveActionSuppressed);
                    setter.Set(++index, tagNames);
                    setter.Set(++index, expectedMinutesWorkedPerDay);
                    setter.Set(++index, currentTagNames);
                    setter.Set(++index, currentAdjustments);
                    // ClockState also goes in as an int, and MapJob casts column 38 back to
                    // JobClockState.
                    setter.Set(++index, (int)clockState);
                    setter.Set(++index, currentPauseDateTimeStartedSince1970);
                    // jobId is bound last, as parameter 40, after the 39 field values.
                    setter.Set(++index, jobId);
                });
            }
        }

        /// <summary>
        /// Binds 37 job values through the command keyed 74539 (the SaveTimeEntry fields without
        /// comment, currentDateTimeStartedSince1970 and the id), then returns an int from a second
        /// query.
        /// </summary>
        public override int AddJob(string name, double hourlyRate, int paymentFrequency, int payPeriodDay, int secondPayPeriodDay, double netPercentage, double biweeklySeedPayPeriodEndDate, double payDeductionAmount, int durationIncrement, PaymentFrequency durationRoundingStrategy, int dailyOvertimeRate1, int dailyOvertimeRate2, int weeklyOvertimeRate1, int weeklyOvertimeRate2, int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2, int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2, int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2, int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2, int excludeDailyOvertimeFromWeeklyOvertimeCalculations, double lastActivityDate, double locationLatitude, double locationLongitude, double locationAccuracy, int locationShouldAutoUpdate, double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed, string tagNames, int expectedMinutesWorkedPerDay, string currentTagNames, byte[] currentAdjustments, JobClockState clockState, double currentPauseDateTimeStartedSince1970)
        {
            lock (syncLock)
            {
                ExecuteCommand(ResourceStrings.LookupString(74539), (setter) =>
                {
                    // Here parameter 2 is hourlyRate, while in SaveTimeEntry it is comment, so
                    // positions differ from parameter 2 on and the two binders cannot be swapped
                    // or shared.
                    int index = 0;
                    setter.Set(++index, name);
                    setter.Set(++index, hourlyRate);
                    setter.Set(++index, paymentFrequency);
                    setter.Set(++index, payPeriodDay);
                    setter.Set(++index, secondPayPeriodDay);
                    setter.Set(++index, netPercentage);
                    setter.Set(++index, biweeklySeedPayPeriodEndDate);
                    setter.Set(++index, payDeductionAmount);
                    setter.Set(++index, durationIncrement);
                    setter.Set(++index, (int)durationRoundingStrategy);
                    setter.Set(++index, dailyOvertimeRate1);
                    setter.Set(++index, dailyOvertimeRate2);
                    setter.Set(++index, weeklyOvertimeRate1);
                    setter.Set(++index, weeklyOvertimeRate2);
                    setter.Set(++index, dailyNumberOfHoursForOvertime1);
                    setter.Set(++index, dailyNumberOfHoursForOvertime2);
                    setter.Set(++index, weeklyNumberOfHoursForOvertime1);
                    setter.Set(++index, weeklyNumberOfHoursForOvertime2);
                    setter.Set(++index, dailyNumberOfMinutesForOvertime1);
                    setter.Set(++index, dailyNumberOfMinutesForOvertime2);
                    setter.Set(++index, weeklyNumberOfMinutesForOvertime1);
                    setter.Set(++index, weeklyNumberOfMinutesForOvertime2);
                    setter.Set(++index, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
                    setter.Set(++index, lastActivityDate);
                    setter.Set(++index, locationLatitude);
                    setter.Set(++index, locationLongitude);
                    setter.Set(++index, locationAccuracy);
                    setter.Set(++index, locationShouldAutoUpdate);
                    setter.Set(++index, locationRadius);
                    setter.Set(++index, clockedInDueToLocation);
                    setter.Set(++index, locationLeaveActionSuppressed);
                    setter.Set(++index, tagNames);
                    setter.Set(++index, expectedMinutesWorkedPerDay);
                    setter.Set(++index, currentTagNames);
                    setter.Set(++index, currentAdjustments);
                    setter.Set(++index, (int)clockState);
                    setter.Set(++index, currentPauseDateTimeStartedSince1970);
                });
                // The key 5564 query runs inside the same lock right after the insert, and its
                // column 0 is the int returned. AddTimeEntry and InsertUpdateRotatingFilter use
                // the same follow-up, and holding one lock across both steps keeps other locked
                // calls on this instance from running a command in between.
                return SelectValue<int>(ResourceStrings.LookupString(5564), (rdr) => rdr.Recover(() => rdr.ReadInt(0)));
            }
        }

        public override IEnumerable<JobRecord> GetActiveJobs()
        {
            lock (syncLock)
            {
                // Same mapping as GetAllJobs but through the command keyed 76563; here the list is
                // both built and returned inside the lock, which changes nothing for the caller
                // since the list is local.
                var jobs = new List<JobRecord>();
                ReadRows(
                    ResourceStrings.LookupString(76563),
                    (rdr) => rdr.Execute(() => jobs.Add(MapJob(rdr)), default(CancellationToken)));
                return jobs;
            }
        }

        /// <summary>
        /// Reads columns 0 to 39 in a fixed order, so every command whose rows pass through here
        /// (keys 68589, 70471 and 76563) must select the job columns in exactly this order.
        /// HourlyRate is read with ReadFloat while the other real-valued columns use ReadDouble.
        /// </summary>
        private JobRecord MapJob(IDataReader rdr)
        {
            return new JobRecord
            {
                JobId = rdr.ReadInt(0),
                JobName = rdr.ReadString(1),
                Comment = rdr.ReadString(2),
                HourlyRate = rdr.ReadFloat(3),
                CurrentDateTimeStartedSince1970 = rdr.ReadDouble(4),
                PaymentFrequency = rdr.ReadInt(5),
                PayPeriodDay = rdr.ReadInt(6),
                SecondPayPeriodDay = rdr.ReadInt(7),
                NetPercentage = rdr.ReadDouble(8),
                BiweeklySeedPayPeriodEndDate = rdr.ReadDouble(9),
                PayDeductionAmount = rdr.ReadDouble(10),
                DurationIncrement = rdr.ReadInt(11),
                DurationRoundingStrategy = rdr.ReadInt(12),
                DailyOvertimeRate1 = rdr.ReadInt(13),
                DailyOvertimeRate2 = rdr.ReadInt(14),
                WeeklyOvertimeRate1 = rdr.ReadInt(15),
                WeeklyOvertimeRate2 = rdr.ReadInt(16),
                DailyNumberOfHoursForOvertime1 = rdr.ReadInt(17),
                DailyNumberOfHoursForOvertime2 = rdr.ReadInt(18),
                WeeklyNumberOfHoursForOvertime1 = rdr.ReadInt(19),
                WeeklyNumberOfHoursForOvertime2 = rdr.ReadInt(20),
                DailyNumberOfMinutesForOvertime1 = rdr.ReadInt(21),
                DailyNumberOfMinutesForOvertime2 = rdr.ReadInt(22),
                WeeklyNumberOfMinutesForOvertime1 = rdr.ReadInt(23),
                WeeklyNumberOfMinutesForOvertime2 = rdr.ReadInt(24),
                ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = rdr.ReadInt(25),
                LastActivityDate = rdr.ReadDouble(26),
                LocationLatitude = rdr.ReadDouble(27),
                LocationLongitude = rdr.ReadDouble(28),
                LocationAccuracy = rdr.ReadDouble(29),
                LocationShouldAutoUpdate = rdr.ReadInt(30),
                LocationRadius = rdr.ReadDouble(31),
                ClockedInDueToLocation = rdr.ReadInt(32),
                LocationLeaveActionSuppressed = rdr.ReadInt(33),
                TagNames = rdr.ReadString(34),
                ExpectedMinutesWorkedPerDay = rdr.ReadInt(35),
                CurrentTagNames = rdr.ReadString(36),
                CurrentAdjustments = rdr.ReadBytes(37),
                ClockState = (JobClockState)rdr.ReadInt(38),
                CurrentPauseDateTimeStartedSince1970 = rdr.ReadDouble(39)
            };
        }

        /// <summary>
        /// Binds eleven values at literal positions 1 to 11, with jobId first, through the command
        /// keyed 78541, then returns the int from the key 5564 follow-up query.
        /// </summary>
        public override int AddTimeEntry(int jobId, double dateTimeStartedSince1970, double dateTimeEndedSince1970, double effectiveHourlyRate, string comment, string timeZone, int excludeFromOvertimeCalculations, int clockedInDueToLocation, int clockedOutDueToLocation, string tagNames, byte[] adjustments)
        {
            lock (syncLock)
            {
                ExecuteCommand(ResourceStrings.LookupString(78541), (setter) =>
                {
                    setter.Set(1, jobId);
                    setter.Set(2, dateTimeStartedSince1970);
                    setter.Set(3, dateTimeEndedSince1970);
                    setter.Set(4, effectiveHourlyRate);
                    setter.Set(5, comment);
                    setter.Set(6, timeZone);
                    setter.Set(7, excludeFromOvertimeCalculations);
                    setter.Set(8, clockedInDueToLocation);
                    setter.Set(9, clockedOutDueToLocation);
                    setter.Set(10, tagNames);
                    setter.Set(11, adjustments);
                });
                return SelectValue<int>(ResourceStrings.LookupString(5564), (rdr) => rdr.Recover(() => rdr.ReadInt(0)));
            }
        }

        /// <summary>
        /// Takes the same ten value fields as AddTimeEntry, each shifted down one position because
        /// no jobId is bound, and binds timeEntryId last as parameter 11.
        /// </summary>
        public override void UpdateTimeEntry(int timeEntryId, double dateTimeStartedSince1970, double dateTimeEndedSince1970, double effectiveHourlyRate, string comment, string timeZone, int excludeFromOvertimeCalculations, int clockedInDueToLocation, int clockedOutDueToLocation, string tagNames, byte[] adjustments)
        {
            lock (syncLock)
            {
                ExecuteCommand(ResourceStrings.LookupString(79049), (setter) =>
                {
                    setter.Set(1, dateTimeStartedSince1970);
                    setter.Set(2, dateTimeEndedSince1970);
                    setter.Set(3, effectiveHourlyRate);
                    setter.Set(4, comment);
                    setter.Set(5, timeZone);
                    setter.Set(6, excludeFromOvertimeCalculations);
                    setter.Set(7, clockedInDueToLocation);
                    setter.Set(8, clockedOutDueToLocation);
                    setter.Set(9, tagNames);
                    setter.Set(10, adjustments);
                    setter.Set(11, timeEntryId);
                });
            }
        }

        /// <summary>
        /// Binds jobId and since as parameters 1 and 2 and maps each row into a TimeEntryRecord.
        /// Column 1 is not read, so these records get no job id from the row.
        /// </summary>
        public override IEnumerable<TimeEntryRecord> GetOverlappingEntries(int jobId, double since, CancellationToken cancellationToken)
        {
            lock (syncLock)
            {
                var result = new List<TimeEntryRecord>();
                QueryRows(
                    ResourceStrings.LookupString(79561),
                    (setter) =>
                    {
                        setter.Set(1, jobId);
                        setter.Set(2, since);
                    },
                    (rdr) => rdr.Execute(() => result.Add(new TimeEntryRecord
                    {
                        TimeWorkedEntryId = rdr.ReadInt(0),
                        DateTimeStartedSince1970 = rdr.ReadDouble(2),
                        DateTimeEndedSince1970 = rdr.ReadDouble(3),
                        EffectiveHourlyRate = rdr.ReadDouble(4),
                        Comment = rdr.ReadString(5),
                        TimeZone = rdr.ReadString(6),
                        ExcludeFromOvertimeCalculations = rdr.ReadInt(7),
                        ClockedInDueToLocation = rdr.ReadInt(8),
                        ClockedOutDueToLocation = rdr.ReadInt(9),
                        TagNames = rdr.ReadString(10),
                        Adjustments = rdr.ReadBytes(11)
                    }), default(CancellationToken)));
                return result;
            }
        }

        /// <summary>
        /// Same column mapping as GetOverlappingEntries with jobId as the only parameter; the two
        /// inline mappings are separate copies and must be changed together if the entry columns
        /// change.
        /// </summary>
        public override IEnumerable<TimeEntryRecord> GetTimeEntriesForJob(int jobId, CancellationToken cancellationToken)
        {
            lock (syncLock)
            {
                var result = new List<TimeEntryRecord>();
                QueryRows(
                    ResourceStrings.LookupString(80129),
                    (setter) => setter.Set(1, jobId),
                    (rdr) => rdr.Execute(() => result.Add(new TimeEntryRecord
                    {
                        TimeWorkedEntryId = rdr.ReadInt(0),
                        DateTimeStartedSince1970 = rdr.ReadDouble(2),
                        DateTimeEndedSince1970 = rdr.ReadDouble(3),
                        EffectiveHourlyRate = rdr.ReadDouble(4),
                        Comment = rdr.ReadString(5),
                        TimeZone = rdr.ReadString(6),
                        ExcludeFromOvertimeCalculations = rdr.ReadInt(7),
                        ClockedInDueToLocation = rdr.ReadInt(8),
                        ClockedOutDueToLocation = rdr.ReadInt(9),
                        TagNames = rdr.ReadString(10),
                        Adjustments = rdr.ReadBytes(11)
                    }), default(CancellationToken)));
                return result;
            }
        }

        public override SingleTimeEntry GetTimeEntryDetail(int timeEntryId)
        {
            // entry stays null when no row is mapped, so an unknown id yields null. Each call of
            // the row callback replaces entry, so if several rows come back only the last one
            // survives.
            SingleTimeEntry entry = null;
            lock (syncLock)
            {
                QueryRows(
                    ResourceStrings.LookupString(80665),
                    (setter) => setter.Set(1, timeEntryId),
                    (rdr) => rdr.Execute(() =>
                    {
                        // This mapping has its own layout, columns 0 to 27, with job fields such
                        // as JobName at 6 and TimeZone at 17. It differs from both MapJob and
                        // MapTimeEntryDetail, so the command keyed 80665 must follow this order.
                        entry = new SingleTimeEntry
                        {
                            TimeWorkedEntryId = rdr.ReadInt(0),
                            JobId = rdr.ReadInt(1),
                            DateTimeStartedSince1970 = rdr.ReadDouble(2),
                            DateTimeEndedSince1970 = rdr.ReadDouble(3),
                            EffectiveHourlyRate = rdr.ReadDouble(4),
                            Comment = rdr.ReadString(5),
                            JobName = rdr.ReadString(6),
                            DurationRoundingIncrement = rdr.ReadInt(7),
                            DurationRoundingStrategy = rdr.ReadInt(8),
                            DailyOvertimeRate1 = rdr.ReadInt(9),
                            DailyOvertimeRate2 = rdr.ReadInt(10),
                            WeeklyOvertimeRate1 = rdr.ReadInt(11),
                            WeeklyOvertimeRate2 = rdr.ReadInt(12),
                            DailyNumberOfHoursForOvertime1 = rdr.ReadInt(13),
                            DailyNumberOfHoursForOvertime2 = rdr.ReadInt(14),
                            WeeklyNumberOfHoursForOvertime1 = rdr.ReadInt(15),
                            WeeklyNumberOfHoursForOvertime2 = rdr.ReadInt(16),
                            TimeZone = rdr.ReadString(17),
                            DailyNumberOfMinutesForOvertime1 = rdr.ReadInt(18),
                            DailyNumberOfMinutesForOvertime2 = rdr.ReadInt(19),
                            WeeklyNumberOfMinutesForOvertime1 = rdr.ReadInt(20),
                            WeeklyNumberOfMinutesForOvertime2 = rdr.ReadInt(21),
                            JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations = rdr.ReadInt(22),
                            ExcludeFromOvertimeCalculations = rdr.ReadInt(23),
                            ClockedInDueToLocation = rdr.ReadInt(24),
                            ClockedOutDueToLocation = rdr.ReadInt(25),
                            TagNames = rdr.ReadString(26),
                            Adjustments = rdr.ReadBytes(27)
                        };
                    }, default(CancellationToken)));
                return entry;
            }
        }

        public override IEnumerable<TimeEntryDetail> ListTimeEntries(CancellationToken cancellationToken)
        {
            lock (syncLock)
            {
                var result = new List<TimeEntryDetail>();
                // Unlike the other readers in this class, this one passes the caller's token to
                // rdr.Execute.
                ReadRows(
                    ResourceStrings.LookupString(82365),
                    (rdr) => rdr.Execute(() => result.Add(MapTimeEntryDetail(rdr)), cancellationToken));
                // If cancellation was requested by the time reading ends, the partly filled list
                // is dropped and an empty sequence is returned, so callers never see a partial
                // result.
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<TimeEntryDetail>();
                }
                return result;
            }
        }

        /// <summary>
        /// Maps columns 0 to 34 of a row carrying both entry and job fields. It is static and
        /// shared by ListTimeEntries and GetTimeEntriesInRange, so the commands keyed 82365, 84373,
        /// 86535, 88603 and 90867 must all return columns in this order. EffectiveHourlyRate is
        /// read with ReadFloat.
        /// </summary>
        private static TimeEntryDetail MapTimeEntryDetail(IDataReader rdr)
        {
            return new TimeEntryDetail
            {
                TimeWorkedEntryId = rdr.ReadInt(0),
                JobId = rdr.ReadInt(1),
                DateTimeStartedSince1970 = rdr.ReadDouble(2),
                DateTimeEndedSince1970 = rdr.ReadDouble(3),
                EffectiveHourlyRate = rdr.ReadFloat(4),
                Comment = rdr.ReadString(5),
                JobName = rdr.ReadString(6),
                PaymentFrequency = rdr.ReadInt(7),
                PayPeriodDay = rdr.ReadInt(8),
                SecondPayPeriodDay = rdr.ReadInt(9),
                NetPercentage = rdr.ReadDouble(10),
                BiweeklySeedPayPeriodEndDate = rdr.ReadDouble(11),
                PayDeductionAmount = rdr.ReadDouble(12),
                DurationIncrement = rdr.ReadInt(13),
                DurationRoundingStrategy = rdr.ReadInt(14),
                DailyOvertimeRate1 = rdr.ReadInt(15),
                DailyOvertimeRate2 = rdr.ReadInt(16),
                WeeklyOvertimeRate1 = rdr.ReadInt(17),
                WeeklyOvertimeRate2 = rdr.ReadInt(18),
                DailyNumberOfHoursForOvertime1 = rdr.ReadInt(19),
                DailyNumberOfHoursForOvertime2 = rdr.ReadInt(20),
                WeeklyNumberOfHoursForOvertime1 = rdr.ReadInt(21),
                WeeklyNumberOfHoursForOvertime2 = rdr.ReadInt(22),
                TimeZone = rdr.ReadString(23),
                DailyNumberOfMinutesForOvertime1 = rdr.ReadInt(24),
                DailyNumberOfMinutesForOvertime2 = rdr.ReadInt(25),
                WeeklyNumberOfMinutesForOvertime1 = rdr.ReadInt(26),
                WeeklyNumberOfMinutesForOvertime2 = rdr.ReadInt(27),
                ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = rdr.ReadInt(28),
                ExcludeFromOvertimeCalculations = rdr.ReadInt(29),
                ClockedInDueToLocation = rdr.ReadInt(30),
                ClockedOutDueToLocation = rdr.ReadInt(31),
                TagNames = rdr.ReadString(32),
                JobTagNames = rdr.ReadString(33),
                Adjustments = rdr.ReadBytes(34)
            };
        }

        /// <summary>
        /// Chooses among four commands. With no startDateTime it runs one of two parameterless
        /// commands picked by filterByDateTime; otherwise it runs one of two commands bound to a
        /// range of seconds since 1970.
        /// </summary>
        public override IEnumerable<TimeEntryDetail> GetTimeEntriesInRange(bool filterByDateTime, DateTime? startDateTime, DateTime? endDateTime)
        {
            lock (syncLock)
            {
                var result = new List<TimeEntryDetail>();
                string command;
                // Only startDateTime is tested. Whenever it has a value, endDateTime.Value is also
                // read below, and Nullable.Value throws InvalidOperationException on an empty
                // value, so callers must pass both or neither.
                if (!startDateTime.HasValue)
                {
                    command = (filterByDateTime ? ResourceStrings.LookupString(84373) : ResourceStrings.LookupString(86535));
                    ReadRows(
                        command,
                        (rdr) => rdr.Execute(() => result.Add(MapTimeEntryDetail(rdr)), default(CancellationToken)));
                }
                else
                {
                    command = (filterByDateTime ? ResourceStrings.LookupString(88603) : ResourceStrings.LookupString(90867));
                    QueryRows(
                        command,
                        (setter) =>
                        {
                            // Both values pass through DateTimeUtil.StartOfDay before conversion,
                            // so the window is built from day starts and not from the raw times
                            // passed in.
                            DateTime startAt = DateTimeUtil.StartOfDay(startDateTime.Value);
                            DateTime endAt = DateTimeUtil.StartOfDay(endDateTime.Value);
                            setter.Set(1, DateTimeUtil.ToSecondsSince1970(startAt));
                            // The upper bound is the end day's start plus one day minus one
                            // second, that is plus 86,400 − 1 = 86,399 seconds. If the end day's
                            // start converts to T, the bound is T + 86399, and equal start and end
                            // days give a window of 86,399 seconds after T.
                            setter.Set(2, DateTimeUtil.ToSecondsSince1970(endAt.Add(TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1)))));
                        },
                        (rdr) => rdr.Execute(() => result.Add(MapTimeEntryDetail(rdr)), default(CancellationToken)));
                }
                return result;
            }
        }

        /// <summary>
        /// The table string is placed into the command text by string.Format rather than bound as a
        /// parameter. Every caller shown passes one of three lookups: 49933, 49952 or 49975.
        /// </summary>
        private IEnumerable<FilterRecord> GetRotatingFiltersImpl(string table)
        {
            var result = new List<FilterRecord>();
            lock (syncLock)
            {
                // Lists every row returned by the key 93037 template for that table, mapping each
                // through MapFilter.
                ReadRows(
                    string.Format(ResourceStrings.LookupString(93037), table),
                    (rdr) => rdr.Execute(() => result.Add(MapFilter(rdr)), default(CancellationToken)));
            }
            return result;
        }

        /// <summary>
        /// Reads columns 0, 1 and 5 to 8; columns 2 to 4 are not mapped, and
        /// InsertUpdateRotatingFilter writes the literal 0 into parameters 2 to 4.
        /// </summary>
        private static FilterRecord MapFilter(IDataReader rdr)
        {
            return new FilterRecord
            {
                FilterId = rdr.ReadInt(0),
                Name = rdr.ReadString(1),
                TagNames = rdr.ReadString(5),
                ExcludeTagNames = rdr.ReadString(6),
                SystemTagNames = rdr.ReadString(7),
                ExcludeSystemTagNames = rdr.ReadString(8)
            };
        }

        private FilterRecord GetRotatingFilterImpl(string table, int id)
        {
            lock (syncLock)
            {
                // Fetches one filter by id from the given table through the key 93281 template,
                // binding id as parameter 1 and mapping through MapFilter inside rdr.Attempt.
                return QueryValue<FilterRecord>(
                    string.Format(ResourceStrings.LookupString(93281), table),
                    (setter) => setter.Set(1, id),
                    (rdr) => rdr.Attempt(() => MapFilter(rdr)));
            }
        }

        private int InsertUpdateRotatingFilter(string table, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            lock (syncLock)
            {
                ExecuteCommand(string.Format(ResourceStrings.LookupString(93551), table), (setter) =>
                {
                    // Parameters 2, 3 and 4 are always bound to 0, so callers cannot set those
                    // positions. No id is bound: the int returned comes from the key 5564
                    // follow-up query run under the same lock.
                    int index = 0;
                    setter.Set(++index, name);
                    setter.Set(++index, 0);
                    setter.Set(++index, 0);
                    setter.Set(++index, 0);
                    setter.Set(++index, tagNames);
                    setter.Set(++index, excludeTagNames);
                    setter.Set(++index, systemTagNames);
                    setter.Set(++index, excludeSystemTagNames);
                });
                return SelectValue<int>(ResourceStrings.LookupString(5564), (rdr) => rdr.Recover(() => rdr.ReadInt(0)));
            }
        }

        /// <summary>
        /// ImportJobs, ImportTimeEntries and ImportSettings each insert a filter row and return the
        /// follow-up int; they differ only in the table key, 49933, 49952 and 49975.
        /// </summary>
        public override int ImportJobs(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            return InsertUpdateRotatingFilter(ResourceStrings.LookupString(49933), name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        public override int ImportTimeEntries(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            return InsertUpdateRotatingFilter(ResourceStrings.LookupString(49952), name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        public override int ImportSettings(string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            return InsertUpdateRotatingFilter(ResourceStrings.LookupString(49975), name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        private void UpdateUpdateRotatingFilter(string table, int id, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            lock (syncLock)
            {
                ExecuteCommand(string.Format(ResourceStrings.LookupString(93855), table), (setter) =>
                {
                    // Binds six parameters: the name and four tag strings first, then id as
                    // parameter 6. The zero-filled positions of the insert have no counterpart
                    // here, so update and insert parameter numbers do not line up past position 1.
                    int index = 0;
                    setter.Set(++index, name);
                    setter.Set(++index, tagNames);
                    setter.Set(++index, excludeTagNames);
                    setter.Set(++index, systemTagNames);
                    setter.Set(++index, excludeSystemTagNames);
                    setter.Set(++index, id);
                });
            }
        }

        /// <summary>
        /// ExportJobs, ExportTimeEntries and ExportAdjustments update a filter row by id in the
        /// 49933, 49952 and 49975 tables respectively.
        /// </summary>
        public override void ExportJobs(int id, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            UpdateUpdateRotatingFilter(ResourceStrings.LookupString(49933), id, name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        public override void ExportTimeEntries(int id, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            UpdateUpdateRotatingFilter(ResourceStrings.LookupString(49952), id, name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        public override void ExportAdjustments(int id, string name, string tagNames, string excludeTagNames, string systemTagNames, string excludeSystemTagNames)
        {
            UpdateUpdateRotatingFilter(ResourceStrings.LookupString(49975), id, name, tagNames, excludeTagNames, systemTagNames, excludeSystemTagNames);
        }

        private void DeleteRotatingFilterImpl(string table, int id)
        {
            lock (syncLock)
            {
                // Runs the key 50150 template, formatted with the table name, with id as its only
                // parameter.
                ExecuteCommand(string.Format(ResourceStrings.LookupString(50150), table), (setter) => setter.Set(1, id));
            }
        }

        /// <summary>
        /// ArchiveJob, RestoreJob and PurgeJob hand an id to DeleteRotatingFilterImpl for the
        /// 49933, 49952 and 49975 filter tables respectively.
        /// </summary>
        public override void ArchiveJob(int id)
        {
            DeleteRotatingFilterImpl(ResourceStrings.LookupString(49933), id);
        }

        public override void RestoreJob(int id)
        {
            DeleteRotatingFilterImpl(ResourceStrings.LookupString(49952), id);
        }

        public override void PurgeJob(int id)
        {
            DeleteRotatingFilterImpl(ResourceStrings.LookupString(49975), id);
        }

        /// <summary>
        /// GetPaymentSchedules, GetPayPeriods and GetOvertimeRules list all rows of the 49933,
        /// 49952 and 49975 tables; FindJobRate, FindPayPeriod and FindOvertimeRule fetch one row by
        /// id from the same three tables.
        /// </summary>
        public override IEnumerable<FilterRecord> GetPaymentSchedules()
        {
            return GetRotatingFiltersImpl(ResourceStrings.LookupString(49933));
        }

        public override FilterRecord FindJobRate(int id)
        {
            return GetRotatingFilterImpl(ResourceStrings.LookupString(49933), id);
        }

        public override FilterRecord FindPayPeriod(int id)
        {
            return GetRotatingFilterImpl(ResourceStrings.LookupString(49952), id);
        }

        public override FilterRecord FindOvertimeRule(int id)
        {
            return GetRotatingFilterImpl(ResourceStrings.LookupString(49975), id);
        }

        public override IEnumerable<FilterRecord> GetPayPeriods()
        {
            return GetRotatingFiltersImpl(ResourceStrings.LookupString(49952));
        }

        public override IEnumerable<FilterRecord> GetOvertimeRules()
        {
            return GetRotatingFiltersImpl(ResourceStrings.LookupString(49975));
        }

        /// <summary>
        /// Each Create method runs its command with an empty binder and, unlike the data methods,
        /// does not take syncLock.
        /// </summary>
        public void CreateJobsTable()
        {
            ExecuteCommand(ResourceStrings.LookupString(94093), (setter) => { });
        }

        public void CreateEntriesTable()
        {
            ExecuteCommand(ResourceStrings.LookupString(94188), (setter) => { });
        }

        public void CreateFiltersTable()
        {
            ExecuteCommand(ResourceStrings.LookupString(94299), (setter) => { });
        }

        public void CreateDatabaseObjects()
        {
            // The three commands run in the order written; if one throws, the later ones are
            // skipped.
            ExecuteCommand(ResourceStrings.LookupString(94400), (setter) => { });
            ExecuteCommand(ResourceStrings.LookupString(94483), (setter) => { });
            // The third command's text is formatted with the integer 1 before it runs.
            ExecuteCommand(string.Format(ResourceStrings.LookupString(94602), 1), (setter) => { });
        }

        public void CreateIndexes()
        {
            // Six parameterless commands run in sequence, and an exception from any one of them
            // stops the rest.
            ExecuteCommand(ResourceStrings.LookupString(94732), (setter) => { });
            ExecuteCommand(ResourceStrings.LookupString(94837), (setter) => { });
            ExecuteCommand(ResourceStrings.LookupString(94956), (setter) => { });
            ExecuteCommand(ResourceStrings.LookupString(95065), (setter) => { });
            ExecuteCommand(ResourceStrings.LookupString(95188), (setter) => { });
            ExecuteCommand(ResourceStrings.LookupString(95305), (setter) => { });
        }
    }
}
