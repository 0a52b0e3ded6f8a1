/*
 * Declares the managed form of a Java callback that returns a storefront country code string or an
 * error. Each method is bound through Register to its Java name, its JNI signature and a handler
 * on the named invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='GetStorefrontCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/GetStorefrontCallback", "", "Com.Fenmevel.Purchases.Interfaces.IGetStorefrontCallbackInvoker")]
	public partial interface IGetStorefrontCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The error path takes one PurchasesError and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler:Com.Fenmevel.Purchases.Interfaces.IGetStorefrontCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error);
		/// <summary>
		/// The JNI signature (Ljava/lang/String;)V shows that the Java String is marshalled to a
		/// managed string parameter.
		/// </summary>
		[global::Android.Runtime.Register ("onReceived", "(Ljava/lang/String;)V", "GetOnReceived_Ljava_lang_String_Handler:Com.Fenmevel.Purchases.Interfaces.IGetStorefrontCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnReceived (string storefrontCountryCode);
	}
}
