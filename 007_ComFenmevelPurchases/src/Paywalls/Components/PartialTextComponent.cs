/*
 * Exposes a Java class to C# as a sealed IPartialComponent peer. Its public constructor builds a
 * Java object from optional visibility, text, two color schemes, font name, font weight given both
 * as a FontWeight object and as a boxed Integer, font size, horizontal alignment, size, padding
 * and margin. That constructor also takes a Kotlin DefaultConstructorMarker as its last argument.
 * It converts the two C# strings into Java strings that it creates and deletes itself, while every
 * other argument is passed as the handle of an existing wrapper. All JNI calls use one shared
 * JniPeerMembers object for the Java class name, and a nested Companion peer wraps the Java
 * companion class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTextComponent']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialTextComponent", DoNotGenerateAcw=true)]
	public sealed class PartialTextComponent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.IPartialComponent {
		/// <summary>
		/// Members for the Java class with this exact JNI name. Class lookup and constructor calls
		/// both go through them.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialTextComponent", typeof (PartialTextComponent));
		/// <summary>
		/// JNI class handle owned by the shared members; callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points inherited lookups on the Java.Lang.Object base at this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class reported to the base class as the one this peer binds.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type matching ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new object. The transfer value says
		/// whether this wrapper now owns that reference.
		/// </summary>
		internal PartialTextComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTextComponent']/constructor[@name='PartialTextComponent' and count(parameter)=12 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.fenmevel.purchases.paywalls.components.properties.ColorScheme'] and parameter[4][@type='com.fenmevel.purchases.paywalls.components.properties.ColorScheme'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='com.fenmevel.purchases.paywalls.components.properties.FontWeight'] and parameter[7][@type='java.lang.Integer'] and parameter[8][@type='java.lang.Integer'] and parameter[9][@type='com.fenmevel.purchases.paywalls.components.properties.HorizontalAlignment'] and parameter[10][@type='com.fenmevel.purchases.paywalls.components.properties.Size'] and parameter[11][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[12][@type='com.fenmevel.purchases.paywalls.components.properties.Padding']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Boolean;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/FontWeight;Ljava/lang/Integer;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/HorizontalAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe PartialTextComponent (global::Java.Lang.Boolean? visible, string? text, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? color, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? backgroundColor, string? fontName, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.FontWeight? fontWeight, global::Java.Lang.Integer? fontWeightInt, global::Java.Lang.Integer? fontSize, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.HorizontalAlignment? horizontalAlignment, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size? size, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? padding, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips all work, including string conversion, when a Java object is already attached
			// to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a new Java string local reference from the C# text before the JNI call. This
			// constructor owns that reference and deletes it in the finally block.
			IntPtr native_text = JNIEnv.NewString (text);
			// Same conversion for fontName, also deleted in the finally block.
			IntPtr native_fontName = JNIEnv.NewString (fontName);
			try {
				// Thirteen stack slots: twelve values plus the marker. Their count and order must
				// match the thirteen parameters in __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [13];
				// A null wrapper argument becomes IntPtr.Zero, which Java sees as null. Otherwise
				// the wrapper's handle is passed.
				__args [0] = new JniArgumentValue (visible == null ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
				// The text goes in as the Java string reference made above, not through a wrapper
				// handle.
				__args [1] = new JniArgumentValue (native_text);
				__args [2] = new JniArgumentValue (color == null ? IntPtr.Zero : ((global::Java.Lang.Object) color).Handle);
				__args [3] = new JniArgumentValue (backgroundColor == null ? IntPtr.Zero : ((global::Java.Lang.Object) backgroundColor).Handle);
				__args [4] = new JniArgumentValue (native_fontName);
				__args [5] = new JniArgumentValue (fontWeight == null ? IntPtr.Zero : ((global::Java.Lang.Object) fontWeight).Handle);
				// Both fontWeight and fontWeightInt are forwarded. This constructor does not
				// choose between them, so any precedence is decided on the Java side.
				__args [6] = new JniArgumentValue (fontWeightInt == null ? IntPtr.Zero : ((global::Java.Lang.Object) fontWeightInt).Handle);
				// fontSize is a boxed Integer. Passing null sends a Java null, while new
				// Java.Lang.Integer(0) sends an Integer object holding 0, and the Java side
				// receives these as different values.
				__args [7] = new JniArgumentValue (fontSize == null ? IntPtr.Zero : ((global::Java.Lang.Object) fontSize).Handle);
				__args [8] = new JniArgumentValue (horizontalAlignment == null ? IntPtr.Zero : ((global::Java.Lang.Object) horizontalAlignment).Handle);
				__args [9] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				__args [10] = new JniArgumentValue (padding == null ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
				__args [11] = new JniArgumentValue (margin == null ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
				// The marker is passed like any other object.
				__args [12] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// The signature ends with kotlin/jvm/internal/DefaultConstructorMarker. It
				// therefore matches only the Java constructor that takes that extra trailing
				// parameter, and any change here breaks the lookup.
				var __id = "(Ljava/lang/Boolean;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/FontWeight;Ljava/lang/Integer;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/HorizontalAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				// Starts the Java instance for this sealed type.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Binds the returned local reference to this peer before construction completes.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction with the same signature and arguments.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The two string references have no managed wrapper, so they are deleted here
				// instead of kept alive. Deleting them only drops this frame's references, not the
				// Java strings themselves.
				JNIEnv.DeleteLocalRef (native_text);
				JNIEnv.DeleteLocalRef (native_fontName);
				// KeepAlive covers the wrapper arguments only. Text and fontName are absent
				// because they were passed as raw Java strings.
				global::System.GC.KeepAlive (visible);
				global::System.GC.KeepAlive (color);
				global::System.GC.KeepAlive (backgroundColor);
				global::System.GC.KeepAlive (fontWeight);
				global::System.GC.KeepAlive (fontWeightInt);
				global::System.GC.KeepAlive (fontSize);
				global::System.GC.KeepAlive (horizontalAlignment);
				global::System.GC.KeepAlive (size);
				global::System.GC.KeepAlive (padding);
				global::System.GC.KeepAlive (margin);
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// Peer for the nested Java class PartialTextComponent$Companion, bound the same way as the
		/// outer class.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/PartialTextComponent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Members of its own, because it names the $Companion class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/PartialTextComponent$Companion", typeof (Companion));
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
			/// Wraps an existing Java companion reference; transfer sets ownership.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='PartialTextComponent.Companion']/constructor[@name='PartialTextComponent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Single stack slot holding the marker handle, or IntPtr.Zero for null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// This signature selects the Java companion constructor whose only parameter
					// is the marker.
					var __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the marker wrapper reachable until its handle has been used.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

		}
	}
}
