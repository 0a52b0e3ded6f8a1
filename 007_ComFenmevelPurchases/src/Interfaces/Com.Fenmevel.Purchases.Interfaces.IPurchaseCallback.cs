/*
 * Declares the managed form of the Java purchase callback. Success is reported through OnCompleted
 * with the transaction and customer information. Failure comes through the OnError(error,
 * userCancelled) member inherited from IPurchaseErrorCallback, so implementers must provide both
 * members.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='PurchaseCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/PurchaseCallback", "", "Com.Fenmevel.Purchases.Interfaces.IPurchaseCallbackInvoker")]
	public partial interface IPurchaseCallback : global::Android.Runtime.IJavaObject, global::Com.Fenmevel.Purchases.Interfaces.IPurchaseErrorCallback {

		/// <summary>
		/// The JNI signature takes a StoreTransaction followed by a CustomerInfo and returns void.
		/// The parameters must keep that order to match Java.
		/// </summary>
		[global::Android.Runtime.Register ("onCompleted", "(Lcom/fenmevel/purchases/models/StoreTransaction;Lcom/fenmevel/purchases/CustomerInfo;)V", "GetOnCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_Handler:Com.Fenmevel.Purchases.Interfaces.IPurchaseCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnCompleted (global::Com.Fenmevel.Purchases.Models.StoreTransaction storeTransaction, global::Com.Fenmevel.Purchases.CustomerInfo customerInfo);
	}
}
