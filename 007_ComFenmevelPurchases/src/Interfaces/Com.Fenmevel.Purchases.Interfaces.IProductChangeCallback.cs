/*
 * Declares an obsolete callback for a completed product change, so any reference to it raises an
 * obsolete warning. It adds only OnCompleted. Its error path is inherited from
 * IPurchaseErrorCallback, so an implementer must also supply OnError(error, userCancelled).
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='ProductChangeCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/ProductChangeCallback", "", "Com.Fenmevel.Purchases.Interfaces.IProductChangeCallbackInvoker")]
	public partial interface IProductChangeCallback : global::Android.Runtime.IJavaObject, global::Com.Fenmevel.Purchases.Interfaces.IPurchaseErrorCallback {

		/// <summary>
		/// Receives the StoreTransaction and the CustomerInfo. The Java signature is the same as
		/// IPurchaseCallback.OnCompleted, but the call is routed through this interface's own
		/// invoker handler.
		/// </summary>
		[global::Android.Runtime.Register ("onCompleted", "(Lcom/fenmevel/purchases/models/StoreTransaction;Lcom/fenmevel/purchases/CustomerInfo;)V", "GetOnCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_Handler:Com.Fenmevel.Purchases.Interfaces.IProductChangeCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnCompleted (global::Com.Fenmevel.Purchases.Models.StoreTransaction storeTransaction, global::Com.Fenmevel.Purchases.CustomerInfo customerInfo);
	}
}
