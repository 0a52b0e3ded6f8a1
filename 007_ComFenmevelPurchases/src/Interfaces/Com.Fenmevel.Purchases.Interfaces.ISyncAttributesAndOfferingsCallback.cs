/*
 * Declares the managed form of a Java callback for a combined attribute and offerings sync. It
 * reports either an error or the resulting Offerings. Register binds each method to its Java name,
 * its JNI signature and the invoker handler.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='SyncAttributesAndOfferingsCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/SyncAttributesAndOfferingsCallback", "", "Com.Fenmevel.Purchases.Interfaces.ISyncAttributesAndOfferingsCallbackInvoker")]
	public partial interface ISyncAttributesAndOfferingsCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The error path takes one PurchasesError, matching the signature
		/// (Lcom/fenmevel/purchases/PurchasesError;)V.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler:Com.Fenmevel.Purchases.Interfaces.ISyncAttributesAndOfferingsCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error);
		/// <summary>
		/// The success method is named onSuccess in Java, unlike the onReceived used by
		/// IReceiveOfferingsCallback, even though both receive an Offerings.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "(Lcom/fenmevel/purchases/Offerings;)V", "GetOnSuccess_Lcom_fenmevel_purchases_Offerings_Handler:Com.Fenmevel.Purchases.Interfaces.ISyncAttributesAndOfferingsCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnSuccess (global::Com.Fenmevel.Purchases.Offerings offerings);
	}
}
