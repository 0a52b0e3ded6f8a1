/*
 * Presents one PayPeriodSummary as a summarizable row labelled by a grouping description and
 * style. Display strings are formatted lazily on first read and then cached for the life of the
 * object. The numeric totals are passed straight through from the summary.
 */
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Payload;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace HoursTrackerApp.GAndroid.Model
{
    public class PayPeriodUiView : ISummarizableEntry
    {
        #region Private properties

        private readonly String _GroupingDescription;
        private readonly GroupingStyle _GroupingStyle;
        private readonly PayPeriodSummary _PayPeriod;
        private readonly Lazy<String> _FormattedDate;
        private readonly Lazy<String> _UniqueId;
        private readonly Lazy<String> _FormattedTotalHours;
        private readonly Lazy<String> _FormattedTotalEarnings;
        private readonly Lazy<String> _FormattedNetEarnings;
        private readonly Lazy<IEnumerable<TimeWorkedEntryUiView>> _UnderlyingEntries;

        #endregion

        #region Constructors

        /// <summary>
        /// Null description or summary is rejected with ArgumentNullException, so every lazy
        /// factory can dereference _PayPeriod without checks.
        /// </summary>
        public PayPeriodUiView(String groupingDescription, GroupingStyle groupingStyle, PayPeriodSummary payPeriod)
        {
            if (groupingDescription == null) throw new ArgumentNullException(nameof(groupingDescription));
            if (payPeriod == null) throw new ArgumentNullException(nameof(payPeriod));

            _GroupingDescription = groupingDescription;
            _GroupingStyle = groupingStyle;
            _PayPeriod = payPeriod;

            _FormattedDate = new Lazy<string>(() => DateFormatter.DisplayStringFromDate(_PayPeriod.Date));
            // The id combines the job id and the formatted date, e.g. JobId 42 gives "42_"
            // followed by that date string. Two periods of one job with the same display date
            // would therefore share an id.
            _UniqueId = new Lazy<string>(() => $"{_PayPeriod.JobId}_{_FormattedDate.Value}", LazyThreadSafetyMode.PublicationOnly);
            _FormattedTotalHours = new Lazy<string>(() => AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(_PayPeriod.FractionalHours));
            _FormattedTotalEarnings = new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(_PayPeriod.MoneyEarned));
            _FormattedNetEarnings = new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(_PayPeriod.EstimatedNet));
            // Lazy caches only the Select query, and Select is deferred. Each enumeration of
            // UnderlyingEntries therefore creates fresh TimeWorkedEntryUiView objects.
            _UnderlyingEntries = new Lazy<IEnumerable<TimeWorkedEntryUiView>>(() =>
            {
                return _PayPeriod.UnderlyingTimeWorkedEntryViews.Select(e => new TimeWorkedEntryUiView(e));
            });
        }

        #endregion

        #region Public properties

        public GroupingStyle GroupingStyle => _GroupingStyle;
        public String GroupingDescription => _GroupingDescription;
        public String FormattedDate => _FormattedDate.Value;
        public String UniqueId => _UniqueId.Value;
        public String FormattedTotalHours => _FormattedTotalHours.Value;
        public String FormattedTotalEarnings => _FormattedTotalEarnings.Value;
        public String FormattedNetEarnings => _FormattedNetEarnings.Value;
        public IEnumerable<TimeWorkedEntryUiView> UnderlyingEntries => _UnderlyingEntries.Value;

        public PayPeriodSummary PayPeriod => _PayPeriod;
        public Decimal TotalFractionalDuration => _PayPeriod.FractionalHours;
        /// <summary>
        /// Reports the estimated net amount, whereas FormattedTotalEarnings formats MoneyEarned.
        /// </summary>
        public Decimal TotalMoneyEarned => _PayPeriod.EstimatedNet;
        public Decimal TimeAndAHalfFractionalDuration => _PayPeriod.TimeAndAHalfHours;
        public Decimal TimeAndAHalfMoneyEarned => _PayPeriod.TimeAndAHalfEarnings;
        public Decimal DoubleTimeFractionalDuration => _PayPeriod.DoubleTimeHours;
        public Decimal DoubleTimeMoneyEarned => _PayPeriod.DoubleTimeEarnings;

        #endregion
    }
}
