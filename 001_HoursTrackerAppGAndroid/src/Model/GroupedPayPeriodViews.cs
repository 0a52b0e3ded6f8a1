/*
 * Immutable holder that pairs a sequence of pay period views with an InvalidAfterDate. Both values
 * are stored exactly as passed in, and nothing here checks the date against the periods.
 */
using System;
using System.Collections.Generic;

namespace HoursTrackerApp.GAndroid.Model
{
    public class GroupedPayPeriodViews
    {
        private readonly DateTime invalidAfterDate;
        private readonly IEnumerable<PayPeriodUiView> payPeriodUiViews;

        public GroupedPayPeriodViews(DateTime invalidAfterDate, IEnumerable<PayPeriodUiView> payPeriods)
        {
            this.invalidAfterDate = invalidAfterDate;
            this.payPeriodUiViews = payPeriods;
        }

        public DateTime InvalidAfterDate => invalidAfterDate;
        public IEnumerable<PayPeriodUiView> PayPeriods => payPeriodUiViews;
    }
}
