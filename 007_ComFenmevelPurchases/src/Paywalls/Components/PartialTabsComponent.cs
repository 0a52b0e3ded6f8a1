/*
 * Exposes a Java class to C# as a sealed peer implementing IPartialComponent, so managed code can
 * create Java objects that carry optional visibility, size, padding, margin, background color,
 * background, shape, border and shadow values. All JNI access goes through one shared
 * JniPeerMembers object for the Java class name, and both the class-lookup properties and the
 * constructors read from it. Each public constructor works in the same order: return early if a
 * Java object is already attached, start the Java instance, bind its handle to this object, then
 * finish construction. A nested Companion peer wraps the Java companion class in the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTabsComponent']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialTabsComponent", DoNotGenerateAcw=true)]
	public sealed class PartialTabsComponent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.IPartialComponent {
		/// <summary>
		/// Resolves the Java class by its JNI name. The string must match the Java class exactly,
		/// or class lookup fails and so does every constructor call that goes through these
		/// members.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialTabsComponent", typeof (PartialTabsComponent));
		/// <summary>
		/// Raw JNI class handle for the bound Java class, read from the shared members. The handle
		/// belongs to those members, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the Java.Lang.Object base this class's members, so inherited lookups resolve
			// against this Java class and not a base type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Tells the base class which Java class this peer binds.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass: the managed type the shared members were
			// created for.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object. The transfer
		/// value decides whether this wrapper takes over the given reference or leaves it with the
		/// caller.
		/// </summary>
		internal PartialTabsComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTabsComponent']/constructor[@name='PartialTabsComponent' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PartialTabsComponent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is non-zero only when a Java object is already attached to this peer.
			// Returning then avoids creating a second Java instance for the same managed object.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature that picks the Java no-argument constructor.
			const string __id = "()V";

			// Starts creating the Java instance for this object's runtime type. The class is
			// sealed, so that type is always PartialTabsComponent.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef hands the returned local reference to this peer. The peer keeps its
			// own reference, so the Java object outlives the current JNI frame.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and no arguments. It runs after
			// SetHandle, so the peer is already bound when construction finishes.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTabsComponent']/constructor[@name='PartialTabsComponent' and count(parameter)=9 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='com.fenmevel.purchases.paywalls.components.properties.Size'] and parameter[3][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[4][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[5][@type='com.fenmevel.purchases.paywalls.components.properties.ColorScheme'] and parameter[6][@type='com.fenmevel.purchases.paywalls.components.common.Background'] and parameter[7][@type='com.fenmevel.purchases.paywalls.components.properties.Shape'] and parameter[8][@type='com.fenmevel.purchases.paywalls.components.properties.Border'] and parameter[9][@type='com.fenmevel.purchases.paywalls.components.properties.Shadow']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/common/Background;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;)V", "")]
		public unsafe PartialTabsComponent (global::Java.Lang.Boolean? visible, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size? size, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? padding, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? backgroundColor, global::Com.Fenmevel.Purchases.Paywalls.Components.Common.IBackground? background, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape? shape, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Border? border, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Shadow? shadow) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The try makes the KeepAlive calls below run even if the Java constructor throws.
			try {
				// Nine stack slots, one per Java parameter in signature order. Their count and
				// order must match __id exactly.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				// A null argument becomes IntPtr.Zero, which Java receives as null. Any other
				// argument contributes the handle of its Java object.
				__args [0] = new JniArgumentValue (visible == null ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
				__args [1] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				__args [2] = new JniArgumentValue (padding == null ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
				__args [3] = new JniArgumentValue (margin == null ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
				__args [4] = new JniArgumentValue (backgroundColor == null ? IntPtr.Zero : ((global::Java.Lang.Object) backgroundColor).Handle);
				// The interface-typed arguments (background here, shape next) are cast to
				// Java.Lang.Object. A non-null value whose class does not derive from
				// Java.Lang.Object therefore throws InvalidCastException before any JNI call.
				__args [5] = new JniArgumentValue (background == null ? IntPtr.Zero : ((global::Java.Lang.Object) background).Handle);
				__args [6] = new JniArgumentValue (shape == null ? IntPtr.Zero : ((global::Java.Lang.Object) shape).Handle);
				__args [7] = new JniArgumentValue (border == null ? IntPtr.Zero : ((global::Java.Lang.Object) border).Handle);
				__args [8] = new JniArgumentValue (shadow == null ? IntPtr.Zero : ((global::Java.Lang.Object) shadow).Handle);
				// For the two interface-typed parameters, the signature names the Java classes
				// Background and Shape. Any mismatch with the Java constructor makes the lookup
				// fail.
				var __id = "(Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/common/Background;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;)V";
				// Same start, bind and finish order as the no-argument constructor, but the
				// argument array goes to both calls.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only raw handles were copied into __args. KeepAlive keeps each wrapper reachable
				// until the JNI call returns, so none of them can be collected and release its
				// Java object mid-call.
				global::System.GC.KeepAlive (visible);
				global::System.GC.KeepAlive (size);
				global::System.GC.KeepAlive (padding);
				global::System.GC.KeepAlive (margin);
				global::System.GC.KeepAlive (backgroundColor);
				global::System.GC.KeepAlive (background);
				global::System.GC.KeepAlive (shape);
				global::System.GC.KeepAlive (border);
				global::System.GC.KeepAlive (shadow);
			}
		}

		/// <summary>
		/// Peer for the nested Java class PartialTabsComponent$Companion. It holds its own members
		/// and the same binding properties as the outer class.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialTabsComponent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Kept separate from the outer _members because it names the $Companion class, not the
			/// outer one.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialTabsComponent$Companion", typeof (Companion));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java companion reference; transfer governs who owns it.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTabsComponent.Companion']/constructor[@name='PartialTabsComponent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructors: skip creation when a Java object is
				// already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One slot for the marker. Null gives a Java null reference.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// The only parameter is a Kotlin DefaultConstructorMarker, so this signature
					// selects the Java constructor that takes just that marker.
					var __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the marker wrapper alive until the JNI call has used its handle.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

		}
	}
}
