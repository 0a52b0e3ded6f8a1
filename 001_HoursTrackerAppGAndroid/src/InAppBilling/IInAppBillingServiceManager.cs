using System.Threading.Tasks;
using Android.App;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    /// <summary>
    /// What the billing controller hands out once the billing service is connected.
    /// </summary>
    interface IInAppBillingServiceManager
    {
        PendingIntent GetProPurchaseIntent();
        PendingIntent GetAddOnPurchaseIntent();
        Task LoadPurchasesAsync();
        Task<GooglePlaySkuDetails> GetProDetailsAsync();
        Task<GooglePlaySkuDetails> GetProSaleDetailsAsync();
        Task<GooglePlaySkuDetails> GetAddOnDetailsAsync();
    }
}
