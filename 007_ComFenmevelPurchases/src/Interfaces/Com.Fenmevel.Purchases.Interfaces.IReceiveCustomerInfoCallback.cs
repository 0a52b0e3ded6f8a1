/*
 * Declares the managed form of a Java callback that returns customer information or an error.
 * Register ties each method to its Java name and JNI signature and names the invoker type that
 * forwards Java calls to a managed implementation.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='ReceiveCustomerInfoCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback", "", "Com.Fenmevel.Purchases.Interfaces.IReceiveCustomerInfoCallbackInvoker")]
	public partial interface IReceiveCustomerInfoCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The error path takes one PurchasesError, matching the signature
		/// (Lcom/fenmevel/purchases/PurchasesError;)V.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler:Com.Fenmevel.Purchases.Interfaces.IReceiveCustomerInfoCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error);
		/// <summary>
		/// The success path receives a single CustomerInfo and returns void. Changing the parameter
		/// type would break its match with the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register ("onReceived", "(Lcom/fenmevel/purchases/CustomerInfo;)V", "GetOnReceived_Lcom_fenmevel_purchases_CustomerInfo_Handler:Com.Fenmevel.Purchases.Interfaces.IReceiveCustomerInfoCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnReceived (global::Com.Fenmevel.Purchases.CustomerInfo customerInfo);
	}
}
