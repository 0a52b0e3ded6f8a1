using System;
using Android.Content;
using HoursTrackerApp.GAndroid.InAppBilling;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Registered by DataManagerActivity while it is in the foreground: when the purchases list is
    /// reported updated, the activity's billing client loads the purchases again.
    /// </summary>
    class PurchasesUpdatedReceiver : BroadcastReceiver
    {
        private readonly Lazy<InAppBillingServiceConnectionController> _billingClient;

        public PurchasesUpdatedReceiver(Lazy<InAppBillingServiceConnectionController> billingClient)
        {
            _billingClient = billingClient;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            _billingClient.Value.RefreshPurchasesAsync().EatErrors();
        }
    }
}
