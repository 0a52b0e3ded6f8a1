/*
 * Declares the data a purchase needs from a Java object: a product id string and a ProductType.
 * Both are read-only properties bound to Java getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Models {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='PurchasingData']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/PurchasingData", "", "Com.Fenmevel.Purchases.Models.IPurchasingDataInvoker")]
	public partial interface IPurchasingData : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The Java getProductId returns a String, which is marshalled to a managed string.
		/// </summary>
		string ProductId {
			[global::Android.Runtime.Register ("getProductId", "()Ljava/lang/String;", "GetGetProductIdHandler:Com.Fenmevel.Purchases.Models.IPurchasingDataInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Returns the ProductType type, the same type IStoreProduct.Type uses.
		/// </summary>
		global::Com.Fenmevel.Purchases.ProductType ProductType {
			[global::Android.Runtime.Register ("getProductType", "()Lcom/fenmevel/purchases/ProductType;", "GetGetProductTypeHandler:Com.Fenmevel.Purchases.Models.IPurchasingDataInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}
	}
}
