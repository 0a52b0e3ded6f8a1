/*
 * Lets managed code build a Java ColorInfo$Gradient$Linear from an angle and a list of gradient
 * points, or wrap one that already exists. The static _members binding ties the JNI class name to
 * this type, and the handle, threshold and construction calls all go through it. The public
 * constructor turns the points into a Java list and creates the Java object in a start, bind,
 * finish order. The nested Companion class wraps the Kotlin companion object with its own binding
 * and the same pattern.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Linear", DoNotGenerateAcw=true)]
	public sealed class ColorInfoGradientLinear : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IColorInfoGradient {
		/// <summary>
		/// JNI class handle resolved through _members; new hides the base member so this class's
		/// handle is used.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's binding, so member lookups go to
		/// ColorInfo$Gradient$Linear.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field at '_members'.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// This class's JNI class handle and, below, its managed type, reported to the base class
		/// machinery.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field at '_members'.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field at '_members'.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		internal ColorInfoGradientLinear (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type; its class name matches the Register attribute so both refer to
		/// the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Linear", typeof (ColorInfoGradientLinear));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register (".ctor", "(FLjava/util/List;)V", "")]
		public unsafe ColorInfoGradientLinear (float degrees, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoGradientPoint> points) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call left the handle empty; a handle already set means the Java object
			// exists and must not be created twice.
			if (Handle != IntPtr.Zero)
				return;

			// Local reference to points as a java.util.List, released in finally even if
			// construction throws.
			IntPtr native_points = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoGradientPoint>.ToLocalJniHandle (points);

			try {
				// Slots follow the signature: F is the float angle, Ljava/util/List; the list, V a
				// void return. For degrees 45 and two points, slot 0 holds 45f and slot 1 the list
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (degrees);
				__args [1] = new JniArgumentValue (native_points);
				var __r = _members.InstanceMethods.StartCreateInstance ("(FLjava/util/List;)V", this.GetType (), __args);
				// Binds the new reference before the finish call, which receives this;
				// TransferLocalRef hands the local reference to the wrapper, so it is not deleted
				// here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(FLjava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_points);
				// Keeps points reachable until the JNI calls are done with its Java form.
				GC.KeepAlive (points);
			}
		}

		public static class InterfaceConsts {
			[global::Android.Runtime.Register ("Companion")]
			public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoCompanion? Companion {
				get {
					// Reads the static field Companion, typed ColorInfo$Companion, through this
					// class's peer members and takes ownership of the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoCompanion> (_members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/ColorInfo$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Wrapper for the Kotlin companion object of Linear, with a binding of its own.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming rule violation", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Linear$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object		{
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field at '_members'.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate binding under the nested Java class name.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Linear$Companion", typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoGradientLinear.Companion));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker goes to Java as a null reference; otherwise its own JNI handle
					// is passed.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper alive until its handle has been used.
					GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
