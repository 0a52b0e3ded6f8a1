/*
 * Classifies a subscription option's pricing phases: the last phase is the full price, and earlier
 * phases count as free (zero micros) or paid introductory.
 */
using System.Linq;
using Com.Fenmevel.Purchases.Models;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    public static class SubscriptionOptionExtensions
    {
        public static PricingPhase FreePhase(this ISubscriptionOption option)
        {
            // Take(Count - 1) drops the final phase; with zero or one phases nothing remains and
            // null is returned.
            return option.PricingPhases.Take(option.PricingPhases.Count - 1).FirstOrDefault(phase => phase.Price.AmountMicros == 0);
        }

        public static PricingPhase FullPricePhase(this ISubscriptionOption option)
        {
            return option.PricingPhases.LastOrDefault();
        }

        public static PricingPhase IntroPhase(this ISubscriptionOption option)
        {
            return option.PricingPhases.Take(option.PricingPhases.Count - 1).FirstOrDefault(phase => phase.Price.AmountMicros > 0);
        }
    }
}
