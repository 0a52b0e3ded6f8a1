/*
 * Wraps one time-worked entry for display and turns its dates, durations, money amounts and tags
 * into strings ready to show. Dates, total duration, earnings, hourly rate, weekday and tags are
 * formatted on first read through Lazy fields set up in Construct. The comment, the flags, the
 * straight-time, time-and-a-half and double-time breakdown, and the colored adjustment markers are
 * all computed once in the constructor. Raw totals and tag sets are read straight from the wrapped
 * entry, so the object can be summarized and filtered like the entry itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Android.Graphics;
using Android.Text;
using HoursTrackerApp.GAndroid.Common;
using NodaTime;
using Payload;

namespace HoursTrackerApp.GAndroid.Model
{
    /// <summary>
    /// Implements the summary, job-tag and filter interfaces by passing reads through to the
    /// wrapped entry.
    /// </summary>
    public class TimeWorkedEntryUiView : ISummarizableEntry, IJobTagged, FilterableItem
    {
        /// <summary>
        /// Construct must run here because every formatted property reads a Lazy field or a value
        /// that it assigns, and the wrapped entry is never replaced afterward.
        /// </summary>
        public TimeWorkedEntryUiView(IEntryJobInfo timeWorkedEntryView)
        {
            _mTimeWorkedEntryView = timeWorkedEntryView;
            Construct();
        }
        #region Fields
        /// <summary>
        /// Assigned in Construct. Each string is formatted only when its property is first read, so
        /// building many rows costs nothing for columns that are never shown.
        /// </summary>
        private Lazy<string> _cachedFormattedAssignedDate;
        private Lazy<string> _cachedFormattedEntryStart;
        private Lazy<string> _cachedFormattedEntryFinish;
        private Lazy<string> _cachedDurationText;
        private Lazy<string> _cachedFormattedMoneyEarned;
        private Lazy<string> _cachedFormattedHourlyRate;
        private Lazy<string> _cachedDayOfTheWeek;
        #endregion

        #region Properties

        private readonly IEntryJobInfo _mTimeWorkedEntryView;
        public IEntryJobInfo TimeWorkedEntryView => _mTimeWorkedEntryView;

        public bool ClockedInDueToLocation { get; private set; }
        public bool ClockedOutDueToLocation { get; private set; }
        public string Comment { get; private set; }
        public string DayOfTheWeek => _cachedDayOfTheWeek.Value;
        public string FormattedDuration => _cachedDurationText.Value;
        public string FormattedMoneyEarned => _cachedFormattedMoneyEarned.Value;
        public string FormattedOffClockTime => _cachedFormattedEntryFinish.Value;
        public string FormattedOnClockTime => _cachedFormattedEntryStart.Value;
        public string FormattedAssignedDate => _cachedFormattedAssignedDate.Value;
        public bool IncludesOvertimePay { get; private set; }
        public string JobUiViewUniqueId { get; private set; }
        public string FormattedHourlyRate => _cachedFormattedHourlyRate.Value;
        public bool HasStraightTime { get; private set; }
        public bool HasTimeAndAHalf { get; private set; }
        public bool HasDoubleTime { get; private set; }

        public string FormattedStraightTimeDuration { get; private set; }
        public string FormattedStraightTimeEarnings { get; private set; }
        public string FormattedTimeAndAHalfDuration { get; private set; }
        public string FormattedTimeAndAHalfEarnings { get; private set; }
        public string FormattedDoubleTimeDuration { get; private set; }
        public string FormattedDoubleTimeEarnings { get; private set; }
        public SpannableString DurationAdjustmentDirection { get; private set; }
        public SpannableString EarningsAdjustmentDirection { get; private set; }
        private Lazy<string> _cachedFormattedTagNames;
        public string FormattedTagNames => _cachedFormattedTagNames.Value;
        #endregion

        #region Helper Methods
        /// <summary>
        /// Returns a line separator tinted light grey for Adding or light red for Subtracting. Any
        /// other direction gives null, so callers must allow for a missing marker.
        /// </summary>
        public SpannableString StringAdjustmentFromDirection(TimeWorkedEntryDirectionAdjustment direction)
        {
            switch (direction)
            {
                case TimeWorkedEntryDirectionAdjustment.Adding:
                {
                    var spannable = new SpannableString(Java.Lang.JavaSystem.GetProperty("line.separator"));
                    // The span runs from 0 to the string's length with flags 0, so it covers the
                    // whole separator.
                    spannable.SetSpan(
                        new Android.Text.Style.ForegroundColorSpan(
                            Color.Rgb(200, 200, 200)),
                        0,
                        spannable.Length(),
                        0);

                    return spannable;
                }
                case TimeWorkedEntryDirectionAdjustment.Subtracting:
                {
                    var spannable = new SpannableString(Java.Lang.JavaSystem.GetProperty("line.separator"));
                    spannable.SetSpan(
                        new Android.Text.Style.ForegroundColorSpan(
                            Color.Rgb(237, 157, 157)),
                        0,
                        spannable.Length(),
                        0);

                    return spannable;
                }
                default:
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Every Lazy must be assigned before any formatted property is read. The eager fields
        /// below call the shared formatters at once, so AppContext.DurationFormatter and
        /// AppServices.SharedInstance must already be usable when an entry is wrapped.
        /// </summary>
        private void Construct()
        {
            // PublicationOnly lets several threads run a factory at the same time without a lock,
            // but every later read gets the first value that finished.
            _cachedFormattedAssignedDate = new Lazy<string>(() => _mTimeWorkedEntryView.JustAnchorDateLocal.ToFormattedApplicationStringWithLongMonthDayYear(), LazyThreadSafetyMode.PublicationOnly);
            _cachedFormattedEntryStart = new Lazy<string>(() => _mTimeWorkedEntryView.DateTimeStarted.ToFormattedApplicationStringFullTime(), LazyThreadSafetyMode.PublicationOnly);
            _cachedFormattedEntryFinish = new Lazy<string>(() => _mTimeWorkedEntryView.DateTimeEnded.ToFormattedApplicationStringFullTime(), LazyThreadSafetyMode.PublicationOnly);
            _cachedDurationText = new Lazy<string>(() => AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration( _mTimeWorkedEntryView.FractionalDuration ), LazyThreadSafetyMode.PublicationOnly);
            _cachedFormattedMoneyEarned = new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(_mTimeWorkedEntryView.MoneyEarned), LazyThreadSafetyMode.PublicationOnly);
            _cachedFormattedHourlyRate = new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(_mTimeWorkedEntryView.BaseHourlyRate) +" / hr", LazyThreadSafetyMode.PublicationOnly);
            // The abbreviated day name comes from the current culture at the time of the first
            // read, not at construction.
            _cachedDayOfTheWeek =
                new Lazy<string>(
                    () =>
                        CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(
                            _mTimeWorkedEntryView.JustAnchorDateLocal.DayOfWeek),
                    LazyThreadSafetyMode.PublicationOnly);

            // A null comment becomes an empty string, so bound views never receive null.
            Comment = _mTimeWorkedEntryView.Comment ?? "";
            // Null when the entry has no Adding or Subtracting adjustment.
            DurationAdjustmentDirection = StringAdjustmentFromDirection(_mTimeWorkedEntryView.DurationAdjustmentDirection);
            EarningsAdjustmentDirection = StringAdjustmentFromDirection(_mTimeWorkedEntryView.EarningsAdjustmentDirection);
            IncludesOvertimePay = _mTimeWorkedEntryView.IncludesOvertimePay;
            ClockedInDueToLocation = _mTimeWorkedEntryView.ClockedInDueToLocation;
            ClockedOutDueToLocation = _mTimeWorkedEntryView.ClockedOutDueToLocation;
            _cachedFormattedTagNames = new Lazy<string>(() => UiTagNamesHelper.GetFormattedTagNames( _mTimeWorkedEntryView.TagNames ), LazyThreadSafetyMode.PublicationOnly);

            // Each overtime tier's flag is true only for strictly positive hours. Its duration and
            // earnings strings are built anyway, so a zero tier still has text and callers must
            // check the flag.
            HasStraightTime = _mTimeWorkedEntryView.StraightTimeHours > 0;
            FormattedStraightTimeDuration = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(_mTimeWorkedEntryView.StraightTimeHours);
            FormattedStraightTimeEarnings = AppServices.SharedInstance.FormatMoney(_mTimeWorkedEntryView.StraightTimeEarnings);

            HasTimeAndAHalf = _mTimeWorkedEntryView.TimeAndAHalfHours > 0;
            FormattedTimeAndAHalfDuration = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(_mTimeWorkedEntryView.TimeAndAHalfHours);
            FormattedTimeAndAHalfEarnings = AppServices.SharedInstance.FormatMoney(_mTimeWorkedEntryView.TimeAndAHalfEarnings);

            HasDoubleTime = _mTimeWorkedEntryView.DoubleTimeHours > 0;
            FormattedDoubleTimeDuration = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(_mTimeWorkedEntryView.DoubleTimeHours);
            FormattedDoubleTimeEarnings = AppServices.SharedInstance.FormatMoney(_mTimeWorkedEntryView.DoubleTimeEarnings);

        }
        #endregion

        #region Imitate IEntryJobInfo
        /// <summary>
        /// These raw decimal totals are read from the wrapped entry on every access, unlike the
        /// formatted strings, which are cached.
        /// </summary>
        public decimal TotalFractionalDuration => _mTimeWorkedEntryView.FractionalDuration;
        public decimal TotalMoneyEarned => _mTimeWorkedEntryView.MoneyEarned;
        public decimal TimeAndAHalfFractionalDuration => _mTimeWorkedEntryView.TimeAndAHalfHours;
        public decimal TimeAndAHalfMoneyEarned => _mTimeWorkedEntryView.TimeAndAHalfEarnings;
        public decimal DoubleTimeFractionalDuration => _mTimeWorkedEntryView.DoubleTimeHours;
        public decimal DoubleTimeMoneyEarned => _mTimeWorkedEntryView.DoubleTimeEarnings;
        #endregion

        #region Implement ISummarizableEntry

        /// <summary>
        /// Tags are read on every access, but once FormattedTagNames has been computed it does not
        /// reflect later changes to this set.
        /// </summary>
        public HashSet<string> TagNames => _mTimeWorkedEntryView.TagNames;
        public HashSet<string> SystemTagNames => _mTimeWorkedEntryView.SystemTagNames;
        public HashSet<string> JobTagNames => _mTimeWorkedEntryView.JobTagNames;
        public string JobName => _mTimeWorkedEntryView.JobName;
        #endregion
    }
}
