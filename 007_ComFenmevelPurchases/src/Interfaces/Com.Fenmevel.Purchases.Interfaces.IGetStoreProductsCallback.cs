/*
 * Declares the managed form of a Java callback that delivers a list of store products or an error.
 * Its Register attributes map each C# method to a Java method name and JNI signature, and they
 * name the invoker type that dispatches Java calls into managed code.
 */
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='GetStoreProductsCallback']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/GetStoreProductsCallback", "", "Com.Fenmevel.Purchases.Interfaces.IGetStoreProductsCallbackInvoker")]
	public partial interface IGetStoreProductsCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The error path takes a single PurchasesError, matching the JNI signature
		/// (Lcom/fenmevel/purchases/PurchasesError;)V.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/fenmevel/purchases/PurchasesError;)V", "GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler:Com.Fenmevel.Purchases.Interfaces.IGetStoreProductsCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnError (global::Com.Fenmevel.Purchases.PurchasesError error);
		/// <summary>
		/// Java passes a java.util.List, and the binding presents it as IList&lt;IStoreProduct&gt;,
		/// so elements arrive typed as the IStoreProduct interface rather than as a concrete class.
		/// </summary>
		[global::Android.Runtime.Register ("onReceived", "(Ljava/util/List;)V", "GetOnReceived_Ljava_util_List_Handler:Com.Fenmevel.Purchases.Interfaces.IGetStoreProductsCallbackInvoker, FenmeVel.Xamarin.Legacy")]
		void OnReceived (global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.IStoreProduct> storeProducts);
	}
}
