/*
 * Declares a single-method Java listener that receives the result of redeeming a web purchase.
 * Register binds it to its Java name and invoker type.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='RedeemWebPurchaseListener']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/RedeemWebPurchaseListener", "", "Com.Fenmevel.Purchases.Interfaces.IRedeemWebPurchaseListenerInvoker")]
	public partial interface IRedeemWebPurchaseListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// In the JNI signature, the $ in RedeemWebPurchaseListener$Result marks a nested Java
		/// class. It is bound here as the managed type RedeemWebPurchaseListenerResult.
		/// </summary>
		[global::Android.Runtime.Register ("handleResult", "(Lcom/fenmevel/purchases/interfaces/RedeemWebPurchaseListener$Result;)V", "GetHandleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_Handler:Com.Fenmevel.Purchases.Interfaces.IRedeemWebPurchaseListenerInvoker, FenmeVel.Xamarin.Legacy")]
		void HandleResult (global::Com.Fenmevel.Purchases.Interfaces.RedeemWebPurchaseListenerResult result);
	}
}
