/*
 * Declares a single-method Java listener that receives updated customer information. Unlike the
 * request callbacks, it has no error method.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='UpdatedCustomerInfoListener']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/UpdatedCustomerInfoListener", "", "Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListenerInvoker")]
	public partial interface IUpdatedCustomerInfoListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The parameter keeps the name p0, and the JNI signature takes one CustomerInfo and
		/// returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onReceived", "(Lcom/fenmevel/purchases/CustomerInfo;)V", "GetOnReceived_Lcom_fenmevel_purchases_CustomerInfo_Handler:Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListenerInvoker, FenmeVel.Xamarin.Legacy")]
		void OnReceived (global::Com.Fenmevel.Purchases.CustomerInfo p0);
		
	}
}
