/*
 * Lets managed code create a Java ColorInfo$Hex holding a single int value, or wrap an existing
 * one; it implements IColorInfo rather than the gradient interface. The static _members binding
 * ties the JNI class name to this type and backs the handle, threshold and construction members.
 * The constructor passes the int through the "(I)V" signature in a start, bind, finish order.
 * InterfaceConsts exposes the shared Companion static field, and the nested Companion class wraps
 * the Kotlin companion object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Hex", DoNotGenerateAcw=true)]
	public sealed class ColorInfoHex : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IColorInfo {
		/// <summary>
		/// JNI class handle of ColorInfo$Hex, read from _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Ensures lookups made through the base class use the ColorInfo$Hex binding.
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
		/// Class handle given to the base class machinery; paired with ThresholdType.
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
		/// Adopts or borrows an existing Java reference, depending on transfer, without creating a
		/// Java object.
		/// </summary>
		internal ColorInfoHex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type; the string names the same Java class as the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Hex", typeof (ColorInfoHex));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public unsafe ColorInfoHex (int value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already bound handle means construction is done, so the body must not run again.
			if (Handle != IntPtr.Zero)
				return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// GetType tells the runtime which managed type is being constructed; the result
				// carries the new Java instance reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
				// The wrapper takes ownership of that local reference before the finish call, so
				// the finish step sees this with its handle set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the final construction step with the same signature and slot.
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// Static holder for Companion, usable without an instance.
		/// </summary>
		public static class InterfaceConsts {
			[global::Android.Runtime.Register ("Companion")]
			public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoCompanion? Companion {
				get {
					// Fetches the Companion static field, typed ColorInfo$Companion, through this
					// class's peer members and owns the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoCompanion> (_members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/ColorInfo$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Wrapper for the Kotlin companion object of Hex, bound under its own Java class name.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming rule violation", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Hex$Companion", DoNotGenerateAcw=true)]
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
			/// Wraps an existing companion reference; no Java object is created.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate binding for ColorInfo$Hex$Companion, independent of the outer class's.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Hex$Companion", typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorInfoHex.Companion));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Return early if the companion is already bound.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker crosses as a Java null; a non-null one as its JNI handle.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable until the JNI calls have used it.
					GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
