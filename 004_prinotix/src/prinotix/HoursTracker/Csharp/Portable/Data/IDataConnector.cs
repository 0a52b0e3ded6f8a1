/*
 * Declares the storage-level contract for the hours tracker: settings, jobs, time worked entries,
 * export setup, tags and three kinds of filters. Everything goes in and out as flat parameters and
 * *Data records, not business objects. Dates travel as double and yes/no fields as int, except the
 * DateTime arguments of the export query and the two date-based deletes. Because it extends
 * IDatabaseVersionDataConnector, one implementation both reads and writes the schema version.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Businesso = prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
	public interface IDataConnector : IDatabaseVersionDataConnector
	{
		///<summary>Use to write database version when updating database</summary>
		void UpdateDatabaseVersion(double databaseVersion);
		#region settings
		/// <summary>
		/// Setting values are plain strings in both directions, so any numeric meaning is parsed by
		/// whoever reads them.
		/// </summary>
		Dictionary<string, string> GetSettings();
		string GetSettingValueForName(string name);
		void WriteSettingWithName(string name, string value);
		#endregion

		JobData GetJobData(int jobId);
		/// <summary>
		/// Unlike the per-job entry queries below, this one takes no job id; the token lets a
		/// caller stop a long enumeration early.
		/// </summary>
		IEnumerable<TimeWorkedEntryForPayCalcData> GetTimeWorkedEntriesForPayCalcDatas(CancellationToken cancellationToken);
		IEnumerable<JobData> GetAllJobDatasAlphabetized();
		/// <summary>
		/// Takes the same job columns as UpdateJobData except jobId, comment and
		/// currentDateTimeStarted, so a new job gets neither through this call; it returns an int
		/// where the update returns nothing. Overtime thresholds are split into an hours part and a
		/// minutes part, with two tiers each for daily and weekly.
		/// </summary>
		int InsertJobData(string jobName, double hourlyRate, int paymentFrequency, int payPeriodDay,
			int secondPayPeriodDay, double netPercentage, double seedPayPeriodEndDate, double payDeductionAmount,
			int durationIncrement, Businesso.RoundingStrategy durationRoundingStrategy,
			int dailyOvertimeRate1, int dailyOvertimeRate2, int weeklyOvertimeRate1, int weeklyOvertimeRate2, 
			int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2,
			int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2,
			int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2,
			int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2,
			int excludeDailyOvertimeFromWeeklyOvertimeCalculations, double lastActivityDate,
			double latitude, double longitude, double locationAccuracy, int locationShouldAutoUpdate,
			double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed, string tagNames,
			int expectedMinutesWorkedPerDay, string currentTagNames, byte[] currentAdjustments,
			Businesso.JobClockState clockState, double currentPauseDateTimeStarted);
		/// <summary>
		/// Every job column is a required argument, so a caller changing one field still has to
		/// supply values for all the others.
		/// </summary>
		void UpdateJobData(int jobId, string jobName, string comment, double hourlyRate, double currentDateTimeStarted,
			int paymentFrequency, int payPeriodDay, int secondPayPeriodDay, double netPercentage,
			double seedPayPeriodEndDate, double payDeductionAmount,
			int durationIncrement, Businesso.RoundingStrategy durationRoundingStrategy,
			int dailyOvertimeRate1, int dailyOvertimeRate2, int weeklyOvertimeRate1, int weeklyOvertimeRate2,
			int dailyNumberOfHoursForOvertime1, int dailyNumberOfHoursForOvertime2,
			int weeklyNumberOfHoursForOvertime1, int weeklyNumberOfHoursForOvertime2,
			int dailyNumberOfMinutesForOvertime1, int dailyNumberOfMinutesForOvertime2,
			int weeklyNumberOfMinutesForOvertime1, int weeklyNumberOfMinutesForOvertime2,
			int excludeDailyOvertimeFromWeeklyOvertimeCalculations, double lastActivityDate, 
			double latitude, double longitude, double locationAccuracy, int locationShouldAutoUpdate,
			double locationRadius, int clockedInDueToLocation, int locationLeaveActionSuppressed, string tagNames,
			int expectedMinutesWorkedPerDay, string currentTagNames, byte[] currentAdjustments,
			Businesso.JobClockState clockState, double currentPauseDateTimeStarted);
		void DeleteJobData(int jobId);
		
		/// <summary>
		/// Each entry keeps its own effectiveHourlyRate and time zone name apart from the job; its
		/// tag string and adjustment bytes have the same types as the job's tagNames and
		/// currentAdjustments.
		/// </summary>
		int InsertTimeWorkedEntryData(int jobId, double dateTimeStarted, double dateTimeEnded,
			double effectiveHourlyRate, string comment, string currentTimeZoneName, int excludeFromOvertimeCalculations,
			int clockedInDueToLocation, int clockedOutDueToLocation, string tagNamesEncodedAsString,
			byte[] adjustments);
		void UpdateTimeWorkedEntryData(int timeWorkedEntryId, double dateTimeStarted, double dateTimeEnded,
			double effectiveHourlyRate, string comment, string currentTimeZoneName, int excludeFromOvertimeCalculations,
			int clockedInDueToLocation, int clockedOutDueToLocation, string tagNamesEncodedAsString,
			byte[] adjustments);
		void DeleteTimeWorkedEntryData(int timeWorkedEntryId);

		IEnumerable<TimeWorkedEntryData> GetTimeWorkedEntryDataByJobId(int jobId, CancellationToken cancellationToken);
		/// <summary>
		/// Narrows the query above with newerThanDate, a double like the other stored dates, where
		/// IDataManager's matching method takes a DateTime.
		/// </summary>
		IEnumerable<TimeWorkedEntryData> GetNewerTimeWorkedEntryDatasByJobId(int jobId, double newerThanDate, CancellationToken cancellationToken);
		/// <summary>
		/// Looks up one entry by its id alone and returns it joined with details of its job.
		/// </summary>
		TimeWorkedEntryWithJobDetailsData GetTimeWorkedEntryWithJobDetailsDataById(int timeWorkedEntryId);
		void UpdateLastActivityDateForJobWithId(int jobId);
		/// <summary>
		/// Takes nullable DateTime bounds and no cancellation token, unlike the other entry
		/// enumerations here.
		/// </summary>
		IEnumerable<TimeWorkedEntryForPayCalcData> GetTimeWorkedEntriesForExport(bool exportByJob, DateTime? fromDate, DateTime? toDate);
		ExportConfigData GetExportConfigData();
		/// <summary>
		/// Export jobs can only be cleared as a whole or added one id at a time; there is no
		/// single-job removal.
		/// </summary>
		void DeleteExportJobsData();
		void InsertExportJobId(int jobId);
		IEnumerable<JobData> GetExportJobs();
		/// <summary>
		/// Export options are flat fields: indexes for the message body and attachment choices,
		/// doubles for the date range and ints for the other options. GetExportConfigData reads
		/// them back as one record.
		/// </summary>
		void UpdateExportConfigData(string emailAddress, string subject, int messageBodyIndex, int attachmentIndex,
			double fromDate, double toDate, int exportByJob, int includeComments, int rollUpEntriesByDay,
			int groupBy, int computedDateRange, int includeEarnings, int includeTags);
		void UpdateTimeWorkedEntryEffectiveHourlyRateByJobId(float effectiveHourlyRate, int jobId);
		/// <summary>
		/// The caller picks the cutoff as a double and gets back range records rather than a total.
		/// </summary>
		IEnumerable<TimeWorkedRangeData> GetTimeWorkedTodaySumDatas(int jobId, double oldestDateTimeToInclude);

		/// <summary>
		/// Entry tags and job tags are kept as two separate name sets, each with its own add and
		/// remove-unused call.
		/// </summary>
		string[] GetEntryTagNames();
		string[] GetJobTagNames();
		void AddEntryTagWithName(string name);
		void AddJobTagWithName(string name);
		void RemoveUnusedEntryTags();
		void RemoveUnusedJobTags();
		/// <summary>
		/// These two deletes take DateTime, unlike the double dates used by the insert and update
		/// calls.
		/// </summary>
		void DeleteTimeWorkedEntriesByJobAndDate(int jobId, DateTime olderThanDate);
		void DeleteTimeWorkedEntriesForAllJobsByDate(DateTime olderThanDate);
		void UpdateLastActivityDateForAllJobs();

		/// <summary>
		/// One FilterData record type serves job, entry and pay period filters; which kind is read
		/// or written depends only on the method called.
		/// </summary>
		IEnumerable<FilterData> GetAllJobFilterDatas();
		IEnumerable<FilterData> GetAllEntryFilterDatas();
		IEnumerable<FilterData> GetAllPayPeriodFilterDatas();
		FilterData GetJobFilterData(int filterId);
		FilterData GetEntryFilterData(int filterId);
		FilterData GetPayPeriodFilterData(int filterId);
		/// <summary>
		/// Every filter insert returns an int, and the matching get, update and delete take an int
		/// filterId; all three kinds take the same five strings.
		/// </summary>
		int InsertJobFilterData(string name, string tagNames, string excludeTagNames,
		                        string systemTagNames, string excludeSystemTagNames);
		int InsertEntryFilterData(string name, string tagNames, string excludeTagNames,
		                          string systemTagNames, string excludeSystemTagNames);
		int InsertPayPeriodFilterData(string name, string tagNames, string excludeTagNames,
		                              string systemTagNames, string excludeSystemTagNames);
		void UpdateJobFilterData(int filterId, string name, string tagNames, string excludeTagNames,
			string systemTagNames, string excludeSystemTagNames);
		void UpdateEntryFilterData(int filterId, string name, string tagNames, string excludeTagNames,
		                           string systemTagNames, string excludeSystemTagNames);
		void UpdatePayPeriodFilterData(int filterId, string name, string tagNames, string excludeTagNames,
		                               string systemTagNames, string excludeSystemTagNames);

		void DeleteJobFilterData(int filterId);
		void DeleteEntryFilterData(int filterId);
		void DeletePayPeriodFilterData(int filterId);
	}
}
