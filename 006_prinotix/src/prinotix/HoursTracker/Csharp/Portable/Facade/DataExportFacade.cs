/*
 * Builds exportable text from time-worked entries: it loads entries for a date range, applies
 * overtime, and can roll them up into one row per job per day. It then sorts by job or by day and
 * renders either a readable text report or two CSV files. Public methods either load the views
 * themselves through GetEntryViewsForExport or take them from the caller, and then share one
 * pipeline: ApplyRollUpSortAndGroupBy, then GetExportStrings, which picks a formatter by index.
 * Export settings and the job list are read and written through the injected data manager.
 * Formatting depends on the injected duration formatter and on money formatting from the shared
 * bootstrap instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Data;
using HoursTrackerApp.GAndroid.Common;
using IAdjustableItem = prinotix.HoursTracker.Csharp.Portable.Business.IAdjustableItem;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
	public class DataExportFacade : IDataExportFacade
	{
		/// <summary>
		/// Source of export entries, export settings and the export job list, and the target for
		/// saving them.
		/// </summary>
		private readonly IDataManager _dataManager;
		/// <summary>
		/// Turns fractional-hour decimals into text, in both a CSV form and a display form.
		/// </summary>
		private readonly IDurationFormatter _durationFormatter;

		/// <summary>
		/// Each facade owns its own applier, and GetEntryViewsForExport runs every loaded entry set
		/// through it.
		/// </summary>
		private readonly TimeEntryOvertimeApplier _timeEntryOvertimeApplier =
			new TimeEntryOvertimeApplier();

		public DataExportFacade(IDataManager dataManager, IDurationFormatter durationFormatter)
		{
			_dataManager = dataManager;
			_durationFormatter = durationFormatter;
		}

		/// <summary>
		/// Loads views for the configured range and renders them with the format chosen by
		/// MessageBodyIndex. It returns only the rendered texts and drops the file names paired
		/// with them.
		/// </summary>
		public IEnumerable<string> ExportStringsForBody(ExportConfig exportConfig)
		{
			IEnumerable<ITimeWorkedEntryView> views = GetEntryViewsForExport(exportConfig);
			IEnumerable<ITimeWorkedEntryView> applyRollUpSortAndGroupBy = ApplyRollUpSortAndGroupBy(
				views,
				exportConfig);
			return
				GetExportStrings(
					exportConfig.MessageBodyIndex,
					exportConfig,
					applyRollUpSortAndGroupBy).
					NullToEmpty().
					Select(kvp => kvp.Value);
		}

		/// <summary>
		/// Same pipeline as the body export, but it uses AttachmentIndex and keeps the
		/// file-name/content pairs so each can become a separate attachment.
		/// </summary>
		public IEnumerable<KeyValuePair<string, string>> ExportStringsForAttachment(
			ExportConfig exportConfig)
		{
			IEnumerable<ITimeWorkedEntryView> views = GetEntryViewsForExport(exportConfig);
			IEnumerable<ITimeWorkedEntryView> applyRollUpSortAndGroupBy = ApplyRollUpSortAndGroupBy(
				views,
				exportConfig);
			return
				GetExportStrings(
					exportConfig.AttachmentIndex,
					exportConfig,
					applyRollUpSortAndGroupBy).NullToEmpty();
		}

		#region IDataExportFacade methods

		/// <summary>
		/// Caller-supplied views are used as given: this overload does no date filtering and
		/// applies no overtime. It only rolls up, sorts and formats them.
		/// </summary>
		public IEnumerable<string> ExportStringsForBody(
			ExportConfig exportConfig,
			IEnumerable<ITimeWorkedEntryView> views)
		{
			IEnumerable<ITimeWorkedEntryView> applyRollUpSortAndGroupBy = ApplyRollUpSortAndGroupBy(
				views,
				exportConfig);
			return
				GetExportStrings(
					exportConfig.MessageBodyIndex,
					exportConfig,
					applyRollUpSortAndGroupBy).
					NullToEmpty().
					Select(kvp => kvp.Value);
		}

		/// <summary>
		/// Attachment variant for caller-supplied views. As with the body overload, loading,
		/// overtime and date filtering are left to the caller.
		/// </summary>
		public IEnumerable<KeyValuePair<string, string>> ExportStringsForAttachment(
			ExportConfig exportConfig,
			IEnumerable<ITimeWorkedEntryView> views)
		{
			IEnumerable<ITimeWorkedEntryView> applyRollUpSortAndGroupBy = ApplyRollUpSortAndGroupBy(
				views,
				exportConfig);
			return
				GetExportStrings(
					exportConfig.AttachmentIndex,
					exportConfig,
					applyRollUpSortAndGroupBy).NullToEmpty();
		}

		public ExportConfig GetExportConfig()
		{
			return _dataManager.GetExportConfig();
		}

		public void SaveExportConfig(ExportConfig exportConfig)
		{
			_dataManager.UpdateExportConfig(exportConfig);
		}

		public IEnumerable<Job> GetExportJobs()
		{
			return _dataManager.GetExportJobs();
		}
		#endregion

		/// <summary>
		/// Deletes every stored export job first and then inserts the replacements in order. If an
		/// insert throws partway, the deleted jobs are not restored here, and only the jobs
		/// inserted before the failure remain.
		/// </summary>
		public void ReplaceExportJobs(IEnumerable<Job> replacementJobs)
		{
			_dataManager.DeleteExportJobs();
			foreach (var job in replacementJobs)
			{
				_dataManager.InsertExportJob(job);
			}
		}

		/// <summary>
		/// Roll-up has to run before sorting, because sorting the merged rows sets the final order.
		/// Each branch calls ToList, so the result is a materialized list, and GetExportStrings can
		/// reuse it without re-running the query. Any GroupBy value other than the two handled ones
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private IEnumerable<ITimeWorkedEntryView> ApplyRollUpSortAndGroupBy(
			IEnumerable<ITimeWorkedEntryView> views,
			ExportConfig exportConfig)
		{
			// With roll-up, several entries for the same job on the same day become one row before
			// ordering.
			if (exportConfig.RollUpEntriesByDay)
			{
				views = RollUpEntries(views);
			}
			switch (exportConfig.GroupBy)
			{
				case ExportGroupBy.ExportGroupByJobThenDay:
					return
						views.
							OrderBy(view => view.JobName).
							ThenBy(view => view.DateTimeEnded).
							ToList();
				case ExportGroupBy.ExportGroupByDayThenJob:
					return
						views.
							OrderBy(view => view.DateTimeEnded).
							ThenBy(view => view.JobName).
							ToList();
			}
			throw new ArgumentOutOfRangeException();
		}

		/// <summary>
		/// Merges views into one row per (anchor date, job id). The first view for a key seeds a
		/// new row, with its start, end and both anchor fields all set to the local anchor date.
		/// Later views for that key add their hours and money into that row. For example, two
		/// entries for job 3 on one day lasting 1.5 and 2.25 hours give one row of 3.75 hours. Rows
		/// keep the order in which their keys were first seen.
		/// </summary>
		private IEnumerable<ITimeWorkedEntryView> RollUpEntries(IEnumerable<ITimeWorkedEntryView> views)
		{
			List<TimeWorkedEntryViewFromValues> rolledUpViewsByDay = new List<TimeWorkedEntryViewFromValues>();
			foreach (var view in views)
			{
				DateTime date = view.JustAnchorDateLocal;
				// The lookup uses DateTimeStarted because a seeded row stores the anchor date
				// there. SingleOrDefault scans the whole list for each view, so the cost grows
				// with the number of rows.
				TimeWorkedEntryViewFromValues rolledUpView =
					rolledUpViewsByDay.SingleOrDefault(
						rolledUpView1 =>
						rolledUpView1.DateTimeStarted == date && rolledUpView1.JobId == view.JobId);
				if (rolledUpView == null)
				{
					// The id is 0 because the row is synthetic and stands for no stored entry.
					// Null tag sets become empty sets, which lets later UnionWith calls run
					// without null checks.
					rolledUpView = new TimeWorkedEntryViewFromValues(
						0,
						view.JobId,
						date,
						view.ClockedInDueToLocation,
						date,
						view.ClockedOutDueToLocation,
						date,
						date,
						view.FractionalDuration,
						view.MoneyEarned,
						view.IncludesOvertimePay,
						view.StraightTimeHours,
						view.StraightTimeEarnings,
						view.TimeAndAHalfHours,
						view.TimeAndAHalfEarnings,
						view.DoubleTimeHours,
						view.DoubleTimeEarnings,
						view.BaseHourlyRate,
						view.Comment,
						view.JobName,
						view.ExcludeFromOvertimeCalculations,
						view.TagNames ?? new HashSet<string>(),
						view.JobTagNames ?? new HashSet<string>(),
						view.Adjustments,
						view.DurationAdjustmentDirection,
						view.EarningsAdjustmentDirection);
					rolledUpViewsByDay.Add(rolledUpView);
				}
				else
				{
					// add durations, money, 
					// note: durations are in fractional hours
					rolledUpView.FractionalDuration += view.FractionalDuration;
					// Every money and overtime bucket is summed, not only the total, so the split
					// across straight, time-and-a-half and double time stays consistent with the
					// merged totals.
					rolledUpView.MoneyEarned += view.MoneyEarned;
					rolledUpView.StraightTimeHours += view.StraightTimeHours;
					rolledUpView.StraightTimeEarnings += view.StraightTimeEarnings;
					rolledUpView.TimeAndAHalfHours += view.TimeAndAHalfHours;
					rolledUpView.TimeAndAHalfEarnings += view.TimeAndAHalfEarnings;
					rolledUpView.DoubleTimeHours += view.DoubleTimeHours;
					rolledUpView.DoubleTimeEarnings += view.DoubleTimeEarnings;

					// A differing non-null comment is put in front of the existing one. Three
					// comments A, B and C in that order end as "C; B; A". A comment equal to the
					// current merged text is skipped.
					if (view.Comment != null && view.Comment != rolledUpView.Comment)
					{
						rolledUpView.Comment = string.Format("{0}; {1}", view.Comment, rolledUpView.Comment);
					}
					// Only entry tags are merged. Job tags are kept from the first view, because
					// all merged views share one job id.
					if (view.TagNames != null)
					{
						rolledUpView.TagNames.UnionWith(view.TagNames);
					}
				}
			}

			return rolledUpViewsByDay.Cast<ITimeWorkedEntryView>();
		}

		/// <summary>
		/// Starts loading 14 days before the from-date, so the overtime applier can count earlier
		/// hours toward a weekly or fortnightly threshold. Those lookback entries are then dropped.
		/// With no from-date, the load has no lower bound and nothing is filtered out.
		/// </summary>
		private IEnumerable<ITimeWorkedEntryView> GetEntryViewsForExport(ExportConfig exportConfig)
		{
			DateTime? dataLoadingCutoffTime = null;
			if (exportConfig.EffectiveFromDate.HasValue)
			{
				dataLoadingCutoffTime = exportConfig.EffectiveFromDate.Value.Subtract(
					TimeSpan.FromDays(14.0)); // Overtime could carry over for the past 2 weeks.
			}
			var timeWorkedEntriesForExport = _dataManager.
				GetTimeWorkedEntriesForExport(
					exportConfig.ExportByJob,
					dataLoadingCutoffTime,
					exportConfig.EffectiveToDate);

			// CancellationToken.None means this overtime pass cannot be cancelled from here.
			var views = _timeEntryOvertimeApplier.
				GetTimeEntryWithJobPayDetailsViewsWithOvertimeApplied(
					timeWorkedEntriesForExport,
					CancellationToken.None).Cast<ITimeWorkedEntryView>();
			// The filter runs after overtime has been applied, so entries inside the range keep
			// overtime that earlier entries triggered. Only views whose anchor time IsAfter the
			// from-date survive.
			return
				views.Where(
					view =>
					!exportConfig.EffectiveFromDate.HasValue ||
						view.AnchorDateTimeUtc.IsAfter(exportConfig.EffectiveFromDate.Value));
		}

		/// <summary>
		/// Index 0 gives one readable text file. Index 1 gives two CSV files, the detail file and
		/// the per-job totals file. Index 2 and any other value return null, which both callers
		/// pass through NullToEmpty before use.
		/// </summary>
		private IEnumerable<KeyValuePair<string, string>> GetExportStrings(
			int exportFormatIndex,
			ExportConfig exportConfig,
			IEnumerable<ITimeWorkedEntryView> views)
		{
			switch (exportFormatIndex)
			{
				case 0:
					return
						new[]
						{
							new KeyValuePair<string, string>(
								"Export.txt",
								GetExportFormattedAsHumanFriendly(exportConfig, views)),
						};
				case 1:
					// Materializes the views once, so the two CSV builders both enumerate the same
					// list. When the views came from ApplyRollUpSortAndGroupBy they are already a
					// list, and the cast succeeds without copying.
					var viewsList = views as IList<ITimeWorkedEntryView> ?? views.ToList();
					return
						new[]
						{
							new KeyValuePair<string, string>(
								"CSVExport.csv",
								GetExportFormattedAsCSV(exportConfig, viewsList)),
							new KeyValuePair<string, string>(
								"TotalsCsvExport.csv",
								GetExportFormattedAsTotalsCSV(exportConfig, viewsList)),
						};
				case 2:
					return null;
				default:
					return null;
			}
		}

		/// <summary>
		/// Builds one CSV row per distinct job name with summed duration and earnings. The earnings
		/// and tags columns appear only when the matching export options are on, and they are added
		/// to the header and to each row under the same conditions, so the columns stay aligned.
		/// </summary>
		private string GetExportFormattedAsTotalsCSV(
			ExportConfig exportConfig,
			IEnumerable<ITimeWorkedEntryView> views)
		{
			var exportString = new StringBuilder();
			exportString.Append("\"Job\",\"Total Duration\"");
			if (exportConfig.IncludeEarnings)
			{
				exportString.Append(",\"Total Earnings\"");
			}
			if (exportConfig.IncludeTags)
			{
				exportString.Append(",\"Tags\"");
			}
			exportString.Append(Environment.NewLine);

			// Each value array holds, in order: name, total hours as decimal, total earnings as
			// decimal, and job tags joined by ";". Totals are stored boxed, so they are cast back
			// to decimal on every update.
			var totalsByJob = new Dictionary<string, object[]>();
			foreach (var view in views)
			{
				object[] jobValues;
				if (!totalsByJob.TryGetValue(view.JobName, out jobValues))
				{
					jobValues = new object[4];
					jobValues[0] = view.JobName;
					jobValues[1] = decimal.Zero;
					jobValues[2] = decimal.Zero;
					// Tags come from the first view seen for the job. Sorting them
					// case-insensitively gives the same order on every export.
					jobValues[3] = view.JobTagNames == null
						? ""
						: string.Join(";", view.JobTagNames.OrderBy(s => s, CaseInsensitiveComparer.Default));

					totalsByJob[view.JobName] = jobValues;
				}

				jobValues[1] = (decimal)jobValues[1] + view.FractionalDuration;
				jobValues[2] = (decimal)jobValues[2] + view.MoneyEarned;
			}

			// Rows come out in Dictionary enumeration order, not in sorted order.
			foreach (var jobValue in totalsByJob.Values)
			{
				exportString.AppendFormat(
					"\"{0}\",\"{1}\"",
					jobValue[0],
					_durationFormatter.StringFromFractionalHoursDuration((decimal)jobValue[1]));
				if (exportConfig.IncludeEarnings)
				{
					// F2 always shows two decimals: 12.5 prints as "12.50".
					exportString.AppendFormat(",\"{0}\"", ((decimal)jobValue[2]).ToString("F2"));
				}
				if (exportConfig.IncludeTags)
				{
					exportString.AppendFormat(",\"{0}\"", jobValue[3]);
				}
				exportString.Append(Environment.NewLine);
			}

			return exportString.ToString();
		}

		/// <summary>
		/// Merges every SubtractTime adjustment noted exactly "paused" into a single adjustment,
		/// placed where the first one was. All other adjustments keep their relative order.
		/// Example: [break, paused 0h20, tip, paused 0h15] becomes [break, paused 0h35, tip]. Hours
		/// and minutes are summed as separate fields.
		/// </summary>
		private List<Adjustment> CollapseAdjustmets(IEnumerable<Adjustment> adjustments)
		{
			// Links related pause-type adjustments together when there are multiple
			// adjustments in the series
			Adjustment collapsedAdjustment = null;
			int collapsedAdjustmentInsertIndex = 0;
			// Adjustments are removed from this copy while the loop walks the original sequence,
			// which avoids changing a collection during its own enumeration.
			List<Adjustment> mutableList = new List<Adjustment>(adjustments);

			foreach (Adjustment adjustment in adjustments)
			{
				if (adjustment.Kind != AdjustmentKind.SubtractTime || adjustment.Note != "paused")
				{
					continue;
				}

				if (collapsedAdjustment == null)
				{
					// The index is taken before this adjustment is removed. It is where the merged
					// one is reinserted once the loop ends.
					collapsedAdjustmentInsertIndex = mutableList.IndexOf(adjustment);
					// A fresh adjustment is built instead of reusing the first paused one, so the
					// caller's adjustment objects keep their values when the sums are added.
					collapsedAdjustment = Adjustment.CreateSubtractTimeAdjustment(adjustment.Hours, adjustment.Minutes);
					collapsedAdjustment.Note = adjustment.Note;
				}
				else
				{
					// Add differences
					collapsedAdjustment.Hours += adjustment.Hours;
					collapsedAdjustment.Minutes += adjustment.Minutes;
				}
				mutableList.Remove(adjustment);
			}

			if (collapsedAdjustment != null)
			{
				mutableList.Insert(collapsedAdjustmentInsertIndex, collapsedAdjustment);
			}

			return mutableList;
		}

		/// <summary>
		/// Orders adjustments for display: breaks first, then the other time-changing adjustments,
		/// then those that do not adjust time. List.Sort is not stable, so adjustments that compare
		/// equal may change their relative order.
		/// </summary>
		private List<Adjustment> AdjustmentsInExportOrder(IEnumerable<Adjustment> adjustments)
		{
			var collapsedAdjustments = CollapseAdjustmets(adjustments);

			collapsedAdjustments.Sort(
				(obj1, obj2) =>
				{
					if (obj1.Kind == AdjustmentKind.Break && obj2.Kind != AdjustmentKind.Break)
					{
						return -1;
					}
					else if (obj1.Kind != AdjustmentKind.Break && obj2.Kind == AdjustmentKind.Break)
					{
						return 1;
					}
					// Subtract time happens before charge-type changes
					else if (obj1.AdjustsTime && !obj2.AdjustsTime)
					{
						return -1;
					}
					else if (!obj1.AdjustsTime && obj2.AdjustsTime)
					{
						return 1;
					}

					return 0;
				});

			return collapsedAdjustments;
		}

		/// <summary>
		/// Gives the compact CSV rate text: "2.5h" for a per-hour amount of 2.5, or "3x4" for an
		/// amount of 3 over 4 units. It returns null for any other AmountPer, and the callers then
		/// leave out the parenthetical.
		/// </summary>
		private string CsvAdjustEarningsAmountPerDescriptionForAdjustment(Adjustment adjustment)
		{
			switch (adjustment.AmountPer)
			{
				case AdjustmentAmountPer.Hour:
					return string.Format("{0}h", adjustment.Amount);
				case AdjustmentAmountPer.Unit:
					return string.Format("{0}x{1}", adjustment.Amount, adjustment.Units);
			}

			return null;
		}

		/// <summary>
		/// Readable counterpart of the CSV rate text. It formats the amount as money and starts
		/// with ", " so callers can append it straight after the main description.
		/// </summary>
		private string HumanFriendlyAdjustEarningsAmountPerDescriptionForAdjustment(Adjustment adjustment)
		{
			switch (adjustment.AmountPer)
			{
				case AdjustmentAmountPer.Hour:
					return string.Format(
						", {0} per hour",
						HoursTrackerBootstrap.SharedInstance.FormatMoney(adjustment.Amount));
				case AdjustmentAmountPer.Unit:
					return string.Format(
						", {0}x{1}",
						HoursTrackerBootstrap.SharedInstance.FormatMoney(adjustment.Amount),
						adjustment.Units);
			}

			return null;
		}

		/// <summary>
		/// Writes one CSV row per view. The fixed columns are job, start, end and duration, then
		/// optional rate and earnings, comment, optional tags, and finally breaks, adjustments and
		/// mileage, which every row fills. Text fields double any embedded quotes, the CSV way to
		/// escape a quote inside a quoted field.
		/// </summary>
		private string GetExportFormattedAsCSV(
			ExportConfig exportConfig,
			IEnumerable<ITimeWorkedEntryView> views)
		{
			Func<DateTime, string> dateFormatter = time => time.ToShortDateString();
			Func<DateTime, string> timeFormatter = time => time.ToLocalShortTimeString();

			// Roll-up rows carry only a date, so without a time formatter the clocked-in and
			// clocked-out cells hold the date alone.
			if (exportConfig.RollUpEntriesByDay)
			{
				// Deliberately overwriting the previous formatter.
				timeFormatter = null;
			}

			var exportString = new StringBuilder();
			string headerCsp;
			if (exportConfig.IncludeEarnings)
			{
				headerCsp = "\"Job\",\"Clocked In\",\"Clocked Out\",\"Duration\",\"Hourly Rate\",\"Earnings\",\"Comment\"";
			}
			else
			{
				headerCsp = "\"Job\",\"Clocked In\",\"Clocked Out\",\"Duration\",\"Comment\"";
			}
			exportString.Append(headerCsp);

			if (exportConfig.IncludeTags)
			{
				exportString.Append(",\"Tags\"");
			}

			exportString.Append(",\"Breaks\",\"Adjustments\",\"Mileage\"");

			exportString.Append(Environment.NewLine);

			Func<decimal, string> decimalFormatter = arg => arg.ToString("F2");

			foreach (ITimeWorkedEntryView view in views)
			{
				string comment;
				if (view.Comment != null && exportConfig.IncludeComments)
				{
					// Newlines are replaced with spaces so a multi-line comment stays in one CSV
					// cell, and quotes are doubled for escaping. When comments are excluded, the
					// column is still written, empty.
					comment = view.Comment.Replace(Environment.NewLine, " ").Replace("\"", "\"\"");
				}
				else
				{
					comment = "";
				}

				string dateTimeStarted = dateFormatter(view.DateTimeStarted.ToLocalTimeFast());
				string dateTimeEnded = dateFormatter(view.DateTimeEnded.ToLocalTimeFast());
				if (timeFormatter != null)
				{
					dateTimeStarted += " " + timeFormatter(view.DateTimeStarted.ToLocalTimeFast());
					dateTimeEnded += " " + timeFormatter(view.DateTimeEnded.ToLocalTimeFast());
				}
				if (exportConfig.IncludeEarnings)
				{
					exportString.AppendFormat(
						"\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\"",
						view.JobName.Replace("\"", "\"\""),
						dateTimeStarted,
						dateTimeEnded,
						_durationFormatter.StringFromFractionalHoursDuration(view.FractionalDuration),
						decimalFormatter(Convert.ToDecimal(view.BaseHourlyRate)),
						decimalFormatter(view.MoneyEarned),
						comment);
				}
				else
				{
					exportString.AppendFormat(
						"\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\"",
						view.JobName.Replace("\"", "\"\""),
						dateTimeStarted,
						dateTimeEnded,
						_durationFormatter.StringFromFractionalHoursDuration(view.FractionalDuration),
						comment);
				}
				if (exportConfig.IncludeTags)
				{
					// This column joins the entry's own tags with the job's tags, using set union
					// to drop duplicates, and sorts them case-insensitively.
					var tags = new HashSet<string>(view.TagNames.NullToEmpty());
					tags.UnionWith(view.JobTagNames.NullToEmpty());
					if (tags.Count == 0)
					{
						exportString.Append(",\"\"");
					}
					else
					{
						exportString.AppendFormat(
							",\"{0}\"",
							string.Join(";", tags.OrderBy(s => s, CaseInsensitiveComparer.Default)));
					}
				}

				// Breaks go into their own column and every other kind goes into the adjustments
				// column. Mileage units add up into the last column. Entries without adjustments
				// get three empty cells, so every row keeps the same column count.
				if (view.Adjustments != null && view.Adjustments.Any())
				{
					List<string> breakStrings = new List<string>();
					List<string> miscStrings = new List<string>();

					var adjustmentsInExportOrder = AdjustmentsInExportOrder(view.Adjustments);

					decimal mileage = 0;

					foreach (var aj in adjustmentsInExportOrder)
					{
						decimal adjustmentDuration;
						decimal adjustmentEarnings;

						// AppliedToItem computes the duration and earnings effect of this
						// adjustment on this entry. The effect depends on the entry, so it is
						// computed per view.
						aj.AppliedToItem(view, out adjustmentDuration, out adjustmentEarnings);

						switch (aj.Kind)
						{
							case AdjustmentKind.AddTime:
								{
									// Time added
									string description = string.Format(
										"{0} added",
										_durationFormatter.DisplayStringFromFractionalHoursDuration(adjustmentDuration));
									if (!string.IsNullOrEmpty(aj.Note))
									{
										description += " (";
										description += aj.Note;
										description += ")";
									}
									miscStrings.Add(description);
								}
								break;
							case AdjustmentKind.AddEarnings:
								{
									// Money added
									string description = string.Format(
										"{0} added",
										HoursTrackerBootstrap.SharedInstance.FormatMoney(adjustmentEarnings));
									string moneyDescr = CsvAdjustEarningsAmountPerDescriptionForAdjustment(aj);
									if (moneyDescr != null)
									{
										description += " (";
										description += moneyDescr;
										if (!string.IsNullOrEmpty(aj.Note))
										{
											description += ": ";
											description += aj.Note;
										}
										description += ")";
									}
									miscStrings.Add(description);
								}
								break;
							case AdjustmentKind.Break:
								{
									// A break 
									decimal duration = adjustmentDuration * -1;
									string description = string.Format(
										"{0} ({1} to {2})",
										_durationFormatter.DisplayStringFromFractionalHoursDuration(duration),
										aj.DateTimeStarted.Value.ToLocalShortTimeString(),
										aj.DateTimeEnded.Value.ToLocalShortTimeString());
									breakStrings.Add(description);

								}
								break;
							case AdjustmentKind.Mileage:
								{
									// Only Units are summed for the mileage column. The money
									// effect appears only in the description.
									mileage += aj.Units;
									// The opening parenthesis is closed after the optional note,
									// so a note ends up inside it, as in "(0.5x40: trip)".
									string description =
										string.Format(
											"{0} mileage ({1}x{2}",
											HoursTrackerBootstrap.SharedInstance.FormatMoney(adjustmentEarnings),
											HoursTrackerBootstrap.SharedInstance.FormatFloatingDecimal(aj.Amount),
											HoursTrackerBootstrap.SharedInstance.FormatFloatingDecimal(aj.Units));
									if (!string.IsNullOrEmpty(aj.Note))
									{
										description += ": ";
										description += aj.Note;
									}
									description += ")";
									miscStrings.Add(description);
								}
								break;
							case AdjustmentKind.SubtractEarnings:
								{
									// Money subtracted
									decimal money = adjustmentEarnings * -1;
									string description = string.Format(
										"{0} subtracted",
										HoursTrackerBootstrap.SharedInstance.FormatMoney(money));
									string moneyDescr = CsvAdjustEarningsAmountPerDescriptionForAdjustment(aj);
									if (moneyDescr != null)
									{
										description += " (";
										description += moneyDescr;
										if (!string.IsNullOrEmpty(aj.Note))
										{
											description += ": ";
											description += aj.Note;
										}
										description += ")";
									}
									miscStrings.Add(description);
								}
								break;
							case AdjustmentKind.SubtractTime:
								{
									decimal duration = adjustmentDuration * -1;
									string description = string.Format(
										"{0} subtracted",
										_durationFormatter.DisplayStringFromFractionalHoursDuration(duration));
									if (!string.IsNullOrEmpty(aj.Note))
									{
										description += " (";
										description += aj.Note;
										description += ")";
									}
									miscStrings.Add(description);
								}
								break;
							case AdjustmentKind.Tip:
								{
									// Tips
									string description = string.Format(
										"{0} tips",
										HoursTrackerBootstrap.SharedInstance.FormatMoney(adjustmentEarnings));
									if (!string.IsNullOrEmpty(aj.Note))
									{
										description += " (";
										description += aj.Note;
										description += ")";
									}
									miscStrings.Add(description);
								}
								break;
							default:
								break;
						}
					}

					if (breakStrings.Count == 0)
					{
						exportString.Append(",\"\"");
					}
					else
					{
						// Multiple breaks or adjustments are joined with ";" inside one quoted
						// cell.
						exportString.AppendFormat(",\"{0}\"", string.Join(";", breakStrings));
					}

					if (miscStrings.Count == 0)
					{
						exportString.Append(",\"\"");
					}
					else
					{
						exportString.AppendFormat(",\"{0}\"", string.Join(";", miscStrings));
					}

					exportString.AppendFormat(",\"{0}\"", HoursTrackerBootstrap.SharedInstance.FormatFloatingDecimal(mileage));
				}
				else
				{
					exportString.Append(",\"\",\"\",\"\"");
				}

				exportString.Append(Environment.NewLine);
			}

			return exportString.ToString();
		}

		/// <summary>
		/// Writes a text report split into blocks headed by a job or a day label. Each block ends
		/// with a "Total:" line, and a "Grand Total:" line follows when there is more than one
		/// block. On any exception the error is logged, and whatever text was built so far is
		/// returned.
		/// </summary>
		private string GetExportFormattedAsHumanFriendly(
			ExportConfig exportConfig,
			IEnumerable<ITimeWorkedEntryView> views)
		{
			Func<DateTime, string> dateFormatter = time => time.ToShortDateString();
			Func<DateTime, string> fromTimeBlockFormatter, toTimeBlockFormatter;

			Func<DateTime, string> timeFormatter = time => time.ToLocalShortTimeString();

			// Roll-up rows have no real times. Starts then print as the date only, and ends that
			// fall on the start day print as nothing.
			if (exportConfig.RollUpEntriesByDay)
			{
				fromTimeBlockFormatter = time => time.ToShortDateString();
				toTimeBlockFormatter = _ => string.Empty;
			}
			else
			{
				toTimeBlockFormatter = timeFormatter;
				fromTimeBlockFormatter = time => string.Format("{0} {1}", time.ToShortDateString(), time.ToLocalShortTimeString());
			}

			string lastBlockLabel = "";
			// Tracks the rate last printed, across all blocks, so a rate shows only when it
			// changes from the previous entry. Because it starts at 0, a first rate of 0 is never
			// printed.
			float lastBaseRate = 0.0f;
			// totalSeconds and totalIncome are per-block and reset at each new label. grandTotal
			// and totalOfRollUp run across the whole report. The duration totals add
			// FractionalDuration values.
			decimal totalOfRollUp = new decimal(0.0), grandTotal = new decimal(0.0), totalSeconds = new decimal(0.0), totalIncome = new decimal(0.0);

			StringBuilder exportString = new StringBuilder();
			int blockCount = 0;

			try
			{
				foreach (ITimeWorkedEntryView view in views)
				{
					// A change of label closes the current block. Its total is written before the
					// new label, which relies on the views being sorted by the same key that the
					// label uses.
					if (GetBlockLabel(exportConfig, view, dateFormatter) != lastBlockLabel)
					{
						blockCount += 1;

						// This guard skips a total on the first label, since nothing has been
						// added yet, and also for blocks whose durations add up to zero or less.
						if (totalSeconds > decimal.Zero)
						{
							string totalLine;
							// Earnings of 0.004 or less print as a duration-only total.
							if (exportConfig.IncludeEarnings && totalIncome > 0.004m)
							{
								totalLine = string.Format(
									"Total: {0} ({1})",
									_durationFormatter.DisplayStringFromFractionalHoursDuration(totalSeconds),
									HoursTrackerBootstrap.SharedInstance.FormatMoney(totalIncome));
							}
							else
							{
								totalLine = string.Format(
									"Total: {0}",
									_durationFormatter.DisplayStringFromFractionalHoursDuration(totalSeconds));
							}
							exportString.AppendLine(totalLine);
						}

						lastBlockLabel = GetBlockLabel(exportConfig, view, dateFormatter);

						exportString.AppendLine();
						exportString.Append(lastBlockLabel);
						totalIncome = new decimal(0.0);
						totalSeconds = new decimal(0.0);
					}
					totalSeconds += view.FractionalDuration;
					totalIncome += view.MoneyEarned;

					grandTotal += view.FractionalDuration;
					totalOfRollUp += view.MoneyEarned;

					DateTime dateTime;
					string endString;

					dateTime = view.DateTimeEnded.JustLocalDate();
					var startDateTime = view.DateTimeStarted.JustLocalDate();
					// An entry ending on its start day shows only the end time. One that crosses
					// midnight shows the end date as well.
					if (dateTime == startDateTime)
					{
						endString = toTimeBlockFormatter(view.DateTimeEnded.ToLocalTimeFast());
					}
					else
					{
						endString = fromTimeBlockFormatter(view.DateTimeEnded.ToLocalTimeFast());
					}
					StringBuilder item;
					string startString;
					// When grouped by job, the label does not give the day, so the line starts
					// with the full start date and time. When grouped by day, the line starts with
					// the job name and only the start time.
					if (exportConfig.GroupBy == ExportGroupBy.ExportGroupByJobThenDay)
					{
						item = new StringBuilder("\t");
						startString = fromTimeBlockFormatter(view.DateTimeStarted.ToLocalTimeFast());
					}
					else
					{
						item = new StringBuilder(
							string.Format(
								"\t{0}, ",
								view.JobName));
						startString = toTimeBlockFormatter(view.DateTimeStarted.ToLocalTimeFast());
					}
					// Roll-up lines show the day (in job grouping) and the total duration, without
					// a from-to range.
					if (exportConfig.RollUpEntriesByDay)
					{
						if (exportConfig.GroupBy == ExportGroupBy.ExportGroupByJobThenDay)
						{
							item.Append(fromTimeBlockFormatter(view.DateTimeStarted.ToLocalTimeFast()));
						}
						item.AppendFormat(
							"\t{0}",
							_durationFormatter.DisplayStringFromFractionalHoursDuration(view.FractionalDuration));
					}
					else
					{
						item.AppendFormat(
							"{0} to {1} ({2})",
							startString,
							endString,
							_durationFormatter.DisplayStringFromFractionalHoursDuration(view.FractionalDuration));
					}

					if (lastBaseRate != view.BaseHourlyRate)
					{
						lastBaseRate = view.BaseHourlyRate;
						if (exportConfig.IncludeEarnings)
						{
							item.AppendFormat(
								"\tat {0}/hour",
								HoursTrackerBootstrap.SharedInstance.FormatMoney(lastBaseRate));
						}
					}

					// Earnings show only when positive, and " (O/T)" marks entries that include
					// overtime pay.
					if (exportConfig.IncludeEarnings && view.MoneyEarned > decimal.Zero)
					{
						item.AppendFormat(
							" for {0}",
							HoursTrackerBootstrap.SharedInstance.FormatMoney(view.MoneyEarned));
						if (view.IncludesOvertimePay)
						{
							item.Append(" (O/T)");
						}
					}

					// Null means no adjustments. Each adjustment becomes a line indented two tabs,
					// ending in CRLF, with any note added in parentheses.
					string adjustmentsString = null;
					if (view.Adjustments != null && view.Adjustments.Any())
					{
						var adjustmentsInExportOrder = AdjustmentsInExportOrder(view.Adjustments);

						adjustmentsString = "";

						foreach (var aj in adjustmentsInExportOrder)
						{

							decimal adjustmentDuration;
							decimal adjustmentEarnings;
							aj.AppliedToItem(view, out adjustmentDuration, out adjustmentEarnings);

							adjustmentsString += "\t\t";

							switch (aj.Kind)
							{
								case AdjustmentKind.AddTime:
									{
										// Time added
										adjustmentsString += string.Format(
											"{0} added",
											_durationFormatter.DisplayStringFromFractionalHoursDuration(
												adjustmentDuration));
									}
									break;
								case AdjustmentKind.AddEarnings:
									{
										// Money added
										string description = string.Format(
											"{0} added",
											HoursTrackerBootstrap.SharedInstance.FormatMoney(adjustmentEarnings));
										string moneyDescr = HumanFriendlyAdjustEarningsAmountPerDescriptionForAdjustment(aj);
										if (moneyDescr != null)
										{
											description += moneyDescr;
										}
										adjustmentsString += description;
									}
									break;
								case AdjustmentKind.SubtractEarnings:
									{
										// Money subtracted
										string description = string.Format(
											"{0} subtracted",
											HoursTrackerBootstrap.SharedInstance.FormatMoney(-adjustmentEarnings));
										string moneyDescr = HumanFriendlyAdjustEarningsAmountPerDescriptionForAdjustment(aj);
										if (moneyDescr != null)
										{
											description += moneyDescr;
										}
										adjustmentsString += description;
									}
									break;
								case AdjustmentKind.SubtractTime:
									{
										decimal duration = adjustmentDuration * -1;
										string description = string.Format(
											"{0} subtracted",
											_durationFormatter.DisplayStringFromFractionalHoursDuration(duration));
										adjustmentsString += description;
									}
									break;
								// In roll-up mode a break line has only its indentation and
								// optional note, because merged rows do not carry a single break
								// time range.
								case AdjustmentKind.Break:
									{
										// A break
										if (!exportConfig.RollUpEntriesByDay)
										{
											decimal duration = adjustmentDuration * -1;
											string description = string.Format(
												"{0} break, {1} to {2}",
												_durationFormatter.DisplayStringFromFractionalHoursDuration(duration),
												aj.DateTimeStarted.GetValueOrDefault(DateTime.UtcNow).ToLocalShortTimeString(),
												aj.DateTimeEnded.GetValueOrDefault(DateTime.UtcNow).ToLocalShortTimeString());
											adjustmentsString += description;
										}
									}
									break;
								case AdjustmentKind.Mileage:
									{
										adjustmentsString +=
											string.Format(
												"{0} mileage, {1}x{2}",
												HoursTrackerBootstrap.SharedInstance.FormatMoney(adjustmentEarnings),
												HoursTrackerBootstrap.SharedInstance.FormatMoney(aj.Amount),
												aj.Units);
									}
									break;
								case AdjustmentKind.Tip:
									{
										adjustmentsString +=
											string.Format(
												"{0} tips",
												HoursTrackerBootstrap.SharedInstance.FormatMoney(adjustmentEarnings));
									}
									break;
								default:
									break;
							}

							if (!string.IsNullOrEmpty(aj.Note))
							{
								adjustmentsString += string.Format(" ({0})", aj.Note);
							}
							adjustmentsString += "\r\n";
						}
					}

					// Only the entry's own tags are listed here. Job tags appear in the block
					// label under job grouping.
					string tagsString = exportConfig.IncludeTags && view.TagNames != null && view.TagNames.Count > 0
						? String.Format(" (tags: {0})", String.Join(", ", view.TagNames))
						: null;
					bool tagsStringWitting = false;

					bool adjustmentsStringWritten = false;
					// Comments longer than 50 characters go on their own indented line, after the
					// tags and the adjustment lines. Shorter comments go inline, right after the
					// item text.
					if (exportConfig.IncludeComments && !string.IsNullOrEmpty(view.Comment))
					{
						if (view.Comment.Length > 50)
						{
							// Print the comment on a separate line
							if (tagsString != null)
							{
								tagsStringWitting = true;
								item.Append(tagsString);
							}
							if (adjustmentsString != null)
							{
								item.Append("\r\n");
								item.Append(adjustmentsString);
								adjustmentsStringWritten = true;
							}
							item.AppendFormat("\r\n\t\t{0}\r\n", view.Comment);
						}
						else
						{
							// Put the comment on the same line
							item.AppendFormat(" ({0})", view.Comment);
							// With an inline comment, the adjustment lines come right after it, so
							// the tags written below follow the adjustment lines.
							if (adjustmentsString != null)
							{
								item.Append("\r\n");
								item.Append(adjustmentsString);
								adjustmentsStringWritten = true;
							}
						}
					}

					if (tagsString != null && !tagsStringWitting)
					{
						item.Append(tagsString);
					}
					item.Append("\r\n");

					// When no comment placed the adjustments, they come after the item line and
					// are followed by an empty line.
					if (adjustmentsString != null && !adjustmentsStringWritten)
					{
						item.Append(adjustmentsString);
						item.Append("\r\n");
					}

					exportString.Append(item);
				}

				// Closes the last block, since no label change follows the final view.
				if (totalSeconds > decimal.Zero)
				{
					string totalLine;
					if (exportConfig.IncludeEarnings && totalIncome > 0.004m)
					{
						totalLine = string.Format(
							"Total: {0} ({1})",
							_durationFormatter.DisplayStringFromFractionalHoursDuration(totalSeconds),
							HoursTrackerBootstrap.SharedInstance.FormatMoney(totalIncome));
					}
					else
					{
						totalLine = string.Format(
							"Total: {0}",
							_durationFormatter.DisplayStringFromFractionalHoursDuration(totalSeconds));
					}
					exportString.AppendLine(totalLine);
				}

				// With a single block, the grand total would repeat that block's total, so it is
				// written only when there are two or more blocks.
				if (blockCount > 1)
				{
					if (exportConfig.IncludeEarnings)
					{
						exportString.AppendLine();
						exportString.AppendFormat(
							"Grand Total: {0} ({1})",
							_durationFormatter.DisplayStringFromFractionalHoursDuration(grandTotal),
							HoursTrackerBootstrap.SharedInstance.FormatMoney(totalOfRollUp));
						exportString.AppendLine();
					}
					else
					{
						exportString.AppendLine();
						exportString.AppendFormat(
							"Grand Total: {0}",
							_durationFormatter.DisplayStringFromFractionalHoursDuration(grandTotal));
						exportString.AppendLine();
					}

				}

			}
			catch (Exception e)
			{
				AndroidLog.Error(
					"DataExportFacade",
					"error: {0}",
					e.Message);
			}

			return exportString.ToString();
		}

		/// <summary>
		/// Produces the block heading that GetExportFormattedAsHumanFriendly compares to detect a
		/// new block. Grouped by job, it is the job name plus its sorted job tags when tags are
		/// included. Otherwise it is the local start date. The label already ends with a newline,
		/// so the caller appends it without adding one.
		/// </summary>
		private string GetBlockLabel(ExportConfig exportConfig, ITimeWorkedEntryView view, Func<DateTime, string> dateOnlyFormatter)
		{
			if (exportConfig.GroupBy == ExportGroupBy.ExportGroupByJobThenDay)
			{
				string tags;
				if (exportConfig.IncludeTags && view.JobTagNames != null && view.JobTagNames.Count > 0)
				{
					tags = string.Format(" (tags: {0})", string.Join(", ", view.JobTagNames.OrderBy(s => s, CaseInsensitiveComparer.Default)));
				}
				else
				{
					tags = "";
				}
				return string.Format("{0}{1}:{2}", view.JobName, tags, Environment.NewLine);
			}

			var dateTimeStarted = dateOnlyFormatter(view.DateTimeStarted.ToLocalTimeFast());
			return string.Format("{0}:{1}", dateTimeStarted, Environment.NewLine);
		}
	}
}
