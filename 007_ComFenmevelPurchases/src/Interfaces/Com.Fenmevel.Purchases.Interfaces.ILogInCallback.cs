/*
 * Declares the managed form of a Java callback for a log-in request, delivering either an error or
 * customer information together with a boolean flag. The Register attributes keep the Java method
 * names and JNI signatures in step with the C# members and name the invoker type.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='LogInCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/LogInCallback", "", "Com.Fenmevel.Purchases.Interfaces.ILogInCallbackInvoker")]
	public partial interface ILogInCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The error path takes one PurchasesError and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler:Com.Fenmevel.Purchases.Interfaces.ILogInCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error);
		/// <summary>
		/// In the signature (Lcom/fenmevel/purchases/CustomerInfo;Z)V, the trailing Z is a Java
		/// boolean. It is surfaced here as the created argument next to the CustomerInfo.
		/// </summary>
		[global::Android.Runtime.Register ("onReceived", "(Lcom/fenmevel/purchases/CustomerInfo;Z)V", "GetOnReceived_Lcom_fenmevel_purchases_CustomerInfo_ZHandler:Com.Fenmevel.Purchases.Interfaces.ILogInCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnReceived (global::Com.Fenmevel.Purchases.CustomerInfo customerInfo, bool created);
	}
}
