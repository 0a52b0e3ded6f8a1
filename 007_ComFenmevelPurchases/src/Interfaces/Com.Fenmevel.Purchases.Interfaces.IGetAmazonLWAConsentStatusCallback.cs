/*
 * Declares the managed form of a Java callback that reports the result of an Amazon LWA
 * consent-status request, with one error method and one success method. The Register attribute
 * links the interface to its Java name and to an invoker type, which lets Java objects be wrapped
 * and managed implementations be exposed to Java.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='GetAmazonLWAConsentStatusCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/GetAmazonLWAConsentStatusCallback", "", "Com.Fenmevel.Purchases.Interfaces.IGetAmazonLWAConsentStatusCallbackInvoker")]
	public partial interface IGetAmazonLWAConsentStatusCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The JNI signature (Lcom/fenmevel/purchases/PurchasesError;)V means the method takes one
		/// PurchasesError and returns void, and the connector string names the invoker handler that
		/// routes the call.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler:Com.Fenmevel.Purchases.Interfaces.IGetAmazonLWAConsentStatusCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error);
		/// <summary>
		/// This is the success path and receives an AmazonLWAConsentStatus. The Java name onSuccess
		/// must stay in step with the Java interface.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "(Lcom/fenmevel/purchases/AmazonLWAConsentStatus;)V", "GetOnSuccess_Lcom_fenmevel_purchases_AmazonLWAConsentStatus_Handler:Com.Fenmevel.Purchases.Interfaces.IGetAmazonLWAConsentStatusCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnSuccess (global::Com.Fenmevel.Purchases.AmazonLWAConsentStatus consentStatus);
	}
}
