/*
 * Lets managed code create a Java ColorInfo$Gradient$Point from an int color and a float percent,
 * or wrap an existing instance. The static _members binding supplies the JNI class and managed
 * type for every handle, threshold and construction call. Construction starts the Java object,
 * binds its reference to this wrapper, then finishes it with the "(IF)V" signature. This type
 * implements no interface beyond its Java.Lang.Object base and has no InterfaceConsts holder; its
 * nested Companion wraps the Kotlin companion object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Point", DoNotGenerateAcw=true)]
	public sealed class ColorInfoGradientPoint : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for ColorInfo$Gradient$Point, looked up through _members.
		/// </summary>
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

		/// <summary>
		/// JNI class handle reported to the base class; ThresholdType below gives the matching
		/// managed type.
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
		/// Wraps a Java object that already exists; transfer decides whether the wrapper owns the
		/// reference.
		/// </summary>
		internal ColorInfoGradientPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One binding per type, built when the type initializes and shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Point", typeof (ColorInfoGradientPoint));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register (".ctor", "(IF)V", "")]
		public unsafe ColorInfoGradientPoint (int color, float percent) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skip creation when a handle is already bound, so one wrapper never owns two Java
			// objects.
			if (Handle != IntPtr.Zero)
				return;

				// Both arguments are primitives copied into the slots, so no local reference needs
				// releasing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (color);
				__args [1] = new JniArgumentValue (percent);
				// GetType tells the runtime which managed type is being built; the start call
				// returns the Java instance reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IF)V", this.GetType (), __args);
				// The wrapper takes ownership of that local reference before the finish call runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction with the same signature and slots, on a wrapper that
				// already carries its handle.
				_members.InstanceMethods.FinishCreateInstance ("(IF)V", this, __args);
		}

		/// <summary>
		/// Wrapper for the Kotlin companion object of Point; its constructor uses try/finally
		/// because it passes an object handle rather than primitives.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Point$Companion", DoNotGenerateAcw=true)]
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

			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient$Point$Companion", typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoGradientPoint.Companion));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Nothing to create when a handle is already bound.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker becomes a Java null; a non-null one passes its JNI handle.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Holds the marker until the JNI calls are over.
					GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
