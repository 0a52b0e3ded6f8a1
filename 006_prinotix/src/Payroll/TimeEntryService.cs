/*
 * Provides payroll operations over a time-entry repository: changing dates, moving, importing and
 * saving entries, then recalculating and refreshing the affected jobs. Most mutating methods run
 * inside a ChangeScope and follow the same order: change the data, call Recalculate, then refresh
 * one job or all jobs. Closing a session splits an entry against its overlapping adjustments
 * before each piece is inserted or updated. Loading passes repository entries through an
 * OvertimeCalculator. GetSummaries groups entry details per job by date, week start or month, and
 * totals their hours and earnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
 
namespace Payroll {
public sealed class TimeEntryService : IPayrollService  {
private readonly ITimeEntryRepository repository;
 
public TimeEntryService(
ITimeEntryRepository repository) {
this.repository = repository;
}
 
public void SetDate(DateTime date) {
using(ChangeScope scope = new ChangeScope()) {
repository.SetDate(date);
// Recalculation runs before the refresh so the refreshed data reflects the new date.
repository.Recalculate();
repository.RefreshAll();
}
}
 
public void SetDate(
int jobId, DateTime date) {
using(ChangeScope scope = new ChangeScope()) {
repository.SetJobDate(
jobId, date);
repository.Recalculate();
repository
.RefreshJob(jobId);
}
}
 
public void MoveEntry(
int entryId, int jobId) {
using(ChangeScope scope = new ChangeScope()) {
repository.DeleteEntry(entryId);
// Only deletes the entry and refreshes jobId. SetSessionRange re-saves the entry under its new job
// afterwards.
Recalculate();
repository.RefreshJob(jobId);
}
}
 
public void ImportEntries(
IEnumerable<IAnchoredEntry> entries) {
using(new ChangeScope()) {
// A set is used so that a job shared by many imported entries is refreshed once, after the single
// recalculation that follows all the deletes.
HashSet<int> jobIds = new HashSet<int>();
 
foreach (var entry in entries) {
repository
.DeleteEntry(entry.TimeWorkedEntryId);
jobIds.Add(entry.JobId);
}
Recalculate();
foreach (var jobId in jobIds) {
repository.RefreshJob(jobId);
}
}
}
 
public IEnumerable<IAnchoredEntry> LoadEntries(
Employee employee, CancellationToken cancellationToken) {
// The same cancellation token is passed to both the fetch and the overtime calculation.
return new OvertimeCalculator()
.Calculate(
repository.GetEntries(
employee, cancellationToken), employee, cancellationToken);
}
 
public IEnumerable<ITimeEntryDetail>
LoadEntryDetails(
CancellationToken cancellationToken) {
IEnumerable<IEntrySource> sources =
repository.GetEntrySources(cancellationToken);
 
return new OvertimeCalculator()
.CalculateDetails(sources, cancellationToken).Cast<ITimeEntryDetail>();
}
 
public TimeEntry OpenSession(
int entryId) {
return repository.GetEntry(entryId);
}
 
Adjustment2[] GetOverlappingAdjustments(
TimeEntry entry) {
// Keeps only the adjustments that overlap the entry and sorts them by start time before they reach
// the splitter.
var overlapping = entry.Adjustments.Where(adjustment =>
adjustment.Overlaps(entry));
 
return overlapping.OrderBy(adjustment => adjustment.DateTimeStarted)
.ToArray();
}
 
public void CloseSession(
TimeEntry entry) {
using(new ChangeScope()) {
Employee jobInfo =
repository.GetEmployee(entry.JobId);
 
var adjacentEntries = this.GetOverlappingAdjustments(entry);
 
// With no overlaps the entry is saved whole. Otherwise each piece from EntrySplitter is saved
// separately, and each save refreshes the job.
if(adjacentEntries.Length > 0) {
foreach(var splitEntry in EntrySplitter
.Split(entry,
entry.DateTimeStarted, entry.DateTimeEnded,
jobInfo, adjacentEntries.ToList())) {
SaveEntry(splitEntry);
}
} else {
SaveEntry(entry);
}
}
}
 
void SaveEntry(
TimeEntry entry) {
using(new ChangeScope()) {
// An id below 1 marks an unsaved entry, such as the -1 set by SetSessionRange, so it is inserted
// rather than updated.
if(entry.TimeWorkedEntryId < 1) {
repository.InsertEntry(entry);
} else {
repository.UpdateEntry(entry);
}
 
// A null TagNames skips tagging entirely.
if(entry.TagNames != null) {
foreach(var tagName in entry.TagNames) {
repository.AddTag(tagName);
}
} 
repository.RefreshJob(entry.JobId);
}
}
 
public void SetSessionRange(
TimeEntry entry, int oldJobId, int newJobId) {
using(new ChangeScope()) {
// When the job is unchanged nothing happens, and returning here still disposes the scope.
if(oldJobId == newJobId) {
return;
}
 
MoveEntry(entry.TimeWorkedEntryId, oldJobId);
// Resetting the id to -1 makes SaveEntry insert a new row instead of updating the deleted one.
entry.TimeWorkedEntryId = -1;
entry.JobId = newJobId;
 
CloseSession(entry);
}
}
 
public IEnumerable<IPaySummary>
GetSummaries(
OvertimeMode mode,
IEnumerable<ITimeEntryDetail> entries) {
if(entries == null) {
throw new ArgumentNullException(StringResources.GetString(2108));
}
 
switch(mode) {
case OvertimeMode.None:
return entries.GroupBy(entry => new {
Date = entry.JustAnchorDateLocal, entry.JobId, entry.JobName
})
.OrderByDescending(group => group.Key.Date)
.ThenBy(group => group.Key.JobName)
.Select(group => CreateSummaryRow(mode, group.Key.Date, group.Key.JobId,
group.Key.JobName, group))
.ToList()
.Cast<IPaySummary>();
 
case OvertimeMode.Daily:
// The stored setting is shifted up by one before use, so a stored 0 becomes 1.
int firstWeekday = Convert.ToInt32(AppServices.UserSettingsProvider.GetSetting(StringResources.GetString(2119))) + 1;
var calendar = new WeekCalendar();
calendar.FirstWeekday = firstWeekday;
return entries.GroupBy(entry => new {
Date = TimeEntry.GetWeekStart(entry.JustAnchorDateLocal, calendar, firstWeekday),
entry.JobId, entry.JobName
})
.OrderByDescending(group => group.Key.Date)
.ThenBy(group => group.Key.JobName)
.Select(group => CreateSummaryRow(mode, group.Key.Date, group.Key.JobId,
group.Key.JobName, group))
.ToList()
.Cast<IPaySummary>();
 
case OvertimeMode.Weekly:
// Weekly mode groups by calendar year and month, keys each row to the first of that month, and
// orders the rows newest first.
return entries.GroupBy(entry => new {
entry.JustAnchorDateLocal.Year, entry.JustAnchorDateLocal.Month,
entry.JobId, entry.JobName
})
.OrderByDescending(group => group.Key.Year)
.ThenByDescending(group => group.Key.Month)
.ThenBy(group => group.Key.JobName)
.Select(group => CreateSummaryRow(mode,
new DateTime(group.Key.Year, group.Key.Month, 1, 0, 0, 0, DateTimeKind.Local),
group.Key.JobId, group.Key.JobName, group))
.ToList()
.Cast<IPaySummary>();
}
// Reached for any mode value not handled by the cases above.
throw new ArgumentOutOfRangeException(StringResources.GetString(2144));
}
 
static ReportRow CreateSummaryRow(
OvertimeMode mode, DateTime date, int jobId, string jobName,
IEnumerable<ITimeEntryDetail> entries) {
// Materializes the group once, so the eight sums below don't each re-enumerate the source.
IList<ITimeEntryDetail> list = entries as IList<ITimeEntryDetail> ?? entries.ToList();
return new ReportRow(
mode, list, date, jobId, jobName, list.Sum(entry => entry.FractionalDuration),
list.Sum(entry => entry.MoneyEarned), list.Sum(entry => entry.StraightTimeHours),
list.Sum(entry => entry.StraightTimeEarnings),
list.Sum(entry => entry.TimeAndAHalfHours),
list.Sum(entry => entry.TimeAndAHalfEarnings),
list.Sum(entry => entry.DoubleTimeHours),
list.Sum(entry => entry.DoubleTimeEarnings));
}
 
public void ResetPayPeriod(
Employee employee) {
repository.ResetPayPeriod(employee);
}
 
public void Recalculate() {
repository.Recalculate();
}
}
}
