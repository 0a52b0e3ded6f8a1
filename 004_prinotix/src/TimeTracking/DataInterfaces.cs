/*
 * Declares the storage contracts the time-tracking code depends on, with no behavior of its own.
 * IHoursStore works with business objects such as JobRecord, ClockEntry, TimeEntry, ProjectRecord
 * and TagRecord. IHoursSyncStore instead passes jobs and shifts as long flat lists of ids,
 * numbers, strings and image bytes. IHoursSyncStore inherits GetUtcOffset from IUtcOffsetSource
 * and adds SetUtcOffset. Both stores declare identical settings, tag-name, project-name,
 * transaction, MarkSynced, PurgeBefore and Vacuum members, so a class implementing both satisfies
 * each pair with one public method.
 */
using prinotix.HoursTracker.Csharp.Portable.Business;
using System;
using System.Collections.Generic;
using System.Threading;

namespace TimeTracking
{
    /// <summary>
    /// Object-based store: callers hand over and receive JobRecord, ClockEntry and related records
    /// rather than raw column values.
    /// </summary>
    public interface IHoursStore
    {
        string GetSetting(string name);

        int CountByName(string name);

        void SetSetting(string name, string setting);

        /// <summary>
        /// Streaming reads accept a CancellationToken, the standard .NET way for a caller to ask
        /// that a long enumeration stop; ReadEntries and ReadEntriesSince do the same per job.
        /// </summary>
        IEnumerable<TimeEntry> StreamEntries(CancellationToken token);

        double GetRate();

        Dictionary<string, string> GetAllSettings();

        JobRecord FindJob(int jobId);

        void MergeJobs(List<JobRecord> existingJobs, List<JobRecord> importedJobs);

        void AddJob(JobRecord job);

        void UpdateJob(JobRecord job);

        void DeleteJob(JobRecord job);

        void StartClock(ClockEntry entry);

        void StopClock(ClockEntry entry);

        void ClearEntries(int jobId);

        void SaveEntry(ClockEntry entry);

        IEnumerable<ClockEntry> ReadEntries(JobRecord job, CancellationToken token);

        /// <summary>
        /// Here the lower bound is a DateTime, whereas IHoursSyncStore.ListSessionsSince and
        /// GetDailyTotals take it as a double count of seconds.
        /// </summary>
        IEnumerable<ClockEntry> ReadEntriesSince(JobRecord job, DateTime since, CancellationToken token);

        ClockEntry FindEntry(int entryId);

        void ArchiveEntries(int jobId);

        /// <summary>
        /// Both date bounds are nullable, so either can be omitted; QuerySyncEntries in
        /// IHoursSyncStore has the same parameter shape.
        /// </summary>
        IEnumerable<TimeEntry> QueryEntries(bool archived, DateTime? startDateTime, DateTime? endDateTime);

        SyncState GetSyncState();

        void Flush();

        void ResetJob(JobRecord job);

        IEnumerable<JobRecord> ListJobs();

        void SetSyncState(SyncState state);

        void RecalculateJob(JobRecord job);

        decimal CalculateEarnings(JobRecord job);

        string[] GetTagNames();

        string[] GetProjectNames();

        void AddTag(string name);

        void RemoveTag(string name);

        /// <summary>
        /// Transactions are opened and committed through separate calls, and neither store declares
        /// a rollback member.
        /// </summary>
        void BeginTransaction();

        void CommitTransaction();

        void MarkSynced(int id, DateTime timeStamp);

        void PurgeBefore(DateTime dateTime);

        void Vacuum();

        IEnumerable<ProjectRecord> ListProjects();

        ProjectRecord FindProject(int projectId);

        IEnumerable<TagRecord> ListTags();

        TagRecord FindTag(int tagId);

        IEnumerable<TagRecord> ListActiveTags();

        TagRecord FindActiveTag(int tagId);

        void AddProject(ProjectRecord project);

        void AddTagRecord(TagRecord tag);

        void UpdateTag(TagRecord tag);

        void UpdateProject(ProjectRecord project);

        void RemoveTagRecord(TagRecord tag);

        void DeleteTag(TagRecord tag);

        void DeleteProject(int projectId);

        void ArchiveProject(int projectId);

        void RestoreProject(int projectId);
    }

    /// <summary>
    /// Single-method contract for a UTC offset held as a double; IHoursSyncStore extends it.
    /// </summary>
    public interface IUtcOffsetSource
    {
        double GetUtcOffset();
    }

    public interface IHoursSyncStore : IUtcOffsetSource
    {
        void SetUtcOffset(double offset);

        Dictionary<string, string> GetAllSettings();

        string GetSetting(string name);

        void SetSetting(string name, string setting);

        JobSettings FindShift(int id);

        IEnumerable<TimeEntryRecord2> StreamSyncEntries(CancellationToken token);

        IEnumerable<JobSettings> ListShifts();

