using System;

using Android.OS;
using Android.Runtime;

namespace com.android.vending.billing {

	/// <summary>
	/// Binding of the Play billing AIDL service; method order and signatures must match the remote
	/// interface, since calls are dispatched by transaction position.
	/// </summary>
	public interface IInAppBillingService : global::Android.OS.IInterface, IJavaObject, IDisposable {

		/// <summary>
		/// Returns a billing response code, where 0 means the given item type is supported for this
		/// package and API version.
		/// </summary>
		int IsBillingSupported(int apiVersion, string packageName, string type);

		/// <summary>
		/// The skus bundle carries product IDs under the ITEM_ID_LIST key, and the reply lists them
		/// under DETAILS_LIST alongside RESPONSE_CODE.
		/// </summary>
		Bundle GetSkuDetails(int apiVersion, string packageName, string type, Bundle skusBundle);

		/*
		 * Returns a Bundle containing the following key-value pairs:
		 *    "RESPONSE_CODE" with an int value
		 *    "BUY_INTENT" with a PendingIntent value
		 * The caller should be able to call startIntentSenderForResult with this pending intent.
		 * 
		 * @param apiVersion the billing version that the app is using
		 * @param packageName the package name of the calling app
		 * @param sku the ID of the product being purchased
		 * @param type the product type. In applications with Version 2, this parameter can specify the values "inapp" or "subs"
		 * @param developerPayload this optional parameter provides information about the user or transaction that is returned as part of the transaction response      
		 */

		Bundle GetBuyIntent(int apiVersion, string packageName, string sku, string type, string developerPayload);

		/**
		 * Returns a Bundle containing all the user's current purchases.
		 * @param apiVersion the billing version that the app is using 
		 * @param packageName the package name of the calling app
		 * @param type purchase type, either "inapp" or "subs"
		 * @param continuationToken a continuation token from the last call to getPurchases, or null
		 */

		Bundle GetPurchases(int apiVersion, string packageName, string type, string continuationToken);

		/**
		 * Consume a purchase that was previously made. 
		 * @param apiVersion the billing version that the app is using 
		 * @param packageName the package name of the calling app
		 * @param purchaseToken the purchase token of the purchased item to consume 
		 */
		int ConsumePurchase(int apiVersion, string packageName, string purchaseToken);

	}

}
