/*
 * Defines the billing periods and access levels a subscription can have.
 */
namespace HoursTrackerApp.GAndroid.InAppBilling
{
    public enum SubscriptionPeriod
    {
        Annual,
        Monthly,
        Weekly
    }

    public enum SubscriptionLevel
    {
        Premium,
        Unlimited
    }
}