        /// <summary>
        /// Jobs are written as one positional parameter list, so callers must match the order
        /// exactly, since swapping two of the many int or double values still compiles.
        /// UpdateJobRecord takes the same sequence with a job id, description and overtime rate
        /// added.
        /// </summary>
        int SaveJobRecord(string name, double rate, int option1, int option2, int option3, double amount1, double amount2, double amount3, int option4, PayRateKind rounding, int setting1, int setting2, int setting3, int setting4, int setting5, int setting6, int setting7, int setting8, int setting9, int setting10, int setting11, int setting12, int setting13, double limit1, double limit2, double limit3, double limit4, int setting14, double limit5, int setting15, int setting16, string text1, int setting17, string text2, byte[] imageData, prinotix.HoursTracker.Csharp.Portable.Business.JobClockState jobClockState, double jobClockDurationSeconds);

        void UpdateJobRecord(int jobId, string name, string description, double rate, double overtimeRate, int option1, int option2, int option3, double amount1, double amount2, double amount3, int option4, PayRateKind rounding, int setting1, int setting2, int setting3, int setting4, int setting5, int setting6, int setting7, int setting8, int setting9, int setting10, int setting11, int setting12, int setting13, double limit1, double limit2, double limit3, double limit4, int setting14, double limit5, int setting15, int setting16, string text1, int setting17, string text2, byte[] imageData, prinotix.HoursTracker.Csharp.Portable.Business.JobClockState jobClockState, double jobClockDurationSeconds);

        void DeleteShift(int id);

        /// <summary>
        /// A shift is given as seconds, coordinates in degrees, two time-zone strings, three
        /// options, a note and image bytes; ReplaceShift takes the same list.
        /// </summary>
        int InsertShift(int id, double seconds, double latitudeDegrees, double longitudeDegrees, string timeZone, string dateTimeZone, int option1, int option2, int option3, string note, byte[] image);

        void ReplaceShift(int id, double seconds, double latitudeDegrees, double longitudeDegrees, string timeZone, string dateTimeZone, int option1, int option2, int option3, string note, byte[] image);

        void ClearShifts(int jobId);

        IEnumerable<TimeWorkedEntry> ListSessions(int jobId, CancellationToken token);

        IEnumerable<TimeWorkedEntry> ListSessionsSince(int jobId, double sinceSeconds, CancellationToken token);

        TimeEntryRecord GetClockSummary(int jobId);

        void PurgeSessions(int jobId);

        IEnumerable<TimeEntryRecord2> QuerySyncEntries(bool archived, DateTime? startDateTime, DateTime? endDateTime);

        /// <summary>
        /// Sync is driven through three members: RunSync returns ExportOptions, ResumeSync takes
        /// nothing, and CancelSync takes an id.
        /// </summary>
        ExportOptions RunSync();

        void ResumeSync();

        void CancelSync(int id);

        IEnumerable<JobSettings> ListAllShifts();

        void AddManualEntry(string name, string note, int option1, int option2, double amount1, double amount2, int setting1, int setting2, int setting3, int setting4, int setting5, int setting6, int setting7);

        /// <summary>
        /// The reminder delay is a float, unlike the double durations used elsewhere in this
        /// interface.
        /// </summary>
        void ScheduleReminder(float delay, int id);

        IEnumerable<DateTimeRange> GetDailyTotals(int jobId, double sinceSeconds);

        string[] GetTagNames();

        string[] GetProjectNames();

        void AddTag(string name);

        void RemoveTag(string name);

        void BeginTransaction();

        void CommitTransaction();

        void MarkSynced(int id, DateTime timeStamp);

        void PurgeBefore(DateTime dateTime);

        void Vacuum();

        /// <summary>
        /// Reports come in three groups (all rows, daily and weekly), each with a matching Find
        /// method by id.
        /// </summary>
        IEnumerable<FilterDefinition> ReadReportRows();

        IEnumerable<FilterDefinition> ReadDailyReport();

        IEnumerable<FilterDefinition> ReadWeeklyReport();

        FilterDefinition FindReportRow(int id);

        FilterDefinition FindReportRowByDay(int id);

        FilterDefinition FindReportRowByWeek(int id);

        /// <summary>
        /// Count, ApplyPatch and Remove each come in three forms, for entries, shifts and tags;
        /// Count and ApplyPatch take the same five strings, and ApplyPatch and Remove take an id.
        /// </summary>
        int CountMatchingEntries(string value1, string value2, string value3, string value4, string value5);

        int CountMatchingShifts(string value1, string value2, string value3, string value4, string value5);

        int CountMatchingTags(string value1, string value2, string value3, string value4, string value5);

        void ApplyPatchToEntry(int id, string value1, string value2, string value3, string value4, string value5);

        void ApplyPatchToShift(int id, string value1, string value2, string value3, string value4, string value5);

        void ApplyPatchToTag(int id, string value1, string value2, string value3, string value4, string value5);

        void RemoveEntry(int id);

        void RemoveShift(int id);

        void RemoveTagById(int id);
    }
}
