using Android.OS;

namespace com.android.vending.billing
{
    /// <summary>
    /// Turns the binder the billing service returns into its interface. Only a binder that is the
    /// service itself can be used here; there is no cross-process proxy.
    /// </summary>
    public static class IInAppBillingServiceStub
    {
        public static IInAppBillingService AsInterface(IBinder service)
        {
            return service as IInAppBillingService;
        }
    }
}
