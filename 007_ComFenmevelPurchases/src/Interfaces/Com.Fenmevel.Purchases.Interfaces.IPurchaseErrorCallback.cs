/*
 * Declares the shared error half of the purchase callbacks: IPurchaseCallback and
 * IProductChangeCallback both extend it, so they inherit its OnError.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='PurchaseErrorCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/PurchaseErrorCallback", "", "Com.Fenmevel.Purchases.Interfaces.IPurchaseErrorCallbackInvoker")]
	public partial interface IPurchaseErrorCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The signature ends in Z, so a boolean, userCancelled, arrives together with the
		/// PurchasesError.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;Z)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_ZHandler:Com.Fenmevel.Purchases.Interfaces.IPurchaseErrorCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error, bool userCancelled);
	}
}
