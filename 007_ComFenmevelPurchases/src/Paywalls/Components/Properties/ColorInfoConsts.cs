/*
 * Obsolete alias registered to the same Java class as ColorInfo; the error flag makes any use fail
 * to compile, and the private constructor stops instances and outside subclasses.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ColorInfo' type. This type will be removed in a future release.", true)]
	public abstract class ColorInfoConsts : global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfo {
		private ColorInfoConsts ()
		{}
	}
}
