/*
 * Lets managed code build a Java ColorInfo$Gradient$Radial from a list of gradient points alone,
 * or wrap an existing one; unlike the linear form, no angle is passed. The static _members binding
 * maps the JNI class name to this type and backs the handle and threshold members. Construction
 * turns the points into a temporary Java list, creates the object through the
 * "(Ljava/util/List;)V" constructor and frees the list reference afterwards. InterfaceConsts reads
 * the shared Companion static field, and the nested Companion class wraps the Kotlin companion
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Radial", DoNotGenerateAcw=true)]
	public sealed class ColorInfoGradientRadial : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IColorInfoGradient {
		/// <summary>
		/// Handle of the JNI class this wrapper is bound to, taken from _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Directs the base Java.Lang.Object's field and method lookups to
		/// ColorInfo$Gradient$Radial.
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
		/// Class handle and, next, managed type that the base class machinery reads.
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
		/// Wrap-only constructor: no Java object is created, and the given reference is adopted or
		/// borrowed according to transfer.
		/// </summary>
		internal ColorInfoGradientRadial (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Radial", typeof (ColorInfoGradientRadial));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe ColorInfoGradientRadial (global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoGradientPoint> points) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guard against creating a second Java object when the handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			// The list handle is made before the try, so the finally only runs once there is a
			// reference to release.
			IntPtr native_points = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoGradientPoint>.ToLocalJniHandle (points);

			try {
				// One slot, matching the single Ljava/util/List; parameter; with three points,
				// slot 0 holds one reference to a Java list standing for those three points.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_points);
				// The start call gets the Java instance reference for this managed type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", this.GetType (), __args);
				// Ownership of the local reference passes to the wrapper here, and the handle must
				// be bound before the finish call uses this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and argument block.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Releases only the temporary list reference; the wrapper's own handle is
				// untouched.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_points);
				// Stops the collector reclaiming points before the JNI calls finish.
				GC.KeepAlive (points);
			}
		}

		/// <summary>
		/// Holder for a Companion getter reached without an instance.
		/// </summary>
		public static class InterfaceConsts {
			[global::Android.Runtime.Register ("Companion")]
			public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoCompanion? Companion {
				get {
					// Looks up the Companion static field of type ColorInfo$Companion via this
					// class's peer members; TransferLocalRef lets the wrapper own the returned
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoCompanion> (_members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/ColorInfo$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Managed wrapper for the Kotlin companion object of Radial, with its own binding,
		/// threshold members and marker constructor.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming rule violation", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Radial$Companion", DoNotGenerateAcw=true)]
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

			/// <summary>
			/// Adopts an existing Java companion reference without creating one.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Radial$Companion", typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoGradientRadial.Companion));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Leave an already bound companion as it is.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes a Java null for a null marker, else the marker's JNI handle.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// The marker stays reachable until its handle has been passed across.
					GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
