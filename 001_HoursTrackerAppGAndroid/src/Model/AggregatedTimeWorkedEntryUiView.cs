/*
 * Wraps one TimeWorkedAggregation for display and turns its totals and date into UI strings. Each
 * formatted value and "has" flag is a Lazy set up in the constructor, so the work runs only on the
 * first read of the matching property and is then reused. The date label depends on
 * AggregationStyle: a day-based entry picks one of two static patterns by comparing years, a
 * week-based entry fills a localized template, and a month-based entry uses a format string from
 * StringTable. UniqueId is built from the job name plus that date label. The decimal properties at
 * the end pass the raw aggregation numbers through unformatted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid.Common;
using Payload;

namespace HoursTrackerApp.GAndroid.Model
{
    public class AggregatedTimeWorkedEntryUiView : ISummarizableEntry
    {
        public AggregatedTimeWorkedEntryUiView(TimeWorkedAggregation aggregation)
        {
            Aggregation = aggregation;

            // Select is itself deferred, so the Lazy caches only the query; each enumeration of
            // UnderlyingViews builds new TimeWorkedEntryUiView objects. PublicationOnly lets
            // concurrent first reads run the factory more than once, but only one result is kept.
            LazyUnderlyingView =
                new Lazy<IEnumerable<TimeWorkedEntryUiView>>(() => Aggregation.UnderlyingViews.Select(entry => new TimeWorkedEntryUiView(entry)), LazyThreadSafetyMode.PublicationOnly);

            // This Lazy uses the default thread-safe mode, so an exception from the factory is
            // cached and rethrown on every later read of FormattedAggregationDateTime.
            LazyFormattedDate =
    new Lazy<string>(() =>
    {
        // The label is formatted in local time so that day, week and month boundaries match what
        // the user sees.
        var entryDateTime = DateTimeKindExtensions.ToLocalTimeFast(Aggregation.AggregationDateTime);
        switch(Aggregation.AggregationStyle)
        {
            case AggregationStyle.DayThenJob:
                return FormattedDateForDateType(entryDateTime);
            case AggregationStyle.WeekThenJob:
            var dateTimeDisplay = GetYearForWeeklyDate(entryDateTime);
                return dateTimeDisplay;
            case AggregationStyle.MonthThenJob:
                return entryDateTime.ToString(StringTable.GetText(44301));
        }
        // Any AggregationStyle other than the three handled above ends here.
        throw new ArgumentOutOfRangeException();
    });

            // Two aggregations with the same job name and the same date label get the same id. For
            // example, two day entries on the same date in different years would differ only if
            // the year appears in the label.
            LazyUniqueId = new Lazy<string>(() =>
            {
                // Reading LazyFormattedDate.Value here forces the date label to be built first if
                // it has not been built yet.
                return string.Format(StringTable.GetText(20232), Aggregation.JobName, LazyFormattedDate.Value);
            }, LazyThreadSafetyMode.PublicationOnly);

            LazyFormattedDuration =
                new Lazy<string>(() => AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(Aggregation.TotalFractionalDuration));

            LazyFormattedTotalMoneyEarned =
    new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(Aggregation.TotalMoneyEarned));

            // Each "has" flag is true only when the duration is strictly greater than zero, so a
            // zero duration counts as absent.
            LazyHasStraightTime = new Lazy<bool>(() => Aggregation.StraightTimeFractionalDuration > decimal.Zero);

            LazyFormattedStraightTimeDuration =
    new Lazy<string>(() => AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(Aggregation.StraightTimeFractionalDuration));

            LazyFormattedStraightTimeEarned =
    new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(Aggregation.StraightTimeMoneyEarned));

            LazyHasTimeAndAHalf = new Lazy<bool>(() => Aggregation.TimeAndAHalfFractionalDuration > decimal.Zero);

            LazyFormattedTimeAndAHalfDuration =
    new Lazy<string>(() => AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(Aggregation.TimeAndAHalfFractionalDuration));

            LazyFormattedTimeAndAHalfEarned =
    new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(Aggregation.TimeAndAHalfMoneyEarned));

            LazyHasDoubleTime = new Lazy<bool>(() => Aggregation.DoubleTimeFractionalDuration > decimal.Zero);

            LazyFormattedDoubleTimeDuration =
    new Lazy<string>(() => AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(Aggregation.DoubleTimeFractionalDuration));

            LazyFormattedDoubleTimeEarned =
    new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(Aggregation.DoubleTimeMoneyEarned));
        }

        /// <summary>
        /// These patterns are computed once, from the culture current when the type is first used.
        /// Later culture changes do not affect them until the process restarts.
        /// </summary>
        private static readonly string FormattedDateWithoutYear =
            string.Concat(StringTable.GetText(19824),
                DateTimeFormatInfo.CurrentInfo.MonthDayPattern.Replace(StringTable.GetText(19835), StringTable.GetText(19844)));

        private static readonly string LongDateFormatWithCommaReplacedWithHyphenAndDayOfWeekRemoved =
    DateTimeFormatInfo.CurrentInfo.LongDatePattern.Replace(StringTable.GetText(19851), StringTable.GetText(19860))
                                                   .Replace(StringTable.GetText(19835), StringTable.GetText(19844));

        /// <summary>
        /// Three StringTable fragments are removed from the culture's long date pattern. Only the
        /// week label uses the result.
        /// </summary>
        private static readonly string LongDateFormatWithoutDayOfWeekOrYear =
            DateTimeFormatInfo.CurrentInfo.LongDatePattern.Replace(StringTable.GetText(19867),
                "").Replace(StringTable.GetText(19880), "").Replace(StringTable.GetText(19851),
                "");


        public TimeWorkedAggregation Aggregation { get; }

        public IEnumerable<TimeWorkedEntryUiView> UnderlyingViews => LazyUnderlyingView.Value;
        public string FormattedAggregationDateTime => LazyFormattedDate.Value;
        public string UniqueId => LazyUniqueId.Value;
        public string FormattedTotalFractionalDuration => LazyFormattedDuration.Value;
        public string FormattedTotalMoneyEarned => LazyFormattedTotalMoneyEarned.Value;
        public bool HasStraightTime => LazyHasStraightTime.Value;
        public bool HasTimeAndAHalf => LazyHasTimeAndAHalf.Value;
        public bool HasDoubleTime => LazyHasDoubleTime.Value;
        public string FormattedStraightTimeFractionalDuration => LazyFormattedStraightTimeDuration.Value;
        public string FormattedStraightTimeMoneyEarned => LazyFormattedStraightTimeEarned.Value;
        public string FormattedTimeAndAHalfFractionalDuration => LazyFormattedTimeAndAHalfDuration.Value;
        public string FormattedTimeAndAHalfMoneyEarned => LazyFormattedTimeAndAHalfEarned.Value;
        public string FormattedDoubleTimeFractionalDuration => LazyFormattedDoubleTimeDuration.Value;
        public string FormattedDoubleTimeMoneyEarned => LazyFormattedDoubleTimeEarned.Value;

        /// <summary>
        /// Both the entry and now are compared by local-time year. An entry in the current year
        /// uses the month-day based pattern, and any other year uses the long-date based pattern
        /// instead.
        /// </summary>
        private string FormattedDateForDateType(DateTime entryDateTime)
        {
            if(DateTimeKindExtensions.ToLocalTimeFast(entryDateTime).Year == DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow).Year)
            {
                return entryDateTime.ToString(FormattedDateWithoutYear);
            }
            return entryDateTime.ToString(LongDateFormatWithCommaReplacedWithHyphenAndDayOfWeekRemoved);
        }

        /// <summary>
        /// The trimmed long date is inserted into a localized template from StringTable to form the
        /// week label.
        /// </summary>
        private string GetYearForWeeklyDate(DateTime entryDateTime)
        {
            return string.Format(StringTable.GetText(19801),
                entryDateTime.ToString(LongDateFormatWithoutDayOfWeekOrYear));
        }

        /// <summary>
        /// These forward the aggregation's raw values unchanged, for callers that need numbers
        /// rather than display strings.
        /// </summary>
        public decimal TotalFractionalDuration => Aggregation.TotalFractionalDuration;
        public decimal TotalMoneyEarned => Aggregation.TotalMoneyEarned;
        public decimal StraightTimeFractionalDuration => Aggregation.StraightTimeFractionalDuration;
        public decimal StraightTimeMoneyEarned => Aggregation.StraightTimeMoneyEarned;
        public decimal TimeAndAHalfFractionalDuration => Aggregation.TimeAndAHalfFractionalDuration;
        public decimal TimeAndAHalfMoneyEarned => Aggregation.TimeAndAHalfMoneyEarned;
        public decimal DoubleTimeMoneyEarned => Aggregation.DoubleTimeMoneyEarned;
        public decimal DoubleTimeFractionalDuration => Aggregation.DoubleTimeFractionalDuration;
        /// <summary>
        /// The constructor assigns every Lazy field below, so none is null once construction
        /// finishes.
        /// </summary>
        private readonly Lazy<IEnumerable<TimeWorkedEntryUiView>> LazyUnderlyingView;


        private readonly Lazy<string> LazyFormattedDate;

        private readonly Lazy<string> LazyUniqueId;


        private readonly Lazy<string> LazyFormattedDuration;

        private readonly Lazy<string> LazyFormattedTotalMoneyEarned;

        private readonly Lazy<bool> LazyHasStraightTime;

        private readonly Lazy<string> LazyFormattedStraightTimeDuration;

        private readonly Lazy<string> LazyFormattedStraightTimeEarned;

        private readonly Lazy<bool> LazyHasTimeAndAHalf;

        private readonly Lazy<string> LazyFormattedTimeAndAHalfDuration;

        private readonly Lazy<string> LazyFormattedTimeAndAHalfEarned;

        private readonly Lazy<bool> LazyHasDoubleTime;

        private readonly Lazy<string> LazyFormattedDoubleTimeDuration;

        private readonly Lazy<string> LazyFormattedDoubleTimeEarned;

    }
}
