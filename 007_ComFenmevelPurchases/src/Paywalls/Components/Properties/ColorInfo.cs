/*
 * Managed handle for the abstract Java class ColorInfo: it creates no Java objects itself and
 * exposes the Java static field Companion through its JNI binding.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo", DoNotGenerateAcw=true)]
	public abstract class ColorInfo : global::Java.Lang.Object {

		/// <summary>
		/// Internal and empty, so only this assembly can derive from it.
		/// </summary>
		internal ColorInfo ()
		{}

		/// <summary>
		/// Binding for the Java class name, used by the Companion getter.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo", typeof (ColorInfo));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming rule violation", Justification = "<Pending>")]
		[global::Android.Runtime.Register ("Companion")]
		public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoCompanion? Companion {
			get {
				// TransferLocalRef lets the wrapper own the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoCompanion> (_members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/ColorInfo$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
