/*
 * Declares the managed form of a Java callback for a purchase sync, reporting either an error or
 * the resulting CustomerInfo. Register keeps the Java names and JNI signatures in step and names
 * the invoker type.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='SyncPurchasesCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/SyncPurchasesCallback", "", "Com.Fenmevel.Purchases.Interfaces.ISyncPurchasesCallbackInvoker")]
	public partial interface ISyncPurchasesCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The error path takes one PurchasesError and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler:Com.Fenmevel.Purchases.Interfaces.ISyncPurchasesCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error);
		/// <summary>
		/// The success path receives a CustomerInfo, matching the signature
		/// (Lcom/fenmevel/purchases/CustomerInfo;)V.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "(Lcom/fenmevel/purchases/CustomerInfo;)V", "GetOnSuccess_Lcom_fenmevel_purchases_CustomerInfo_Handler:Com.Fenmevel.Purchases.Interfaces.ISyncPurchasesCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnSuccess (global::Com.Fenmevel.Purchases.CustomerInfo customerInfo);
	}
}
