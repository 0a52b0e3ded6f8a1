/*
 * Turns stored time entries into export content for an export request: a plain-text report, a
 * per-entry CSV and a per-job summary CSV. Each public builder sorts entries, loading them first
 * when none are passed in, with overtime applied and a start-date filter. BuildOutput then picks
 * the formats for the request's message-body or attachment index. Sorting can first roll entries
 * up into one summary per job and day, and the sort order drives the grouping in the text report.
 * Adjustments are merged and ordered before they are rendered, and reusable delegates live in
 * static DelegateCache fields that are filled on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using HoursTrackerApp.GAndroid.Common;

namespace Payroll
{
    /// <summary>
    /// Exposes the export operations. Every read and write of entries, employees and requests goes
    /// through the injected repository, and all duration text goes through the injected formatter.
    /// </summary>
    public sealed class TimesheetExporter : IExportService
    {
        private readonly ITimeEntryRepository repository;
        private readonly IDurationFormatter durationFormatter;
        /// <summary>
        /// Created by each exporter rather than injected; LoadEntries is its only user.
        /// </summary>
        private readonly OvertimeCalculator overtimeCalculator = new OvertimeCalculator();

        /// <summary>
        /// Stores both dependencies as given. Neither is checked for null, so a null only shows up
        /// when a method first uses it.
        /// </summary>
        public TimesheetExporter(ITimeEntryRepository repository, IDurationFormatter durationFormatter)
        {
            this.repository = repository;
            this.durationFormatter = durationFormatter;
        }

        /// <summary>
        /// Loads entries for the request, sorts them, renders the formats chosen by
        /// MessageBodyIndex and returns only the content of each key/content pair, dropping the
        /// keys. For an index other than 0 or 1, BuildOutput returns null, and that null goes
        /// through EmptyIfNull before Select.
        /// </summary>
        public IEnumerable<string> BuildMessageBodyLines(ExportRequest request)
        {
            var entries = SortEntries(LoadEntries(request), request);
            var output = SequenceHelper.EmptyIfNull<KeyValuePair<string, string>>(BuildOutput(request.MessageBodyIndex, request, entries));
            // The selector is built once and kept in DelegateCache; later calls reuse the stored
            // instance.
            Func<KeyValuePair<string, string>, string> selector = DelegateCache.SelectPairValue;
            if (null == selector)
            {
                selector = new Func<KeyValuePair<string, string>, string>(DelegateCache.Instance.SelectPairValue2);
                DelegateCache.SelectPairValue = selector;
            }
            // Select is lazy, but BuildOutput has already built the report strings, so enumerating
            // the result only reads pair values.
            return output.Select(selector);
        }

        /// <summary>
        /// Uses the same loading and sorting as BuildMessageBodyLines but takes AttachmentIndex and
        /// keeps each key/content pair. A caller gets one pair for the text report with index 0, or
        /// two pairs for the entries and job-summary CSVs with index 1.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> BuildAttachments(ExportRequest request)
        {
            var entries = SortEntries(LoadEntries(request), request);
            return SequenceHelper.EmptyIfNull<KeyValuePair<string, string>>(BuildOutput(request.AttachmentIndex, request, entries));
        }

        /// <summary>
        /// Variant for caller-supplied entries. LoadEntries is skipped, so neither the overtime
        /// pass nor the start-date filter runs here, while roll-up and sorting still do.
        /// </summary>
        public IEnumerable<string> BuildMessageBodyLines(ExportRequest request, IEnumerable<IAnchoredEntry> entries)
        {
            var sorted = SortEntries(entries, request);
            return SequenceHelper.EmptyIfNull<KeyValuePair<string, string>>(BuildOutput(request.MessageBodyIndex, request, sorted)).Select(
                DelegateCache.SelectPairValueCached ?? (DelegateCache.SelectPairValueCached = new Func<KeyValuePair<string, string>, string>(DelegateCache.Instance.SelectPairValueFallback)));
        }

        /// <summary>
        /// Attachment counterpart of the overload above, with the same loading step skipped.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> BuildAttachments(ExportRequest request, IEnumerable<IAnchoredEntry> entries)
        {
            var sorted = SortEntries(entries, request);
            return SequenceHelper.EmptyIfNull<KeyValuePair<string, string>>(BuildOutput(request.AttachmentIndex, request, sorted));
        }

        /// <summary>
        /// Request creation and saving are passed to the repository unchanged.
        /// </summary>
        public ExportRequest CreateRequest()
        {
            return repository.CreateRequest();
        }

        public void ApplyRequest(ExportRequest request)
        {
            repository.SaveRequest(request);
        }

        public IEnumerable<Employee> GetEmployees()
        {
            return repository.GetEmployees();
        }

        /// <summary>
        /// Replaces the stored employee list by deleting everything first and then adding each
        /// given employee in order. If enumeration or an add fails partway, only the employees
        /// added so far remain. A null argument fails after the delete has already run.
        /// </summary>
        public void SetEmployees(IEnumerable<Employee> employees)
        {
            repository.DeleteAllEmployees();
            foreach (var employee in employees)
                repository.AddEmployee(employee);
        }

        /// <summary>
        /// Returns a materialised list in the request's order. Job mode orders by job name, then
        /// end time, and Date mode orders by end time, then job name. Because the result is a List,
        /// BuildOutput can enumerate it twice without copying it.
        /// </summary>
        private IEnumerable<IAnchoredEntry> SortEntries(IEnumerable<IAnchoredEntry> entries, ExportRequest request)
        {
            // Roll-up happens before ordering, so the sort works on the per-day summaries rather
            // than on the raw entries.
            if (request.RollUpEntriesByDay)
                entries = RollUpByDay(entries);
            switch (request.GroupBy)
            {
                case GroupByMode.Job:
                    return entries.OrderBy(
                            DelegateCache.JobNameKeySelector ?? (DelegateCache.JobNameKeySelector = new Func<IAnchoredEntry, string>(DelegateCache.Instance.SelectJobNameKey)))
                        .ThenBy(
                            DelegateCache.EndDateKeySelector ?? (DelegateCache.EndDateKeySelector = new Func<IAnchoredEntry, DateTime>(DelegateCache.Instance.SelectEndDateKey)))
                        .ToList();
                case GroupByMode.Date:
                    return entries.OrderBy(
                            DelegateCache.EndDateSelector ?? (DelegateCache.EndDateSelector = new Func<IAnchoredEntry, DateTime>(DelegateCache.Instance.SelectEndDate)))
                        .ThenBy(
                            DelegateCache.JobNameSelector ?? (DelegateCache.JobNameSelector = new Func<IAnchoredEntry, string>(DelegateCache.Instance.SelectJobName)))
                        .ToList();
            }
            // Reached for any GroupBy value other than Job or Date, so a new mode has to be
            // handled here before it can be exported.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Collapses entries into one ClockedTimeEntry per job and local anchor day. The first
        /// entry for a pair creates the summary and copies its figures, and each later entry for
        /// the same pair adds its duration, earnings and per-tier hours and earnings to it.
        /// Example: two entries for job 7 on the same day with 3.5 and 2.25 hours yield one summary
        /// with 5.75 hours.
        /// </summary>
        private IEnumerable<IAnchoredEntry> RollUpByDay(IEnumerable<IAnchoredEntry> entries)
        {
            // A list that is searched linearly for each entry, so roll-up cost grows with the
            // number of entries times the number of summaries.
            var summaries = new List<ClockedTimeEntry>();
            foreach (var entry in entries)
            {
                // The holder and closure carry the current entry and its anchor date into
                // MatchesSummary.
                var holder = new EntryHolder();
                holder.Entry = entry;
                var closure = new DateMatchClosure();
                closure.EntryHolder = holder;
                closure.AnchorDate = closure.EntryHolder.Entry.JustAnchorDateLocal;
                // SingleOrDefault would throw if two summaries matched. A summary is only added
                // when no existing one matches, so this loop does not create duplicates itself.
                var summary = summaries.SingleOrDefault(new Func<ClockedTimeEntry, bool>(closure.MatchesSummary));
                if (null == summary)
                {
                    // The anchor date is passed for every date argument, and MatchesSummary later
                    // compares DateTimeStarted against that anchor date. Tags fall back to empty
                    // sets so that later UnionWith calls have a set to add to. The casts assume
                    // each entry is a ClockedTimeEntry2, a ClockRecord and a HoursReportBase at
                    // once; any other implementation throws InvalidCastException.
                    var created = new ClockedTimeEntry(0, closure.EntryHolder.Entry.JobId, closure.AnchorDate, closure.EntryHolder.Entry.ClockedInDueToLocation,
                        closure.AnchorDate, closure.EntryHolder.Entry.ClockedOutDueToLocation, closure.AnchorDate, closure.AnchorDate,
                        ((ClockedTimeEntry2)closure.EntryHolder.Entry).FractionalDuration,
                        closure.EntryHolder.Entry.MoneyEarned, closure.EntryHolder.Entry.IncludesOvertimePay,
                        closure.EntryHolder.Entry.StraightTimeHours, closure.EntryHolder.Entry.StraightTimeEarnings,
                        closure.EntryHolder.Entry.TimeAndAHalfHours, closure.EntryHolder.Entry.TimeAndAHalfEarnings,
                        closure.EntryHolder.Entry.DoubleTimeHours, closure.EntryHolder.Entry.DoubleTimeEarnings,
                        closure.EntryHolder.Entry.BaseHourlyRate, closure.EntryHolder.Entry.Comment,
                        ((ClockRecord)closure.EntryHolder.Entry).JobName, closure.EntryHolder.Entry.ExcludeFromOvertimeCalculations,
                        ((HoursReportBase)closure.EntryHolder.Entry).TagNames ?? new HashSet<string>(),
                        ((ClockRecord)closure.EntryHolder.Entry).JobTagNames ?? new HashSet<string>(),
                        closure.EntryHolder.Entry.Adjustments, closure.EntryHolder.Entry.DurationAdjustmentDirection,
                        closure.EntryHolder.Entry.EarningsAdjustmentDirection);
                    summaries.Add(created);
                }
                else
                {
                    // Only the sums are combined. The rate, overtime flag, adjustments and
                    // adjustment directions stay as they were copied from the first entry of the
                    // day.
                    summary.FractionalDuration += ((ClockedTimeEntry2)closure.EntryHolder.Entry).FractionalDuration;
                    summary.MoneyEarned += closure.EntryHolder.Entry.MoneyEarned;
                    summary.StraightTimeHours += closure.EntryHolder.Entry.StraightTimeHours;
                    summary.StraightTimeEarnings += closure.EntryHolder.Entry.StraightTimeEarnings;
                    summary.TimeAndAHalfHours += closure.EntryHolder.Entry.TimeAndAHalfHours;
                    summary.TimeAndAHalfEarnings += closure.EntryHolder.Entry.TimeAndAHalfEarnings;
                    summary.DoubleTimeHours += closure.EntryHolder.Entry.DoubleTimeHours;
                    summary.DoubleTimeEarnings += closure.EntryHolder.Entry.DoubleTimeEarnings;
                    // A non-null comment that differs from the summary's current text is combined
                    // with it through a resource format, with the new comment first. A comment
                    // equal to the current combined text is skipped.
                    if (closure.EntryHolder.Entry.Comment != null)
                        if (closure.EntryHolder.Entry.Comment != summary.Comment)
                            summary.Comment = string.Format(StringResources.Get(270), closure.EntryHolder.Entry.Comment, summary.Comment);
                    // Entry tags are merged as a set, so a tag used by several entries that day
                    // appears once.
                    if (((HoursReportBase)closure.EntryHolder.Entry).TagNames != null)
                        summary.TagNames.UnionWith(((HoursReportBase)closure.EntryHolder.Entry).TagNames);
                }
            }
            return summaries.Cast<IAnchoredEntry>();
        }

        /// <summary>
        /// Produces entries for the request with overtime already applied. The query reaches back
        /// 14 days before StartDate, so ApplyOvertime also sees those earlier entries, and
        /// IsWithinRange then drops them from the result. Example: a StartDate of the 15th queries
        /// from the 1st, and only entries anchored on or after the 15th come back. Without a
        /// StartDate the lower bound stays null and nothing is filtered here.
        /// </summary>
        private IEnumerable<IAnchoredEntry> LoadEntries(ExportRequest request)
        {
            var filter = new ExportFilter();
            filter.Settings = request;
            DateTime? since = default(DateTime?);
            IEnumerable<IEntrySource> loaded;
            if (filter.Settings.StartDate.HasValue)
                since = new DateTime?(filter.Settings.StartDate.Value.Subtract(TimeSpan.FromDays(14d)));
            // EndDate is applied only through this repository query; the filter below checks just
            // the start.
            loaded = repository.GetEntries(filter.Settings.ExportByJob, since, filter.Settings.EndDate);
            // Cast and Where are lazy, so filtering runs when SortEntries enumerates the result.
            // CancellationToken.None means the overtime pass cannot be cancelled from here.
            return overtimeCalculator.ApplyOvertime(loaded, CancellationToken.None).Cast<IAnchoredEntry>().Where(filter.IsWithinRange);
        }

        /// <summary>
        /// Maps an output index to key/content pairs. Index 0 gives the text report, index 1 gives
        /// the entries CSV followed by the job-summary CSV, and any other value gives null, which
        /// callers pass through EmptyIfNull.
        /// </summary>
        private IEnumerable<KeyValuePair<string, string>> BuildOutput(int index, ExportRequest request, IEnumerable<IAnchoredEntry> entries)
        {
            switch (index)
            {
                case 0:
                    return new[] { new KeyValuePair<string, string>(StringResources.Get(287), BuildTextReport(request, entries)) };
                case 1:
                    // Both CSV builders enumerate the entries, so they share one list. SortEntries
                    // already returns a List, so this cast normally succeeds and nothing is
                    // copied.
                    var list = entries as IList<IAnchoredEntry> ?? entries.ToList();
                    return new[]
                    {
                        new KeyValuePair<string, string>(StringResources.Get(308), BuildEntriesCsv(request, list)),
                        new KeyValuePair<string, string>(StringResources.Get(335), BuildJobSummaryCsv(request, list))
                    };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Totals duration and earnings per job name and writes one CSV row per job after a header.
        /// The header's optional earnings and tag columns and the rows' optional cells follow the
        /// same request flags, so the column counts match.
        /// </summary>
        private string BuildJobSummaryCsv(ExportRequest request, IEnumerable<IAnchoredEntry> entries)
        {
            var csv = new StringBuilder().Append(StringResources.Get(374));
            if (request.IncludeEarnings)
                csv.Append(StringResources.Get(419));
            if (request.IncludeTags)
                csv.Append(StringResources.Get(454));
            csv.Append(Environment.NewLine);
            // Each value is a four-slot row: job name, summed hours, summed earnings and the job's
            // tag text. The sums are boxed decimals that are replaced on every update.
            var totalsByJob = new Dictionary<string, object[]>();
            foreach (var entry in entries)
            {
                object[] row;
                // Jobs are keyed by name alone, so entries with the same job name share a row, and
                // the tag text comes from the first entry seen for that name. A null job name
                // would throw from the dictionary.
                if (!totalsByJob.TryGetValue(((ClockRecord)entry).JobName, out row))
                {
                    // Job tags are ordered by TagNameComparer on the tag itself and joined with a
                    // resource separator; a null tag set gives an empty cell.
                    row = new object[]
                    {
                        ((ClockRecord)entry).JobName,
                        decimal.Zero,
                        decimal.Zero,
                        ((ClockRecord)entry).JobTagNames == null
                            ? ""
                            : string.Join(StringResources.Get(469), ((ClockRecord)entry).JobTagNames.OrderBy(
                                DelegateCache.JobTagOrderSelector ?? (DelegateCache.JobTagOrderSelector = new Func<string, string>(DelegateCache.Instance.IdentityString)),
                                Comparers.TagNameComparer))
                    };
                    totalsByJob[((ClockRecord)entry).JobName] = row;
                }
                // Example: entries of 1.5 and 2.25 hours for one job leave 3.75 in slot 1, which
                // the duration formatter renders when the row is written.
                row[1] = (decimal)row[1] + ((ClockedTimeEntry2)entry).FractionalDuration;
                row[2] = (decimal)row[2] + entry.MoneyEarned;
            }
            // Rows are written in whatever order the dictionary enumerates its values, not in the
            // sort order of the entries.
            foreach (var row in totalsByJob.Values)
            {
                csv.AppendFormat(StringResources.Get(472), row[0], durationFormatter.StringFromFractionalHoursDuration((decimal)row[1]));
                // Earnings use the same numeric format string as FormatDecimal in the entries CSV.
                if (request.IncludeEarnings)
                    csv.AppendFormat(StringResources.Get(495), ((decimal)row[2]).ToString(StringResources.Get(508)));
                if (request.IncludeTags)
                    csv.AppendFormat(StringResources.Get(495), row[3]);
                csv.Append(Environment.NewLine);
            }
            return csv.ToString();
        }

        /// <summary>
        /// Folds every SubtractTime adjustment whose note equals one specific resource string into
        /// a single adjustment, placed where the first of them stood. All other adjustments keep
        /// their relative order. Hours and minutes are added separately without carrying, so 0 h 45
        /// min plus 0 h 30 min becomes 0 h 75 min. With no such adjustments the result is a plain
        /// copy of the input.
        /// </summary>
        private List<Adjustment2> MergeAdjustments(IEnumerable<Adjustment2> adjustments)
        {
            Adjustment2 merged = null;
            var mergedIndex = 0;
            // The input is enumerated twice, once to copy it and once in the loop, so it must be
            // re-enumerable. Removals happen on the copy, and the input sequence itself is not
            // modified.
            var result = new List<Adjustment2>(adjustments);
            foreach (var adjustment in adjustments)
            {
                if (adjustment.Type == AdjustmentType.SubtractTime && adjustment.Note == StringResources.Get(513))
                {
                    if (merged == null)
                    {
                        // Taken before the first removal, so it is the first match's own position.
                        // Every later match lies after it, so removing them does not shift this
                        // index.
                        mergedIndex = result.IndexOf(adjustment);
                        // A new adjustment is built from the first match's hours and minutes, so
                        // the summing below does not change the originals.
                        merged = Adjustment2.FromHoursAndMinutes(adjustment.Hours, adjustment.Minutes);
                        merged.Note = adjustment.Note;
                    }
                    else
                    {
                        merged.Hours += adjustment.Hours;
                        merged.Minutes += adjustment.Minutes;
                    }
                    result.Remove(adjustment);
                }
            }
            // Inserting at the first match's old index puts the merged adjustment back in that
            // slot.
            if (merged != null)
                result.Insert(mergedIndex, merged);
            return result;
        }

        /// <summary>
        /// Returns the merged adjustments ordered by CompareAdjustments: breaks first, then primary
        /// ones, with everything else comparing equal. List.Sort is not a stable sort, so
        /// adjustments that compare equal may not keep their earlier order.
        /// </summary>
        private List<Adjustment2> SortAdjustments(IEnumerable<Adjustment2> adjustments)
        {
            var sorted = MergeAdjustments(adjustments);
            sorted.Sort(
                DelegateCache.AdjustmentComparison ?? (DelegateCache.AdjustmentComparison = new Comparison<Adjustment2>(DelegateCache.Instance.CompareAdjustments)));
            return sorted;
        }

        /// <summary>
        /// Describes the adjustment's rate as plain numbers. Per hour uses the amount, and per unit
        /// uses the amount and the unit count. Other AmountPer values give null, and callers then
        /// leave the rate text out.
        /// </summary>
        private string FormatAmountPer(Adjustment2 adjustment)
        {
            switch (adjustment.AmountPer)
            {
                case AmountPer.Hour:
                    return string.Format(StringResources.Get(526), adjustment.Amount);
                case AmountPer.Unit:
                    return string.Format(StringResources.Get(535), adjustment.Amount, adjustment.Units);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same as FormatAmountPer, but formats the amount as currency through CurrencyFormatter.
        /// The text report uses this version, and the CSV uses the plain one.
        /// </summary>
        private string FormatAmountPerCurrency(Adjustment2 adjustment)
        {
            switch (adjustment.AmountPer)
            {
                case AmountPer.Hour:
                    return string.Format(StringResources.Get(550), CurrencyFormatter.Format(adjustment.Amount));
                case AmountPer.Unit:
                    return string.Format(StringResources.Get(579), CurrencyFormatter.Format(adjustment.Amount), adjustment.Units);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes one CSV row per entry. The format arguments are the job name, start, end,
        /// duration, optionally the rate and earnings, and the comment. Optional tags follow, then
        /// either three adjustment cells (breaks, other adjustments, total mileage units) or a
        /// single different resource string when the entry has no adjustments.
        /// </summary>
        private string BuildEntriesCsv(ExportRequest request, IEnumerable<IAnchoredEntry> entries)
        {
            // These receive the values from each CalculateFor call. They are shared by all
            // adjustments of all entries, and each case below reads them right after the call for
            // its own adjustment.
            decimal hours = default, earnings = default;
            var cachedDateFormatter = DelegateCache.ShortDateFormatter;
            if (null == cachedDateFormatter)
            {
                cachedDateFormatter = new Func<DateTime, string>(DelegateCache.Instance.FormatShortDate);
                DelegateCache.ShortDateFormatter = cachedDateFormatter;
            }
            var dateFormatter = cachedDateFormatter;
            Func<DateTime, string> timeFormatter = null;
            // Times are added to start and end only when roll-up is off. Otherwise timeFormatter
            // stays null, and that null skips the step below.
            if (!request.RollUpEntriesByDay)
                timeFormatter = new Func<DateTime, string>(DateFormatter.FormatTime);
            var csv = new StringBuilder().Append(request.IncludeEarnings ? StringResources.Get(598) : StringResources.Get(756));
            if (request.IncludeTags)
                csv.Append(StringResources.Get(454));
            csv.Append(StringResources.Get(863));
            csv.Append(Environment.NewLine);
            var formatDecimal =
                DelegateCache.DecimalFormatter ?? (DelegateCache.DecimalFormatter = new Func<decimal, string>(DelegateCache.Instance.FormatDecimal));
            foreach (var entry in entries)
            {
                string comment;
                // Line breaks in a comment are replaced, which keeps the row on one line, and one
                // resource string is substituted for another, as is also done for job names. When
                // comments are excluded or absent, a fixed resource string fills the field.
                if (entry.Comment != null && request.IncludeComments)
                    comment = entry.Comment.Replace(Environment.NewLine, StringResources.Get(930)).Replace(StringResources.Get(933), StringResources.Get(936));
                else
                    comment = StringResources.Get(87);
                // Stored times are converted to local time before formatting, so the dates follow
                // the local calendar day.
                var started = dateFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeStarted));
                var ended = dateFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeEnded));
                if (null != timeFormatter)
                {
                    started += StringResources.Get(930) + timeFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeStarted));
                    ended += StringResources.Get(930) + timeFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeEnded));
                }
                // Rows with earnings add the base hourly rate, converted to decimal, and the money
                // earned, both formatted through FormatDecimal.
                if (request.IncludeEarnings)
                    csv.AppendFormat(StringResources.Get(941), new object[]
                    {
                        ((ClockRecord)entry).JobName.Replace(StringResources.Get(933), StringResources.Get(936)), started, ended,
                        durationFormatter.StringFromFractionalHoursDuration(((ClockedTimeEntry2)entry).FractionalDuration),
                        formatDecimal.Invoke(Convert.ToDecimal(entry.BaseHourlyRate)), formatDecimal.Invoke(entry.MoneyEarned), comment
                    });
                else
                    csv.AppendFormat(StringResources.Get(1024), new object[]
                    {
                        ((ClockRecord)entry).JobName.Replace(StringResources.Get(933), StringResources.Get(936)), started, ended,
                        durationFormatter.StringFromFractionalHoursDuration(((ClockedTimeEntry2)entry).FractionalDuration), comment
                    });
                // The tag cell lists the union of entry tags and job tags, each once, sorted by
                // TagNameComparer. When neither set has tags, a placeholder resource string is
                // written instead.
                if (request.IncludeTags)
                {
                    var tags = new HashSet<string>(SequenceHelper.EmptyIfNull<string>(((HoursReportBase)entry).TagNames));
                    tags.UnionWith(SequenceHelper.EmptyIfNull<string>(((ClockRecord)entry).JobTagNames));
                    if (tags.Count == 0)
                        csv.Append(StringResources.Get(1083));
                    else
                        csv.AppendFormat(StringResources.Get(495),
                            string.Join(StringResources.Get(469), tags.OrderBy(
                                DelegateCache.TagOrderSelector ?? (DelegateCache.TagOrderSelector = new Func<string, string>(DelegateCache.Instance.IdentityStringAlt)),
                                Comparers.TagNameComparer)));
                }
                // Entries with at least one adjustment get three cells: the joined break texts,
                // the joined texts of other adjustments and the summed mileage units, with a
                // placeholder for an empty list. Entries without adjustments get one different
                // resource string appended instead.
                if (entry.Adjustments != null && entry.Adjustments.Any())
                {
                    var breaks = new List<string>();
                    var adjustmentTexts = new List<string>();
                    var sortedAdjustments = SortAdjustments(entry.Adjustments);
                    // Only Mileage adjustments add to this total, and it is written even when it
                    // stays zero. Example: mileage adjustments of 12 and 8 units give 20 in the
                    // last cell.
                    decimal totalUnits = default;
                    foreach (var adjustment in sortedAdjustments)
                    {
                        // CalculateFor writes this adjustment's effect into hours and earnings,
                        // and the cases below turn those values into text.
                        adjustment.CalculateFor((ClockedTimeEntry2)entry, ref hours, ref earnings);
                        switch (adjustment.Type)
                        {
                            // Break and subtraction values are negated before display, so if
                            // CalculateFor leaves -0.5 in hours the text shows 0.5 hours. A break
                            // missing its start or end shows the current UTC time in that place.
                            case AdjustmentType.Break:
                                decimal breakHours = hours * decimal.MinusOne;
                                breaks.Add(string.Format(StringResources.Get(1090), durationFormatter.DisplayStringFromFractionalHoursDuration(breakHours),
                                    DateFormatter.FormatTime(adjustment.DateTimeStarted ?? DateTime.UtcNow), DateFormatter.FormatTime(adjustment.DateTimeEnded ?? DateTime.UtcNow)));
                                break;
                            // The rate part and any note are added only when FormatAmountPer
                            // returns a rate. For other AmountPer values the text holds just the
                            // amount.
                            case AdjustmentType.AddEarnings:
                                var addedEarnings = string.Format(StringResources.Get(1123), CurrencyFormatter.Format(earnings));
                                var addedRate = FormatAmountPer(adjustment);
                                if (addedRate != null)
                                {
                                    addedEarnings += StringResources.Get(1142);
                                    addedEarnings += addedRate;
                                    if (!string.IsNullOrEmpty(adjustment.Note))
                                    {
                                        addedEarnings += StringResources.Get(1147);
                                        addedEarnings += adjustment.Note;
                                    }
                                    addedEarnings += StringResources.Get(1152);
                                }
                                adjustmentTexts.Add(addedEarnings);
                                break;
                            case AdjustmentType.AddTime:
                                var addedTime = string.Format(StringResources.Get(1123), durationFormatter.DisplayStringFromFractionalHoursDuration(hours));
                                if (!string.IsNullOrEmpty(adjustment.Note))
                                {
                                    addedTime += StringResources.Get(1142);
                                    addedTime += adjustment.Note;
                                    addedTime += StringResources.Get(1152);
                                }
                                adjustmentTexts.Add(addedTime);
                                break;
                            // Mileage text includes the computed earnings, the rate and the unit
                            // count as plain numbers. It always ends with the closing resource
                            // string, even when there is no note.
                            case AdjustmentType.Mileage:
                                totalUnits += adjustment.Units;
                                var mileage = string.Format(StringResources.Get(1155), CurrencyFormatter.Format(earnings),
                                    CurrencyFormatter.FormatNumber(adjustment.Amount), CurrencyFormatter.FormatNumber(adjustment.Units));
                                if (!string.IsNullOrEmpty(adjustment.Note))
                                {
                                    mileage += StringResources.Get(1147);
                                    mileage += adjustment.Note;
                                }
                                mileage += StringResources.Get(1152);
                                adjustmentTexts.Add(mileage);
                                break;
                            // Same shape as AddEarnings, with the computed earnings negated for
                            // display.
                            case AdjustmentType.SubtractEarnings:
                                decimal subtractedAmount = earnings * decimal.MinusOne;
                                var subtractedEarnings = string.Format(StringResources.Get(1196), CurrencyFormatter.Format(subtractedAmount));
                                var subtractedRate = FormatAmountPer(adjustment);
                                if (subtractedRate != null)
                                {
                                    subtractedEarnings += StringResources.Get(1142);
                                    subtractedEarnings += subtractedRate;
                                    if (!string.IsNullOrEmpty(adjustment.Note))
                                    {
                                        subtractedEarnings += StringResources.Get(1147);
                                        subtractedEarnings += adjustment.Note;
                                    }
                                    subtractedEarnings += StringResources.Get(1152);
                                }
                                adjustmentTexts.Add(subtractedEarnings);
                                break;
                            case AdjustmentType.SubtractTime:
                                decimal subtractedHours = hours * decimal.MinusOne;
                                var subtractedTime = string.Format(StringResources.Get(1196), durationFormatter.DisplayStringFromFractionalHoursDuration(subtractedHours));
                                if (!string.IsNullOrEmpty(adjustment.Note))
                                {
                                    subtractedTime += StringResources.Get(1142);
                                    subtractedTime += adjustment.Note;
                                    subtractedTime += StringResources.Get(1152);
                                }
                                adjustmentTexts.Add(subtractedTime);
                                break;
                            // An expense shows the computed earnings as currency, followed by its
                            // note when one is set.
                            case AdjustmentType.Expense:
                                string expense = string.Format(StringResources.Get(1225), CurrencyFormatter.Format(earnings));
                                if (!string.IsNullOrEmpty(adjustment.Note))
                                {
                                    expense += StringResources.Get(1142);
                                    expense += adjustment.Note;
                                    expense += StringResources.Get(1152);
                                }
                                adjustmentTexts.Add(expense);
                                break;
                        }
                    }
                    // Each non-empty list is joined into one cell with the same separator used for
                    // tags.
                    if (breaks.Count == 0)
                        csv.Append(StringResources.Get(1083));
                    else
                        csv.AppendFormat(StringResources.Get(495), string.Join(StringResources.Get(469), breaks));
                    if (adjustmentTexts.Count == 0)
                        csv.Append(StringResources.Get(1083));
                    else
                        csv.AppendFormat(StringResources.Get(495), string.Join(StringResources.Get(469), adjustmentTexts));
                    csv.AppendFormat(StringResources.Get(495), CurrencyFormatter.FormatNumber(totalUnits));
                }
                else
                    csv.Append(StringResources.Get(1242));
                // Every row ends with Environment.NewLine, whether or not it had adjustments.
                csv.Append(Environment.NewLine);
            }
            return csv.ToString();
        }

        /// <summary>
        /// Builds the plain-text report by walking entries in sorted order. A header is written
        /// each time GetGroupHeader's text changes, each entry gets one line with optional rate,
        /// earnings, adjustments, tags and comment, and each group closes with a subtotal. A grand
        /// total follows only when there was more than one group, and any exception is logged while
        /// the text built so far is returned.
        /// </summary>
        private string BuildTextReport(ExportRequest request, IEnumerable<IAnchoredEntry> entries)
        {
            // Shared by every CalculateFor call in the loop, as in BuildEntriesCsv.
            decimal hours = default, earnings = default;
            // headerFormatter is used only for Date-mode group headers and gives just the short
            // date.
            var cachedHeaderFormatter = DelegateCache.ShortDateAltFormatter;
            if (null == cachedHeaderFormatter)
            {
                cachedHeaderFormatter = new Func<DateTime, string>(DelegateCache.Instance.FormatShortDateAlt);
                DelegateCache.ShortDateAltFormatter = cachedHeaderFormatter;
            }
            var headerFormatter = cachedHeaderFormatter;
            Func<DateTime, string> dateFormatter, timeFormatter;
            // With roll-up, dates are short dates and the time formatter returns a fixed resource
            // string for any input. Otherwise date texts include the time, and times come from
            // DateFormatter.FormatTime.
            if (request.RollUpEntriesByDay)
            {
                dateFormatter = DelegateCache.ShortDateRolledFormatter ?? (
                    DelegateCache.ShortDateRolledFormatter = new Func<DateTime, string>(DelegateCache.Instance.FormatShortDateRolled));
                timeFormatter = DelegateCache.EmptyDateFormatter ?? (
                    DelegateCache.EmptyDateFormatter = new Func<DateTime, string>(DelegateCache.Instance.EmptyDate));
            }
            else
            {
                timeFormatter = new Func<DateTime, string>(DateFormatter.FormatTime);
                dateFormatter = DelegateCache.DateWithTimeFormatter ?? (
                    DelegateCache.DateWithTimeFormatter = new Func<DateTime, string>(DelegateCache.Instance.FormatDateWithTime));
            }
            // The first entry opens a group whenever its header differs from this starting value.
            var currentHeader = StringResources.Get(87);
            // Holds the rate of the previous line across the whole report and is not reset per
            // group, so a rate is printed only when it changes. Example: rates 20, 20 and 25 print
            // on the first and third lines only, and a first rate of 0 is never printed.
            var lastRate = 0f;
            // The report totals run over all entries, and the group totals are reset whenever a
            // new header starts.
            decimal totalHours = 0.0m, totalEarnings = 0.0m, groupHours = 0.0m, groupEarnings = 0.0m;
            var report = new StringBuilder();
            // Counts the headers written; the grand total appears only when this exceeds one.
            var groupCount = 0;
            try
            {
                foreach (var entry in entries)
                {
                    // In Job mode the header text includes job tags, so entries with one job name
                    // but different tag sets start separate groups.
                    if (GetGroupHeader(request, entry, headerFormatter) != currentHeader)
                    {
                        groupCount++;
                        // Closes the previous group. A group with no positive hours gets no
                        // subtotal, and this check also skips the very first header because the
                        // sums start at zero.
                        if (groupHours > decimal.Zero)
                        {
                            string subtotal;
                            // Earnings above 0.004 use the subtotal variant that includes money.
                            // Smaller sums show hours only, as they do when earnings are excluded.
                            if (request.IncludeEarnings && groupEarnings > 0.004m)
                                subtotal = string.Format(StringResources.Get(1261), durationFormatter.DisplayStringFromFractionalHoursDuration(groupHours),
                                    CurrencyFormatter.Format(groupEarnings));
                            else
                                subtotal = string.Format(StringResources.Get(1294), durationFormatter.DisplayStringFromFractionalHoursDuration(groupHours));
                            report.AppendLine(subtotal);
                        }
                        // Computed a second time rather than reused from the comparison above.
                        currentHeader = GetGroupHeader(request, entry, headerFormatter);
                        report.AppendLine();
                        report.Append(currentHeader);
                        groupEarnings = 0.0m;
                        groupHours = 0.0m;
                    }
                    // The sums come from FractionalDuration and MoneyEarned. The values
                    // CalculateFor produces for adjustments are never added to any total.
                    groupHours += ((ClockedTimeEntry2)entry).FractionalDuration;
                    groupEarnings += entry.MoneyEarned;
                    totalHours += ((ClockedTimeEntry2)entry).FractionalDuration;
                    totalEarnings += entry.MoneyEarned;
                    var endDay = DateCalculator.GetDate(((ClockedTimeEntry2)entry).DateTimeEnded);
                    var startDay = DateCalculator.GetDate(((ClockedTimeEntry2)entry).DateTimeStarted);
                    string endText, startText;
                    // An entry that ends on the day it started shows only the end time; otherwise
                    // the end gets the full date form.
                    if (endDay == startDay)
                        endText = timeFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeEnded));
                    else
                        endText = dateFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeEnded));
                    StringBuilder line;
                    // Job mode starts the line with a fixed prefix and shows the start in the date
                    // form, since the header names the job. Date mode puts the job name on the
                    // line and shows only the start time, since the header carries the date.
                    if (request.GroupBy == GroupByMode.Job)
                    {
                        line = new StringBuilder(StringResources.Get(1315));
                        startText = dateFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeStarted));
                    }
                    else
                    {
                        line = new StringBuilder(string.Format(StringResources.Get(1318), ((ClockRecord)entry).JobName));
                        startText = timeFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeStarted));
                    }
                    // startText and endText appear only in the non-rolled layout. Rolled lines
                    // show the start date (Job mode only) and the duration.
                    if (!request.RollUpEntriesByDay)
                        line.AppendFormat(StringResources.Get(1331), startText, endText,
                            durationFormatter.DisplayStringFromFractionalHoursDuration(((ClockedTimeEntry2)entry).FractionalDuration));
                    else
                    {
                        if (request.GroupBy == GroupByMode.Job)
                            line.Append(dateFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeStarted)));
                        line.AppendFormat(StringResources.Get(1364),
                            durationFormatter.DisplayStringFromFractionalHoursDuration(((ClockedTimeEntry2)entry).FractionalDuration));
                    }
                    // lastRate is updated even when earnings are excluded, but the rate text is
                    // added only when they are included.
                    if (lastRate != entry.BaseHourlyRate)
                    {
                        lastRate = entry.BaseHourlyRate;
                        if (request.IncludeEarnings)
                            line.AppendFormat(StringResources.Get(1373), CurrencyFormatter.Format(lastRate));
                    }
                    // Zero or negative earnings print nothing, even when earnings are included,
                    // and the overtime marker follows only a printed amount.
                    if (request.IncludeEarnings && entry.MoneyEarned > decimal.Zero)
                    {
                        line.AppendFormat(StringResources.Get(1398), CurrencyFormatter.Format(entry.MoneyEarned));
                        if (entry.IncludesOvertimePay)
                            line.Append(StringResources.Get(1415));
                    }
                    string adjustmentText = null;
                    // adjustmentText stays null when there are no adjustments, and that null later
                    // decides whether an adjustment block is written. Otherwise each adjustment
                    // adds an opening resource string, its own text, its note if any and a closing
                    // resource string.
                    if (entry.Adjustments != null && entry.Adjustments.Any())
                    {
                        var sortedAdjustments = SortAdjustments(entry.Adjustments);
                        adjustmentText = "";
                        foreach (var adjustment in sortedAdjustments)
                        {
                            adjustment.CalculateFor((ClockedTimeEntry2)entry, ref hours, ref earnings);
                            adjustmentText += StringResources.Get(1428);
                            switch (adjustment.Type)
                            {
                                case AdjustmentType.AddEarnings:
                                    adjustmentText += string.Format(StringResources.Get(1123), CurrencyFormatter.Format(earnings));
                                    var addedRate = FormatAmountPerCurrency(adjustment);
                                    if (addedRate != null)
                                        adjustmentText += addedRate;
                                    break;
                                case AdjustmentType.AddTime:
                                    adjustmentText += string.Format(StringResources.Get(1123), durationFormatter.DisplayStringFromFractionalHoursDuration(hours));
                                    break;
                                // In rolled-up reports a break adds no duration or times, only the
                                // surrounding resource strings and any note.
                                case AdjustmentType.Break:
                                    if (!request.RollUpEntriesByDay)
                                    {
                                        decimal breakHours = hours * decimal.MinusOne;
                                        adjustmentText += string.Format(StringResources.Get(1433), durationFormatter.DisplayStringFromFractionalHoursDuration(breakHours),
                                            DateFormatter.FormatTime(adjustment.DateTimeStarted ?? DateTime.UtcNow),
                                            DateFormatter.FormatTime(adjustment.DateTimeEnded ?? DateTime.UtcNow));
                                    }
                                    break;
                                case AdjustmentType.Mileage:
                                    adjustmentText += string.Format(StringResources.Get(1476), CurrencyFormatter.Format(earnings),
                                        CurrencyFormatter.Format(adjustment.Amount), adjustment.Units);
                                    break;
                                case AdjustmentType.SubtractEarnings:
                                    decimal subtractedAmount = earnings * decimal.MinusOne;
                                    adjustmentText += string.Format(StringResources.Get(1196), CurrencyFormatter.Format(subtractedAmount));
                                    var subtractedRate = FormatAmountPerCurrency(adjustment);
                                    if (subtractedRate != null)
                                        adjustmentText += subtractedRate;
                                    break;
                                case AdjustmentType.SubtractTime:
                                    decimal subtractedHours = hours * decimal.MinusOne;
                                    adjustmentText += string.Format(StringResources.Get(1196), durationFormatter.DisplayStringFromFractionalHoursDuration(subtractedHours));
                                    break;
                                case AdjustmentType.Expense:
                                    adjustmentText += string.Format(StringResources.Get(1225), CurrencyFormatter.Format(earnings));
                                    break;
                            }
                            if (!string.IsNullOrEmpty(adjustment.Note))
                                adjustmentText += string.Format(StringResources.Get(1517), adjustment.Note);
                            adjustmentText += StringResources.Get(1530);
                        }
                    }
                    string tagLine;
                    // Only entry tags appear on the line, in the set's enumeration order; job tags
                    // appear only in Job-mode headers.
                    if (request.IncludeTags && ((HoursReportBase)entry).TagNames != null && ((HoursReportBase)entry).TagNames.Count > 0)
                        tagLine = string.Format(StringResources.Get(1535), string.Join(StringResources.Get(1560), ((HoursReportBase)entry).TagNames));
                    else
                        tagLine = null;
                    string tagText = tagLine;
                    bool tagsWritten = false;
                    bool adjustmentsWritten = false;
                    // Placement depends on comment length. Over 50 characters, tags and
                    // adjustments go first and the comment is appended last with its own format.
                    // At 50 or fewer, the comment follows the line directly, then come adjustments
                    // and then tags. The two flags stop either block from being written twice.
                    if (request.IncludeComments && !string.IsNullOrEmpty(entry.Comment))
                    {
                        if (entry.Comment.Length > 50)
                        {
                            if (tagText != null)
                            {
                                tagsWritten = true;
                                line.Append(tagText);
                            }
                            if (adjustmentText != null)
                            {
                                line.Append(StringResources.Get(1530));
                                line.Append(adjustmentText);
                                adjustmentsWritten = true;
                            }
                            line.AppendFormat(StringResources.Get(1565), entry.Comment);
                        }
                        else
                        {
                            line.AppendFormat(StringResources.Get(1517), entry.Comment);
                            if (adjustmentText != null)
                            {
                                line.Append(StringResources.Get(1530));
                                line.Append(adjustmentText);
                                adjustmentsWritten = true;
                            }
                        }
                    }
                    if (tagText != null && !tagsWritten)
                        line.Append(tagText);
                    // Ends the entry line. Adjustments not yet written are added after it,
                    // followed by their own trailing separator.
                    line.Append(StringResources.Get(1530));
                    if (adjustmentText != null && !adjustmentsWritten)
                    {
                        line.Append(adjustmentText);
                        line.Append(StringResources.Get(1530));
                    }
                    report.Append(line);
                }
                // Closes the last group after the loop, using the same rules as inside it.
                if (groupHours > decimal.Zero)
                {
                    string subtotal;
                    if (request.IncludeEarnings && groupEarnings > 0.004m)
                        subtotal = string.Format(StringResources.Get(1261), durationFormatter.DisplayStringFromFractionalHoursDuration(groupHours),
                            CurrencyFormatter.Format(groupEarnings));
                    else
                        subtotal = string.Format(StringResources.Get(1294), durationFormatter.DisplayStringFromFractionalHoursDuration(groupHours));
                    report.AppendLine(subtotal);
                }
                // A single group already shows its subtotal, so the grand total is written only
                // for two or more groups.
                if (groupCount > 1)
                {
                    if (request.IncludeEarnings)
                    {
                        report.AppendLine();
                        report.AppendFormat(StringResources.Get(1584), durationFormatter.DisplayStringFromFractionalHoursDuration(totalHours),
                            CurrencyFormatter.Format(totalEarnings));
                        report.AppendLine();
                    }
                    else
                    {
                        report.AppendLine();
                        report.AppendFormat(StringResources.Get(1629), durationFormatter.DisplayStringFromFractionalHoursDuration(totalHours));
                        report.AppendLine();
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the exception's message is logged, and callers receive whatever text was
                // built before the exception.
                AndroidLog.Error(StringResources.Get(1662), StringResources.Get(1695), exception.Message);
            }
            return report.ToString();
        }

        /// <summary>
        /// In Job mode the header is built from the job name, its job tags sorted by
        /// TagNameComparer and a newline, and a resource string replaces the tag part when tags are
        /// off or absent. In Date mode the header is the local start time through the given
        /// formatter, followed by a newline. Equal header texts keep consecutive entries in one
        /// group.
        /// </summary>
        private string GetGroupHeader(ExportRequest request, IAnchoredEntry entry, Func<DateTime, string> dateFormatter)
        {
            if (request.GroupBy == GroupByMode.Job)
            {
                string tags;
                if (request.IncludeTags && ((ClockRecord)entry).JobTagNames != null && ((ClockRecord)entry).JobTagNames.Count > 0)
                    tags = string.Format(StringResources.Get(1535),
                        string.Join(StringResources.Get(1560), ((ClockRecord)entry).JobTagNames.OrderBy(
                            DelegateCache.JobTagHeaderSelector ?? (DelegateCache.JobTagHeaderSelector = new Func<string, string>(DelegateCache.Instance.IdentityStringTag)),
                            Comparers.TagNameComparer)));
                else
                    tags = StringResources.Get(87);
                return string.Format(StringResources.Get(1716), ((ClockRecord)entry).JobName, tags, Environment.NewLine);
            }
            string date = dateFormatter.Invoke(DateTimeConverter.ToLocalTime(((ClockedTimeEntry2)entry).DateTimeStarted));
            return string.Format(StringResources.Get(1737), date, Environment.NewLine);
        }

        /// <summary>
        /// Holds delegates that are created on first use and then reused from static fields. Each
        /// field is filled by the first call that finds it null, and Instance is the single object
        /// whose methods the delegates point to.
        /// </summary>
        [Serializable]
        private sealed class DelegateCache
        {
            /// <summary>
            /// The two pair-value selectors return the same value, and each BuildMessageBodyLines
            /// overload keeps its own.
            /// </summary>
            public static Func<KeyValuePair<string, string>, string> SelectPairValue;
            public static Func<KeyValuePair<string, string>, string> SelectPairValueCached;
            public static Func<IAnchoredEntry, DateTime> EndDateSelector;
            public static Func<IAnchoredEntry, string> JobNameSelector;
            public static Func<IAnchoredEntry, string> JobNameKeySelector;
            public static Func<IAnchoredEntry, DateTime> EndDateKeySelector;
            public static Func<string, string> JobTagOrderSelector;
            public static Comparison<Adjustment2> AdjustmentComparison;
            public static Func<DateTime, string> ShortDateFormatter;
            public static Func<decimal, string> DecimalFormatter;
            public static Func<string, string> TagOrderSelector;
            public static Func<DateTime, string> ShortDateAltFormatter;
            public static Func<DateTime, string> ShortDateRolledFormatter;
            public static Func<DateTime, string> EmptyDateFormatter;
            public static Func<DateTime, string> DateWithTimeFormatter;
            public static Func<string, string> JobTagHeaderSelector;
            public static readonly DelegateCache Instance = new DelegateCache();

            internal string SelectPairValue2(KeyValuePair<string, string> pair)
            {
                return pair.Value;
            }

            internal string SelectPairValueFallback(KeyValuePair<string, string> pair)
            {
                return pair.Value;
            }

            internal DateTime SelectEndDate(IAnchoredEntry entry)
            {
                return ((ClockedTimeEntry2)entry).DateTimeEnded;
            }

            internal string SelectJobName(IAnchoredEntry entry)
            {
                return ((ClockRecord)entry).JobName;
            }

            internal string SelectJobNameKey(IAnchoredEntry entry)
            {
                return ((ClockRecord)entry).JobName;
            }

            internal DateTime SelectEndDateKey(IAnchoredEntry entry)
            {
                return ((ClockedTimeEntry2)entry).DateTimeEnded;
            }

            internal string IdentityString(string value)
            {
                return value;
            }

            /// <summary>
            /// Orders breaks before all other types, then primary before non-primary; any other
            /// pair compares equal, including two breaks. Example: a non-primary Break against a
            /// primary AddTime returns -1, because the type test comes first.
            /// </summary>
            internal int CompareAdjustments(Adjustment2 first, Adjustment2 second)
            {
                if (first.Type == AdjustmentType.Break && second.Type != AdjustmentType.Break)
                    return -1;
                if (first.Type != AdjustmentType.Break && second.Type == AdjustmentType.Break)
                    return 1;
                if (first.IsPrimary && !second.IsPrimary)
                    return -1;
                if (!first.IsPrimary && second.IsPrimary)
                    return 1;
                return 0;
            }

            internal string FormatShortDate(DateTime date)
            {
                return date.ToShortDateString();
            }

            internal string FormatDecimal(decimal value)
            {
                return value.ToString(StringResources.Get(508));
            }

            internal string IdentityStringAlt(string value)
            {
                return value;
            }

            internal string FormatShortDateAlt(DateTime date)
            {
                return date.ToShortDateString();
            }

            internal string FormatShortDateRolled(DateTime date)
            {
                return date.ToShortDateString();
            }

            /// <summary>
            /// Returns one resource string for any date and serves as the time text in rolled-up
            /// reports.
            /// </summary>
            internal string EmptyDate(DateTime date)
            {
                return StringResources.Get(87);
            }

            /// <summary>
            /// Combines the short date and FormatTime of the same value through a resource format;
            /// the text report uses it for non-rolled date texts.
            /// </summary>
            internal string FormatDateWithTime(DateTime date)
            {
                return string.Format(StringResources.Get(2416), date.ToShortDateString(), DateFormatter.FormatTime(date));
            }

            internal string IdentityStringTag(string value)
            {
                return value;
            }
        }

        /// <summary>
        /// Reference holder for the entry being rolled up, shared through DateMatchClosure.
        /// </summary>
        private sealed class EntryHolder
        {
            public IAnchoredEntry Entry;
        }

        private sealed class DateMatchClosure
        {
            public DateTime AnchorDate;
            public EntryHolder EntryHolder;

            /// <summary>
            /// A summary matches when its start equals the entry's local anchor date and its job id
            /// equals the entry's. The job name is not compared.
            /// </summary>
            internal bool MatchesSummary(ClockedTimeEntry summary)
            {
                return summary.DateTimeStarted == AnchorDate && summary.JobId == EntryHolder.Entry.JobId;
            }
        }

        /// <summary>
        /// The Where predicate for LoadEntries. Settings must be assigned before use, as
        /// LoadEntries does.
        /// </summary>
        private sealed class ExportFilter
        {
            public ExportRequest Settings;

            /// <summary>
            /// Compares the entry's UTC anchor time with StartDate through
            /// DateCalculator.IsOnOrAfter, dropping entries before it. Without a StartDate every
            /// entry passes.
            /// </summary>
            internal bool IsWithinRange(IAnchoredEntry entry)
            {
                if (Settings.StartDate.HasValue)
                    return DateCalculator.IsOnOrAfter(entry.AnchorDateTimeUtc, Settings.StartDate.Value);
                return true;
            }
        }
    }
}
