/*
 * Declares the managed form of a Java callback that returns offerings or an error. Register maps
 * each C# method to its Java name and JNI signature and names the invoker type that dispatches
 * calls from Java.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='ReceiveOfferingsCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/ReceiveOfferingsCallback", "", "Com.Fenmevel.Purchases.Interfaces.IReceiveOfferingsCallbackInvoker")]
	public partial interface IReceiveOfferingsCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The error path takes one PurchasesError and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler:Com.Fenmevel.Purchases.Interfaces.IReceiveOfferingsCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error);
		/// <summary>
		/// The success path receives an Offerings object, matching the JNI signature
		/// (Lcom/fenmevel/purchases/Offerings;)V.
		/// </summary>
		[global::Android.Runtime.Register ("onReceived", "(Lcom/fenmevel/purchases/Offerings;)V", "GetOnReceived_Lcom_fenmevel_purchases_Offerings_Handler:Com.Fenmevel.Purchases.Interfaces.IReceiveOfferingsCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnReceived (global::Com.Fenmevel.Purchases.Offerings offerings);
	}
}
