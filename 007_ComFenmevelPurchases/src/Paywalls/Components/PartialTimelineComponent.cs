/*
 * Exposes a Java class to C# as a sealed IPartialComponent peer. Managed code can create Java
 * objects holding optional visibility, three boxed Integer spacing values, an icon alignment,
 * size, padding and margin. A no-argument constructor and an eight-argument constructor both run
 * the same sequence against one shared JniPeerMembers object: guard on an existing handle, start
 * the Java instance, bind it, then finish construction. A nested Companion peer wraps the Java
 * companion class through a marker-only constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTimelineComponent']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialTimelineComponent", DoNotGenerateAcw=true)]
	public sealed class PartialTimelineComponent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.IPartialComponent {
		/// <summary>
		/// Binds to the Java class with this JNI name. Every class lookup and constructor call in
		/// this type goes through these members.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialTimelineComponent", typeof (PartialTimelineComponent));
		/// <summary>
		/// JNI class handle owned by the shared members; do not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the Java.Lang.Object base this class's members for inherited lookups.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class the base reports as bound to this peer.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type paired with ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding ownership, instead of creating
		/// a new object.
		/// </summary>
		internal PartialTimelineComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTimelineComponent']/constructor[@name='PartialTimelineComponent' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PartialTimelineComponent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero means a Java object is already attached, so creating one here would give
			// this peer a second instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Starts the Java instance; no argument array is needed for "()V".
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes over the local reference so the Java object stays reachable after this JNI
			// frame.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction after the handle is bound.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTimelineComponent']/constructor[@name='PartialTimelineComponent' and count(parameter)=8 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='java.lang.Integer'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='com.fenmevel.purchases.paywalls.components.TimelineComponent.IconAlignment'] and parameter[6][@type='com.fenmevel.purchases.paywalls.components.properties.Size'] and parameter[7][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[8][@type='com.fenmevel.purchases.paywalls.components.properties.Padding']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Boolean;Ljava/lang/Integer;Ljava/lang/Integer;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;)V", "")]
		public unsafe PartialTimelineComponent (global::Java.Lang.Boolean? visible, global::Java.Lang.Integer? itemSpacing, global::Java.Lang.Integer? textSpacing, global::Java.Lang.Integer? columnGutter, global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment? iconAlignment, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size? size, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? padding, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the no-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Eight stack slots in the order of __id; changing either one without the other
				// misaligns every argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (visible == null ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
				// itemSpacing, textSpacing and columnGutter are boxed Integers. Null reaches Java
				// as null, while new Java.Lang.Integer(0) reaches it as an Integer holding 0, so
				// the two are not interchangeable.
				__args [1] = new JniArgumentValue (itemSpacing == null ? IntPtr.Zero : ((global::Java.Lang.Object) itemSpacing).Handle);
				__args [2] = new JniArgumentValue (textSpacing == null ? IntPtr.Zero : ((global::Java.Lang.Object) textSpacing).Handle);
				__args [3] = new JniArgumentValue (columnGutter == null ? IntPtr.Zero : ((global::Java.Lang.Object) columnGutter).Handle);
				// iconAlignment is typed as the nested IconAlignment of TimelineComponent. Its
				// handle is passed like any other wrapper.
				__args [4] = new JniArgumentValue (iconAlignment == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconAlignment).Handle);
				__args [5] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				__args [6] = new JniArgumentValue (padding == null ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
				__args [7] = new JniArgumentValue (margin == null ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
				// The nested type appears as TimelineComponent$IconAlignment, the JNI spelling of
				// a nested class. The whole string must match the Java constructor exactly.
				var __id = "(Ljava/lang/Boolean;Ljava/lang/Integer;Ljava/lang/Integer;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;)V";
				// Starts, binds and finishes the Java instance in the same order as the
				// no-argument constructor, passing the argument array to both the start and the
				// finish calls.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Each wrapper stays reachable until the JNI call returns, because __args holds
				// only raw handles that a collected wrapper could release.
				global::System.GC.KeepAlive (visible);
				global::System.GC.KeepAlive (itemSpacing);
				global::System.GC.KeepAlive (textSpacing);
				global::System.GC.KeepAlive (columnGutter);
				global::System.GC.KeepAlive (iconAlignment);
				global::System.GC.KeepAlive (size);
				global::System.GC.KeepAlive (padding);
				global::System.GC.KeepAlive (margin);
			}
		}

		/// <summary>
		/// Peer for the nested Java class PartialTimelineComponent$Companion, with the same binding
		/// properties as the outer class.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialTimelineComponent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Uses its own members because it names the $Companion class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialTimelineComponent$Companion", typeof (Companion));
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
			/// Wraps an existing Java companion reference; transfer decides ownership.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTimelineComponent.Companion']/constructor[@name='PartialTimelineComponent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One stack slot for the marker handle, or IntPtr.Zero when the marker is
					// null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// This signature selects the Java companion constructor that takes only the
					// marker.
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
