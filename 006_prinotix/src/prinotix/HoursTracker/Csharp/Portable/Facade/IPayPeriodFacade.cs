/*
 * Declares grouping of pay periods by date or by job, and building pay periods from entry views.
 * That second method also returns a summary period and a date through out parameters.
 */
using System;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public interface IPayPeriodFacade {
        IEnumerable<PayPeriodGrouping> GroupPayPeriods(PayPeriodFacadeGroupingStyle groupingStyle, IEnumerable<PayPeriod> payPeriods);

        IEnumerable<PayPeriod> PayPeriodsForTimeWorkedEntryWithJobPayDetailsViews(
            IEnumerable<ITimeWorkedEntryWithJobPayDetailsView> timeWorkedEntryWithJobPayDetailsViews,
            out PayPeriod summaryPayPeriod,
            out DateTime invalidAfterDate);
    }
}
