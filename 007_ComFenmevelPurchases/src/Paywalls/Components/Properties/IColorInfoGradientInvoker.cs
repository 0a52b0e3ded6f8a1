/*
 * Wraps a Java object known only as ColorInfo$Gradient so managed code can use it through
 * IColorInfoGradient. The constructor checks the handle against the interface class before the
 * base class adopts it, then keeps a global reference to the object's own runtime class, which
 * ThresholdClass returns and Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient", DoNotGenerateAcw=true)]
	class IColorInfoGradientInvoker : global::Java.Lang.Object, IColorInfoGradient {
		/// <summary>
		/// Per-instance global reference to the wrapped object's runtime class; IntPtr.Zero once
		/// disposed.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field at '_members'.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field at '_members'.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field at '_members'.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Static handle of the ColorInfo$Gradient class itself, used only by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps a handle as IColorInfoGradient through Java.Lang.Object.GetObject, passing
		/// transfer along.
		/// </summary>
		public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IColorInfoGradient? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IColorInfoGradient> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor argument, so a handle of the wrong Java type throws
			// InvalidCastException, naming its class, before any wrapper state exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '", "com.fenmevel.purchases.paywalls.components.properties.ColorInfo.Gradient", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting the global reference once and zeroing the field keeps a second Dispose from
			// deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IColorInfoGradientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference; it is promoted to a global one so it
			// outlives this call, then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient", typeof (IColorInfoGradientInvoker));
	}
}
