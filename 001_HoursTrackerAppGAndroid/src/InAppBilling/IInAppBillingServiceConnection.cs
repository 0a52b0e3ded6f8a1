/*
 * Declares a billing connection's calls: pending intents for test purchase outcomes, monthly and
 * yearly price details, and consuming all purchases.
 */
using System.Threading.Tasks;

using Android.App;

namespace HoursTrackerApp.GAndroid.InAppBilling {
	internal interface IInAppBillingServiceConnection {

		PendingIntent CreateIntentTestPurchased();
		PendingIntent CreateIntentTestCanceled();

		Task<GooglePlaySkuDetails> GetPricePerMonthAsync();
		Task<GooglePlaySkuDetails> GetPricePerYearAsync();

		Task ConsumeAllPurchasesAsync();
	}

}
