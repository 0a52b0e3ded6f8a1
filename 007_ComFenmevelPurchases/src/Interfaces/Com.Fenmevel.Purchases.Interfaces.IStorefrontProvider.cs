/*
 * Declares a Java interface with one read-only property that supplies a storefront string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.interfaces']/interface[@name='StorefrontProvider']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/StorefrontProvider", "", "Com.Fenmevel.Purchases.Interfaces.IStorefrontProviderInvoker")]
	public partial interface IStorefrontProvider : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The Java getter getStorefront is exposed as a get-only C# property.
		/// </summary>
		string Storefront {
			// The signature ()Ljava/lang/String; takes no arguments and returns a Java String,
			// which is marshalled to string.
			[global::Android.Runtime.Register ("getStorefront", "()Ljava/lang/String;", "GetGetStorefrontHandler:Com.Fenmevel.Purchases.Interfaces.IStorefrontProviderInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}
	}
}
