/*
 * Exposes the Java class com.fenmevel.purchases.paywalls.components.PartialImageComponent to .NET
 * as a sealed wrapper that implements IPartialComponent. The public constructor turns each image
 * property argument into a JNI handle, with null becoming a zero handle, and turns
 * overrideSourceLid into a temporary Java string. It then creates the Java object through the
 * static _members table and attaches the new handle to this wrapper. The internal IntPtr
 * constructor instead wraps a Java reference that already exists. The nested Companion class
 * repeats the same pattern for the $Companion class, using its own members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialImageComponent']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialImageComponent", DoNotGenerateAcw=true)]
	public sealed class PartialImageComponent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.IPartialComponent {

		/// <summary>
		/// Wraps an existing Java reference rather than creating a new object; transfer tells the
		/// base class whether this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		internal PartialImageComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialImageComponent']/constructor[@name='PartialImageComponent' and count(parameter)=12 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='com.fenmevel.purchases.paywalls.components.properties.ThemeImageUrls'] and parameter[3][@type='com.fenmevel.purchases.paywalls.components.properties.Size'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.fenmevel.purchases.paywalls.components.properties.FitMode'] and parameter[6][@type='com.fenmevel.purchases.paywalls.components.properties.MaskShape'] and parameter[7][@type='com.fenmevel.purchases.paywalls.components.properties.ColorScheme'] and parameter[8][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[9][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[10][@type='com.fenmevel.purchases.paywalls.components.properties.Border'] and parameter[11][@type='com.fenmevel.purchases.paywalls.components.properties.Shadow'] and parameter[12][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/ThemeImageUrls;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;Lcom/fenmevel/purchases/paywalls/components/properties/MaskShape;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe PartialImageComponent (global::Java.Lang.Boolean? visible, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ThemeImageUrls? source, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size? size, string? overrideSourceLid, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.FitMode? fitMode, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IMaskShape? maskShape, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? colorOverlay, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? padding, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Border? border, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Shadow? shadow, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means this wrapper is already bound to a Java object, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed string into a JNI local reference so it can sit in the argument
			// array; the finally block frees it whether or not creation succeeds.
			global::System.IntPtr native_overrideSourceLid = JNIEnv.NewString (overrideSourceLid);
			try {
				const string __id = "(Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/ThemeImageUrls;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;Lcom/fenmevel/purchases/paywalls/components/properties/MaskShape;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				// Twelve slots on the stack, one for each entry of the __id signature and in the
				// same order; a slot whose object disagrees with its signature type would give the
				// Java constructor the wrong kind of argument.
				JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [12];
				// Each null managed argument becomes a zero handle, which Java receives as null;
				// for example, a null visible leaves slot 0 at IntPtr.Zero, while a non-null one
				// passes the handle its wrapper already holds.
				__jniArgs [0] = new JniArgumentValue (visible == null ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
				__jniArgs [1] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__jniArgs [2] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				// Slot 3 is the only slot filled from a handle created in this constructor rather
				// than one held by an existing wrapper, matching the Ljava/lang/String entry,
				// which is fourth in __id.
				__jniArgs [3] = new JniArgumentValue (native_overrideSourceLid);
				__jniArgs [4] = new JniArgumentValue (fitMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) fitMode).Handle);
				// maskShape is typed as the IMaskShape interface, so it is cast to
				// Java.Lang.Object to reach the handle of its Java peer.
				__jniArgs [5] = new JniArgumentValue (maskShape == null ? IntPtr.Zero : ((global::Java.Lang.Object) maskShape).Handle);
				__jniArgs [6] = new JniArgumentValue (colorOverlay == null ? IntPtr.Zero : ((global::Java.Lang.Object) colorOverlay).Handle);
				__jniArgs [7] = new JniArgumentValue (padding == null ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
				__jniArgs [8] = new JniArgumentValue (margin == null ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
				__jniArgs [9] = new JniArgumentValue (border == null ? IntPtr.Zero : ((global::Java.Lang.Object) border).Handle);
				__jniArgs [10] = new JniArgumentValue (shadow == null ? IntPtr.Zero : ((global::Java.Lang.Object) shadow).Handle);
				__jniArgs [11] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// StartCreateInstance and FinishCreateInstance form a pair and receive the same
				// signature and arguments; the runtime type from GetType is passed so the Java
				// object matches this wrapper's class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jniArgs);
				// Attaches the new Java object to this wrapper before FinishCreateInstance runs,
				// and TransferLocalRef lets the wrapper take over the local reference held in __r.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __jniArgs);
			} finally {
				// Runs even when creation throws, so the temporary Java string never outlives this
				// constructor.
				JNIEnv.DeleteLocalRef (native_overrideSourceLid);
				// These KeepAlive calls keep every argument wrapper reachable until the JNI calls
				// have returned, so no wrapper can be collected and release a handle that was
				// already copied into __jniArgs.
				global::System.GC.KeepAlive (visible);
				global::System.GC.KeepAlive (source);
				global::System.GC.KeepAlive (size);
				global::System.GC.KeepAlive (fitMode);
				global::System.GC.KeepAlive (maskShape);
				global::System.GC.KeepAlive (colorOverlay);
				global::System.GC.KeepAlive (padding);
				global::System.GC.KeepAlive (margin);
				global::System.GC.KeepAlive (border);
				global::System.GC.KeepAlive (shadow);
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// Every member of this class shares this table, which ties the JNI class name to this
		/// managed type and supplies the instance-creation calls and the class handle used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialImageComponent", typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.PartialImageComponent));

		/// <summary>
		/// Hides the inherited class_ref and returns this class's own JNI class handle, looked up
		/// through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives _members to the Java.Lang.Object base, so the base's JNI lookups resolve against
		/// this class rather than a parent class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java class handle to the base class, taken from the same _members
		/// table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports this wrapper's managed type to the base class, paired with ThresholdClass above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialImageComponent']/class[@name='PartialImageComponent.Companion']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialImageComponent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Wraps an existing reference to a $Companion object, in the same way as the outer
			/// class's internal constructor.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialImageComponent']/class[@name='PartialImageComponent.Companion']/constructor[@name='PartialImageComponent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Uses the same early exit as the outer constructor: a wrapper that is already
				// bound creates no second Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
					// The single slot matches the one-entry signature; a null marker is passed as
					// a zero handle.
					__jniArgs [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// _members here is the nested field, which hides the outer one, so creation
					// targets the $Companion class and not PartialImageComponent.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jniArgs);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __jniArgs);
				} finally {
					// Keeps the marker wrapper alive until the JNI calls return, because only its
					// copied handle sits in the argument slot.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// A separate peer-member table bound to the $Companion JNI name; every member of the
			/// nested class uses it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialImageComponent$Companion", typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.PartialImageComponent.Companion));

			/// <summary>
			/// Returns the handle of the $Companion class, not the outer class.
			/// </summary>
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
		}
	}
}
