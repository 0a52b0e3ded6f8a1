/*
 * Exposes the Java class com.fenmevel.purchases.paywalls.components.PartialStackComponent to .NET
 * as a sealed wrapper that implements IPartialComponent. Managed code can create the Java object
 * in two ways: with the no-argument Java constructor, or with the thirteen-argument one. The
 * thirteen-argument constructor passes each stack property, such as dimension, spacing,
 * background, shape, badge and overflow, across JNI as a handle, with null becoming a zero handle.
 * Both constructors go through the static _members table, then attach the returned handle to the
 * wrapper. The internal IntPtr constructor wraps a Java reference that already exists, and the
 * nested Companion class follows the same pattern for the $Companion class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialStackComponent']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialStackComponent", DoNotGenerateAcw=true)]
	public sealed class PartialStackComponent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.IPartialComponent {

		/// <summary>
		/// Binds this wrapper to a Java reference that already exists; transfer decides whether the
		/// wrapper now owns that reference.
		/// </summary>
		internal PartialStackComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialStackComponent']/constructor[@name='PartialStackComponent' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PartialStackComponent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, so one wrapper never ends up
			// with two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			// The signature names the Java constructor with no parameters, so null is passed for
			// the argument pointer in both calls below, with no try or finally needed.
			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is attached between the two creation calls, and TransferLocalRef hands
			// the local reference in __r over to this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialStackComponent']/constructor[@name='PartialStackComponent' and count(parameter)=13 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='com.fenmevel.purchases.paywalls.components.properties.Dimension'] and parameter[3][@type='com.fenmevel.purchases.paywalls.components.properties.Size'] and parameter[4][@type='java.lang.Float'] and parameter[5][@type='com.fenmevel.purchases.paywalls.components.properties.ColorScheme'] and parameter[6][@type='com.fenmevel.purchases.paywalls.components.common.Background'] and parameter[7][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[8][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[9][@type='com.fenmevel.purchases.paywalls.components.properties.Shape'] and parameter[10][@type='com.fenmevel.purchases.paywalls.components.properties.Border'] and parameter[11][@type='com.fenmevel.purchases.paywalls.components.properties.Shadow'] and parameter[12][@type='com.fenmevel.purchases.paywalls.components.properties.Badge'] and parameter[13][@type='com.fenmevel.purchases.paywalls.components.StackComponent.Overflow']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Dimension;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Ljava/lang/Float;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/common/Background;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lcom/fenmevel/purchases/paywalls/components/properties/Badge;Lcom/fenmevel/purchases/paywalls/components/StackComponent$Overflow;)V", "")]
		public unsafe PartialStackComponent (global::Java.Lang.Boolean? visible, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IDimension? dimension, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size? size, global::Java.Lang.Float? spacing, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? backgroundColor, global::Com.Fenmevel.Purchases.Paywalls.Components.Common.IBackground? background, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? padding, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape? shape, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Border? border, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Shadow? shadow, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Badge? badge, global::Com.Fenmevel.Purchases.Paywalls.Components.StackComponent.Overflow? overflow) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same guard as the no-argument constructor: an already bound wrapper returns
			// without creating anything.
			if (Handle != IntPtr.Zero)
				return;

			// No strings are converted in this constructor, so the finally block below only keeps
			// the argument wrappers alive and has no local references to delete.
			try {
				const string __id = "(Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Dimension;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Ljava/lang/Float;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/common/Background;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lcom/fenmevel/purchases/paywalls/components/properties/Badge;Lcom/fenmevel/purchases/paywalls/components/StackComponent$Overflow;)V";
				// Thirteen slots, one for each entry of __id in declaration order; reordering
				// either the slots or the signature would pair arguments with the wrong Java
				// parameter types.
				JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [13];
				// A null visible becomes IntPtr.Zero, which Java receives as null; a non-null one
				// passes the handle that its Boolean wrapper already holds.
				__jniArgs [0] = new JniArgumentValue (visible == null ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
				// dimension is typed as the IDimension interface, so it is cast to
				// Java.Lang.Object to reach its peer handle; the signature expects a properties
				// Dimension object in slot 1.
				__jniArgs [1] = new JniArgumentValue (dimension == null ? IntPtr.Zero : ((global::Java.Lang.Object) dimension).Handle);
				__jniArgs [2] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				// spacing is a boxed Java.Lang.Float, matching the Ljava/lang/Float entry, which
				// is fourth in __id, so an absent spacing can be passed as null rather than as a
				// number.
				__jniArgs [3] = new JniArgumentValue (spacing == null ? IntPtr.Zero : ((global::Java.Lang.Object) spacing).Handle);
				__jniArgs [4] = new JniArgumentValue (backgroundColor == null ? IntPtr.Zero : ((global::Java.Lang.Object) backgroundColor).Handle);
				// background uses the same interface-to-Object cast as dimension and fills slot 5,
				// the common Background entry.
				__jniArgs [5] = new JniArgumentValue (background == null ? IntPtr.Zero : ((global::Java.Lang.Object) background).Handle);
				__jniArgs [6] = new JniArgumentValue (padding == null ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
				__jniArgs [7] = new JniArgumentValue (margin == null ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
				// shape goes into slot 8; padding and margin above share the Padding type and
				// differ only by slot, 6 versus 7.
				__jniArgs [8] = new JniArgumentValue (shape == null ? IntPtr.Zero : ((global::Java.Lang.Object) shape).Handle);
				__jniArgs [9] = new JniArgumentValue (border == null ? IntPtr.Zero : ((global::Java.Lang.Object) border).Handle);
				__jniArgs [10] = new JniArgumentValue (shadow == null ? IntPtr.Zero : ((global::Java.Lang.Object) shadow).Handle);
				__jniArgs [11] = new JniArgumentValue (badge == null ? IntPtr.Zero : ((global::Java.Lang.Object) badge).Handle);
				// The last slot carries the nested StackComponent$Overflow type, the thirteenth
				// and final entry in __id.
				__jniArgs [12] = new JniArgumentValue (overflow == null ? IntPtr.Zero : ((global::Java.Lang.Object) overflow).Handle);
				// The runtime type from GetType is passed so that the created Java object matches
				// this wrapper's class; the same signature and arguments go to
				// FinishCreateInstance below.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jniArgs);
				// The wrapper takes over the local reference in __r before FinishCreateInstance
				// runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __jniArgs);
			} finally {
				// Each KeepAlive keeps an argument wrapper reachable until the JNI calls have
				// returned, since __jniArgs holds only copies of their handles and the collector
				// cannot see those copies.
				global::System.GC.KeepAlive (visible);
				global::System.GC.KeepAlive (dimension);
				global::System.GC.KeepAlive (size);
				global::System.GC.KeepAlive (spacing);
				global::System.GC.KeepAlive (backgroundColor);
				global::System.GC.KeepAlive (background);
				global::System.GC.KeepAlive (padding);
				global::System.GC.KeepAlive (margin);
				global::System.GC.KeepAlive (shape);
				global::System.GC.KeepAlive (border);
				global::System.GC.KeepAlive (shadow);
				global::System.GC.KeepAlive (badge);
				global::System.GC.KeepAlive (overflow);
			}
		}

		/// <summary>
		/// The one table that every member of this class uses: it links the JNI class name to this
		/// managed type and provides the creation calls and the class handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialStackComponent", typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.PartialStackComponent));

		/// <summary>
		/// Hides the inherited class_ref and returns this class's JNI class handle from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives _members to the Java.Lang.Object base, so that its JNI lookups use this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class this class's Java class handle, taken from the same table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class this wrapper's managed type, paired with ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialStackComponent']/class[@name='PartialStackComponent.Companion']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialStackComponent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Wraps an existing reference to a $Companion object; transfer sets who owns that
			/// reference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialStackComponent']/class[@name='PartialStackComponent.Companion']/constructor[@name='PartialStackComponent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An already bound Companion wrapper returns here without creating a Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
					// The only slot matches the one-entry signature; a null marker is passed as a
					// zero handle.
					__jniArgs [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// This _members is the nested field, which hides the outer one, so the object
					// created is of the $Companion class.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jniArgs);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __jniArgs);
				} finally {
					// Keeps the marker wrapper reachable until the JNI calls return, because only
					// its handle was copied into the argument slot.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// A separate table tied to the $Companion JNI name; it is distinct from the outer
			/// class's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialStackComponent$Companion", typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.PartialStackComponent.Companion));

			/// <summary>
			/// Returns the handle of the $Companion class rather than the outer class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the nested table to the base class, so lookups for this wrapper use the
			/// $Companion class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the $Companion class handle to the base class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports the nested Companion managed type to the base class, paired with
			/// ThresholdClass above.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
	}
}
