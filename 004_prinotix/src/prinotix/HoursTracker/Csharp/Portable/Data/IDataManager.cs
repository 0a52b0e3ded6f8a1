/*
 * Declares the business-level counterpart of IDataConnector, with settings, job, entry, export,
 * tag and filter operations that take and return Business types such as Job, TimeWorkedEntry and
 * ExportConfig instead of flat fields. It adds calls the connector lacks: an integer setting
 * reader, splitting jobs into idle and running lists, and deleting an entry either by object or by
 * id.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Businesso= prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
	public interface IDataManager
	{
		string GetSettingValueForName(string name);
		/// <summary>
		/// IDataConnector has no integer setting read, so the stored string has to be converted
		/// below this interface.
		/// </summary>
		int GetSettingIntValueForName(string name);
		void WriteSettingWithName( string name, string value);
		IEnumerable<Businesso.TimeWorkedEntryForPayCalc> GetTimeWorkedEntriesForPayCalcs(CancellationToken cancellationToken);
		/// <summary>
		/// Declared directly here, since IDataManager does not extend
		/// IDatabaseVersionDataConnector.
		/// </summary>
		double GetDatabaseVersion();
		Dictionary<string, string> GetSettings();
		Businesso.Job GetJob(int jobId);
		/// <summary>
		/// Fills two caller-supplied lists instead of returning them, so the caller creates both
		/// lists first.
		/// </summary>
		void PopulateIdleAndRunningJobs(List<Businesso.Job> idleJobs, List<Businesso.Job> runningJobs);
		/// <summary>
		/// Returns nothing, unlike IDataConnector.InsertJobData, which returns an int.
		/// </summary>
		void InsertIntoDatabase(Businesso.Job job);
		void Update(Businesso.Job job);
		void Delete(Businesso.Job job);
		void InsertTimeWorkedEntryIntoDatabase(Businesso.TimeWorkedEntry timeWorkedEntry);
		void UpdateTimeWorkedEntry(Businesso.TimeWorkedEntry timeWorkedEntry);
		void DeleteTimeWorkedEntryById(int timeWorkedEntryId);
		void DeleteTimeWorkedEntry(Businesso.TimeWorkedEntry timeWorkedEntry);
		IEnumerable<Businesso.TimeWorkedEntry> GetTimeWorkedEntryByJob(Businesso.Job job, CancellationToken cancellationToken);
		/// <summary>
		/// Takes a DateTime anchor where the connector's query takes a double.
		/// </summary>
		IEnumerable<Businesso.TimeWorkedEntry> GetNewerTimeWorkedEntriesByJob(Businesso.Job runningJob, DateTime anchorDate, CancellationToken cancellationToken);
		Businesso.TimeWorkedEntry TimeWorkedEntryWithId(int timeWorkedEntryId);
		void UpdateLastActivityDateForJobWithId(int jobId);
		IEnumerable<Businesso.TimeWorkedEntryForPayCalc> GetTimeWorkedEntriesForExport(bool exportByJob, DateTime? fromDate, DateTime? toDate);
		Businesso.ExportConfig GetExportConfig();
		void DeleteExportJobs();
		void InsertExportJob(Businesso.Job job);
		IEnumerable<Businesso.Job> GetExportJobs();
		void UpdateExportConfig(Businesso.ExportConfig exportConfig);
		void UpdateTimeWorkedRatesByJob(Businesso.Job job);
		/// <summary>
		/// Yields a single decimal for the job, where the connector returns range records for a
		/// caller-chosen cutoff.
		/// </summary>
		decimal GetTimeWorkedTodaySum(Businesso.Job job);

		string[] GetEntryTagNames();
		string[] GetJobTagNames();
		void AddEntryTagWithName(string name);
		void AddJobTagWithName(string name);
		void RemoveUnusedEntryTags();
		void RemoveUnusedJobTags();
		void DeleteTimeWorkedEntriesByJobAndDate(int jobId, DateTime olderThanDate);
		void DeleteTimeWorkedEntriesForAllJobsByDate(DateTime olderThanDate);
		void UpdateLastActivityDateForAllJobs();

		/// <summary>
		/// Job filters use Filter while entry and pay period filters use JobItemFilter, although
		/// the connector stores all three as FilterData.
		/// </summary>
		IEnumerable<Businesso.Filter> GetAllJobFilters();
		Businesso.Filter GetJobFilter(int filterId);
		IEnumerable<Businesso.JobItemFilter> GetAllEntryFilters();
		Businesso.JobItemFilter GetEntryFilter(int filterId);
		IEnumerable<Businesso.JobItemFilter> GetAllPayPeriodFilters();
		Businesso.JobItemFilter GetPayPeriodFilter(int filterId);
		void InsertJobFilter(Businesso.Filter filter);
		void InsertEntryFilter(Businesso.JobItemFilter filter);
		void InsertPayPeriodFilter(Businesso.JobItemFilter filter);
		void UpdateJobFilter(Businesso.Filter filter);
		void UpdateEntryFilter(Businesso.JobItemFilter filter);
		void UpdatePayPeriodFilter(Businesso.JobItemFilter filter);
		void DeleteJobFilter(int filterId);
		void DeleteEntryFilter(int filterId);
		void DeletePayPeriodFilter(int filterId);
	}
}
