/*
 * Holds hours and earnings split into straight time, time-and-a-half and double time, and turns
 * them into display text. EntriesSummary carries the raw decimal amounts for each pay tier.
 * EntriesSummaryUiView is built from one summary: it copies the tier flags, sums the three tiers
 * for the totals, and formats hours through AppContext.DurationFormatter and money through
 * AppServices.SharedInstance. All view values are fixed at construction, so later changes to the
 * summary's setters do not reach an existing view.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace HoursTrackerApp.GAndroid.Entries
{
	public class EntriesSummary
	{
		public EntriesSummary (decimal straightTimeHours, decimal straightTimeEarnings, decimal timeAndAHalfHours, decimal timeAndAHalfEarnings, decimal doubleTimeHours, decimal doubleTimeEarnings)
		{
			this.StraightTimeHours = straightTimeHours;
			this.StraightTimeEarnings = straightTimeEarnings;
			this.TimeAndAHalfHours = timeAndAHalfHours;
			this.TimeAndAHalfEarnings = timeAndAHalfEarnings;
			this.DoubleTimeHours = doubleTimeHours;
			this.DoubleTimeEarnings = doubleTimeEarnings;
		}
		/// <summary>
		/// Overtime is judged by hours alone, so a tier with earnings but zero hours does not
		/// count.
		/// </summary>
		public bool IncludesOvertimePay { get { return this.HasTimeAndAHalf || this.HasDoubleTime; } }
		/// <summary>
		/// The check is strictly greater than zero, so zero or negative hours report no straight
		/// time.
		/// </summary>
		public bool HasStraightTime { get { return this.StraightTimeHours > 0; } }
		public decimal StraightTimeHours { get;set; }
		public decimal StraightTimeEarnings { get;set; }
		public bool HasTimeAndAHalf { get { return this.TimeAndAHalfHours > 0; } }
		public decimal TimeAndAHalfHours { get;set; }
		public decimal TimeAndAHalfEarnings { get;set; }
		public bool HasDoubleTime { get { return this.DoubleTimeHours > 0; } }
		public decimal DoubleTimeHours { get;set; }
		public decimal DoubleTimeEarnings { get;set; }
	}

	public class EntriesSummaryUiView
	{
		/// <summary>
		/// The summary must be non-null, since it is read straight away.
		/// </summary>
		public EntriesSummaryUiView (EntriesSummary entriesSummary)
		{
			this.HasStraightTime = entriesSummary.HasStraightTime;
			this.HasTimeAndAHalf = entriesSummary.HasTimeAndAHalf;
			this.HasDoubleTime = entriesSummary.HasDoubleTime;
			// The tier hours are added before formatting, so 40 + 5 + 2 is formatted once as 47
			// hours rather than joined from three strings.
			this.FormattedTotalHours = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration (entriesSummary.StraightTimeHours + entriesSummary.TimeAndAHalfHours + entriesSummary.DoubleTimeHours);
			this.FormattedTotalEarnings = AppServices.SharedInstance.FormatMoney(entriesSummary.StraightTimeEarnings + entriesSummary.TimeAndAHalfEarnings + entriesSummary.DoubleTimeEarnings);
			this.FormattedStraightTimeHours = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration (entriesSummary.StraightTimeHours);
			this.FormattedStraightTimeEarnings = AppServices.SharedInstance.FormatMoney(entriesSummary.StraightTimeEarnings);
			this.FormattedTimeAndAHalfHours = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration (entriesSummary.TimeAndAHalfHours);
			this.FormattedTimeAndAHalfEarnings = AppServices.SharedInstance.FormatMoney(entriesSummary.TimeAndAHalfEarnings);
			this.FormattedDoubleTimeHours = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration (entriesSummary.DoubleTimeHours);
			this.FormattedDoubleTimeEarnings = AppServices.SharedInstance.FormatMoney(entriesSummary.DoubleTimeEarnings);
		}
		/// <summary>
		/// Uses the copied flags, so it gives the same answer as the source summary had at
		/// construction.
		/// </summary>
		public bool IncludesOvertimePay { get { return this.HasTimeAndAHalf || this.HasDoubleTime; } }
		public string FormattedTotalHours { get; private set;}
		public string FormattedTotalEarnings { get; private set; }
		public bool HasStraightTime { get; private set;}
		public string FormattedStraightTimeHours { get; private set; }
		public string FormattedStraightTimeEarnings { get; private set; }
		public bool HasTimeAndAHalf { get; private set;}
		public string FormattedTimeAndAHalfHours { get; private set; }
		public string FormattedTimeAndAHalfEarnings { get; private set; }
		public bool HasDoubleTime { get; private set;}
		public string FormattedDoubleTimeHours { get; private set; }
		public string FormattedDoubleTimeEarnings { get; private set; }
	}
}
