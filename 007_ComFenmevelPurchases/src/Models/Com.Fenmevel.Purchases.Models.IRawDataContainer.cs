/*
 * Declares a Java interface that is generic in DataType and exposes a raw data value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Models {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='RawDataContainer']"
	[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"DataType"})]
	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/RawDataContainer", "", "Com.Fenmevel.Purchases.Models.IRawDataContainerInvoker")]
	public partial interface IRawDataContainer : global::Android.Runtime.IJavaObject {

		// Because DataType is not carried into C#, RawData is typed as Java.Lang.Object, matching
		// the ()Ljava/lang/Object; signature, and callers must convert it to a concrete type
		// themselves.
		global::Java.Lang.Object RawData {
			[global::Android.Runtime.Register ("getRawData", "()Ljava/lang/Object;", "GetGetRawDataHandler:Com.Fenmevel.Purchases.Models.IRawDataContainerInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}
	}
}
