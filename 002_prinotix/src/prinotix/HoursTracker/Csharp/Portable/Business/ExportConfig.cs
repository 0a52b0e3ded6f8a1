/*
 * Holds the export options and resolves the date range to export. ComputedDateRange picks either
 * the static dates (ExportComputedDateRangeNone), no bounds (AllDates), or from and to bounds
 * derived from the current local day. Both bounds are recomputed from the clock on every read, so
 * they are not stored.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class ExportConfig
	{
		public string EmailAddress { get; set; }
		public string Subject { get; set; }
		public int MessageBodyIndex { get; set; }
		public int AttachmentIndex { get; set; }

		public bool ExportByJob { get; set; }
		public bool IncludeComments { get; set; }
		public bool RollUpEntriesByDay { get; set; }
		public ExportGroupBy GroupBy { get; set; }
		public bool IncludeEarnings { get; set; }
		public bool IncludeTags { get; set; }

		public ExportComputedDateRange ComputedDateRange { get; set; }
		public DateTime? StaticFromDate { get; set; }
		public DateTime? StaticToDate { get; set; }

		/// <summary>
		/// The start bound falls at local midnight. AllDates yields null, and any value outside the
		/// listed cases throws ArgumentOutOfRangeException.
		/// </summary>
		public DateTime? EffectiveFromDate
		{
			get
			{
				DateTime today = DateTime.UtcNow.JustLocalDate();

				switch (ComputedDateRange)
				{
					case ExportComputedDateRange.ExportComputedDateRangeNone:
						return StaticFromDate;
					case ExportComputedDateRange.ExportComputedDateRangeAllDates:
						return null;
					case ExportComputedDateRange.ExportComputedDateRangeToday:
						return today;
					case ExportComputedDateRange.ExportComputedDateRangeYesterday:
						return today.Subtract(TimeSpan.FromDays(1.0));
					// Last7Days starts seven days before today, and EffectiveToDate ends at today
					// 23:59:59, so the range spans eight calendar days including today.
					case ExportComputedDateRange.ExportComputedDateRangeLast7Days:
						return today.Subtract(TimeSpan.FromDays(7.0));
					case ExportComputedDateRange.ExportComputedDateRangeLast14Days:
						return today.Subtract(TimeSpan.FromDays(14.0));
					case ExportComputedDateRange.ExportComputedDateRangeLast30Days:
						return today.Subtract(TimeSpan.FromDays(30.0));
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		public DateTime? EffectiveToDate
		{
			get
			{
				DateTime today = DateTime.UtcNow.JustLocalDate();

				switch (ComputedDateRange)
				{
					case ExportComputedDateRange.ExportComputedDateRangeNone:
						return StaticToDate;
					case ExportComputedDateRange.ExportComputedDateRangeAllDates:
						return null;
					case ExportComputedDateRange.ExportComputedDateRangeToday:
					{
						// End of today as 23:59:59 local: midnight tomorrow minus one second.
						DateTime tomorrow = DateTime.Today;
						tomorrow = tomorrow.AddDays(1.0);
						return tomorrow.Subtract(TimeSpan.FromSeconds(1.0));
					}
					case ExportComputedDateRange.ExportComputedDateRangeYesterday:
					{
						DateTime tomorrow = DateTime.Today;
						tomorrow = tomorrow.AddDays(1.0);
						DateTime todayEnd = tomorrow.Subtract(TimeSpan.FromSeconds(1.0));
						// Yesterday ends at 23:59:59 one day back, pairing with
						// EffectiveFromDate's yesterday midnight.
						return todayEnd.Subtract(TimeSpan.FromDays(1.0));
					}
					// All three rolling ranges end at the end of today; only their start differs.
					case ExportComputedDateRange.ExportComputedDateRangeLast7Days:
					case ExportComputedDateRange.ExportComputedDateRangeLast14Days:
					case ExportComputedDateRange.ExportComputedDateRangeLast30Days:
					{
						DateTime tomorrow = DateTime.Today;
						tomorrow = tomorrow.AddDays(1.0);
						return tomorrow.Subtract(TimeSpan.FromSeconds(1.0));
					}
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}
	}
}
