/*
 * Extends the entry view with the job's pay schedule, meaning frequency, period days and an
 * optional seed end date, plus a net percentage and deduction stored as doubles.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public interface ITimeWorkedEntryWithJobPayDetailsView : ITimeWorkedEntryView {
        JobPaymentFrequency PaymentFrequency { get; }

        int PayPeriodDay { get; }
        int SecondPayPeriodDay { get; }
        DateTime? SeedPayPeriodEndDate { get; }

        double NetPercentage { get; }
        double PayDeductionAmount { get; }
    }
}
