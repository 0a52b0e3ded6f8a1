/*
 * Managed wrappers let C# code create and hold Java objects of the paywall icon component types
 * through JNI: the component itself, its Formats and IconBackground parts, and the Companion
 * classes of all three. Each wrapper keeps a static JniPeerMembers table keyed by its Java class
 * name, and its class_ref, JniPeerMembers, ThresholdClass and ThresholdType members all read from
 * that one table. Public constructors share one sequence. They return early if a handle already
 * exists, turn strings and lists into JNI local references, and pack every argument into a stack
 * array. They then start the Java instance, adopt its handle and finish creation, and finally free
 * the local references and keep the managed arguments alive. The internal (IntPtr,
 * JniHandleOwnership) constructors wrap a Java object that already exists and call no Java
 * constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='IconComponent']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/IconComponent", DoNotGenerateAcw=true)]
	public sealed class IconComponent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.IPaywallComponent {
		/// <summary>
		/// JNI class handle for IconComponent, taken from _members; `new` hides the base class's
		/// member of the same name so that code in this type resolves to its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One member table per wrapper type, pairing the Java class name with the managed type;
		/// being static readonly, it is built once at type initialization and shared by every
		/// instance, and all overrides below read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/IconComponent", typeof (IconComponent));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own table makes the base Java.Lang.Object look up fields and
			// methods on IconComponent's Java class rather than on a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Java class handle paired with ThresholdType below; both come from the same _members,
			// so they always describe the same class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed type recorded in _members, which here is IconComponent itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, for example one handed back from Java code; transfer
		/// tells the base class whether this wrapper takes over the given reference or must not
		/// release it.
		/// </summary>
		internal IconComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming is consistent with Java codebase.")]
		public static class InterfaceConsts {
			[global::Android.Runtime.RegisterAttribute ("Companion")]
			public static global::Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion Companion {
				get {
					// Each get reads the static field afresh through this class's _members; the
					// field's JNI type is PaywallComponent$Companion, and that string must match
					// the Java declaration exactly or the lookup fails; TransferLocalRef hands the
					// returned local reference to the wrapper, so it is not deleted here.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion> (_members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/PaywallComponent$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Wrapper for IconComponent$Companion, with its own member table separate from the outer
		/// class's.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/IconComponent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Keyed by the $Companion class name, so its lookups never reach the outer
			/// IconComponent class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/IconComponent$Companion", typeof (IconComponent.Companion));
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Same role as the outer JniPeerMembers override, but bound to the Companion
				// class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion object without calling a Java constructor.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='IconComponent.Companion']/constructor[@name='IconComponent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle can already be set if the base constructor attached this wrapper to an
				// existing Java object; creating another Java instance then would leave one of the
				// two objects unbound, so the constructor stops here.
				if (Handle != IntPtr.Zero)
					return;

				// JNI signature that selects the Java constructor taking one
				// DefaultConstructorMarker; it must match the Register attribute above.
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				try {
					// Stack memory for the single argument; it is released when the method
					// returns, so nothing has to be freed for it.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed as IntPtr.Zero, which Java receives as null;
					// otherwise the wrapper's existing handle is borrowed, not copied.
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Uses the runtime type of this rather than the declared type, so the creation
					// is tied to the actual managed class; __r holds a local reference to the new
					// Java object.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// TransferLocalRef makes the wrapper take over __r's local reference, so __r
					// must not be deleted afterward.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes the constructor call on the Java side; it needs this to already
					// own the handle set just above, so the two calls cannot be swapped.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// After its Handle is read, the marker has no further managed use; KeepAlive
					// stops the GC from collecting it while that raw handle is still in use by the
					// JNI calls.
					GC.KeepAlive (_constructor_marker);
				}
			}

		}

		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='IconComponent']/constructor[@name='IconComponent' and count(parameter)=10 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.fenmevel.purchases.paywalls.components.IconComponent.Formats'] and parameter[4][@type='java.lang.Boolean'] and parameter[5][@type='com.fenmevel.purchases.paywalls.components.properties.Size'] and parameter[6][@type='com.fenmevel.purchases.paywalls.components.properties.ColorScheme'] and parameter[7][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[8][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[9][@type='com.fenmevel.purchases.paywalls.components.IconComponent.IconBackground'] and parameter[10][@type='java.util.List&lt;com.fenmevel.purchases.paywalls.components.common.ComponentOverride&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/IconComponent$Formats;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/IconComponent$IconBackground;Ljava/util/List;)V", "")]
		public unsafe IconComponent (string? baseUrl, string? iconName, global::Com.Fenmevel.Purchases.Paywalls.Components.IconComponent.Formats? formats, global::Java.Lang.Boolean? visible, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size? size, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? color, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? padding, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin, global::Com.Fenmevel.Purchases.Paywalls.Components.IconComponent.IconBackground? iconBackground, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.ComponentOverride>? overrides) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as in Companion: an already-bound wrapper must not create a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a new Java string local reference owned by this method; these
			// are released in the finally block.
			global::System.IntPtr native_baseUrl = global::Android.Runtime.JNIEnv.NewString (baseUrl);
			global::System.IntPtr native_iconName = global::Android.Runtime.JNIEnv.NewString (iconName);
			// The managed list becomes a Java List local reference, which is also released in the
			// finally block.
			global::System.IntPtr native_overrides = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.ComponentOverride>.ToLocalJniHandle (overrides);
			// Ten-parameter JNI signature; the order of its types fixes the order of the __args
			// slots below, and adding, removing or reordering a parameter means changing the
			// signature, the Register attribute and the slots together.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/IconComponent$Formats;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/IconComponent$IconBackground;Ljava/util/List;)V";
			try {
				// Ten slots, where slot i holds constructor parameter i + 1 in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_baseUrl);
				__args [1] = new JniArgumentValue (native_iconName);
				// Wrapped Java objects pass their current handle, and null becomes IntPtr.Zero;
				// slots 2 to 8 all follow this rule.
				__args [2] = new JniArgumentValue (formats == null ? IntPtr.Zero : ((global::Java.Lang.Object) formats).Handle);
				__args [3] = new JniArgumentValue (visible == null ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
				__args [4] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				__args [5] = new JniArgumentValue (color == null ? IntPtr.Zero : ((global::Java.Lang.Object) color).Handle);
				// padding and margin share the Padding type, so only their slot positions, 6 and
				// 7, tell them apart on the Java side.
				__args [6] = new JniArgumentValue (padding == null ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
				__args [7] = new JniArgumentValue (margin == null ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
				__args [8] = new JniArgumentValue (iconBackground == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconBackground).Handle);
				// Carries the list reference built before the try block, which may be IntPtr.Zero.
				__args [9] = new JniArgumentValue (native_overrides);
				// Creation is keyed on the full signature, so a mismatch between __id and the Java
				// constructor fails here, before any handle is set.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The wrapper takes over the new object's local reference; after this, Handle is
				// non-zero.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);

				// Runs after SetHandle for the same reason as in Companion: it needs this to
				// already be bound.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The three local references made before the try block are deleted here, so they
				// are freed even if creation throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_baseUrl);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iconName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_overrides);
				// KeepAlive calls for each argument whose handle was only borrowed prevent the GC
				// from collecting or finalizing those wrappers during the JNI calls.
				GC.KeepAlive (formats);
				GC.KeepAlive (visible);
				GC.KeepAlive (size);
				GC.KeepAlive (color);
				GC.KeepAlive (padding);
				GC.KeepAlive (margin);
				GC.KeepAlive (iconBackground);
				// The list is converted rather than borrowed, but it is kept alive as well until
				// the call is done.
				GC.KeepAlive (overrides);
			}
		}

		/// <summary>
		/// Wrapper for IconComponent$Formats, which is built from a single string argument named
		/// webp.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/IconComponent$Formats", DoNotGenerateAcw=true)]
		public sealed class Formats : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table bound to the Formats Java class and used by the three overrides that
			/// follow.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/IconComponent$Formats", typeof (IconComponent.Formats));
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Formats object without constructing a new one.
			/// </summary>
			internal Formats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='IconComponent.Formats']/constructor[@name='IconComponent.Formats' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe Formats (string? webp)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the other constructors when a handle already exists.
				if (Handle != IntPtr.Zero)
					return;

				// The string is copied into a new Java local reference owned by this method.
				global::System.IntPtr native_webp = global::Android.Runtime.JNIEnv.NewString (webp);
				const string __id = "(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The only argument is the string reference, so no wrapper object's handle is
					// borrowed here.
					__args [0] = new JniArgumentValue (native_webp);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// The wrapper adopts the new object's local reference.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Only the converted string needs cleanup; no KeepAlive is needed because no
					// managed wrapper's handle was borrowed.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_webp);
				}
			}


			/// <summary>
			/// Wrapper for the Companion class nested in Formats, with the same construction
			/// sequence as IconComponent.Companion.
			/// </summary>
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/IconComponent$Formats$Companion", DoNotGenerateAcw=true)]
			public sealed class Companion : global::Java.Lang.Object {
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Keyed by the Formats$Companion class name, so it is separate from both the
				/// Formats and IconComponent tables.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/IconComponent$Formats$Companion", typeof (IconComponent.Formats.Companion));
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java Formats$Companion object.
				/// </summary>
				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='IconComponent.Formats.Companion']/constructor[@name='IconComponent.Formats.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when this wrapper is already bound to a Java object.
					if (Handle != IntPtr.Zero)
						return;

					const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null marker maps to IntPtr.Zero; otherwise its handle is borrowed.
						__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						// Takes over the new object's local reference before FinishCreateInstance
						// runs.
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the marker reachable until both JNI calls are done.
						GC.KeepAlive (_constructor_marker);
					}
				}

			}
		}
		
		/// <summary>
		/// Wrapper for IconComponent$IconBackground, which is built from color, shape, border and
		/// shadow property objects.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/IconComponent$IconBackground", DoNotGenerateAcw=true)]
		public sealed class IconBackground : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}


			/// <summary>
			/// Member table bound to the IconBackground Java class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/IconComponent$IconBackground", typeof (IconComponent.IconBackground));
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java IconBackground object without constructing a new one.
			/// </summary>
			internal IconBackground (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='IconComponent.IconBackground']/constructor[@name='IconComponent.IconBackground' and count(parameter)=4 and parameter[1][@type='com.fenmevel.purchases.paywalls.components.properties.ColorScheme'] and parameter[2][@type='com.fenmevel.purchases.paywalls.components.properties.MaskShape'] and parameter[3][@type='com.fenmevel.purchases.paywalls.components.properties.Border'] and parameter[4][@type='com.fenmevel.purchases.paywalls.components.properties.Shadow']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/MaskShape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;)V", "")]
			public unsafe IconBackground (global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? color, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IMaskShape? shape, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Border? border, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Shadow? shadow)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns without creating anything if a handle is already present.
				if (Handle != IntPtr.Zero)
					return;

				// The second JNI parameter type is MaskShape while the C# parameter is the
				// IMaskShape interface; the Java side only ever sees the object's handle.
				const string __id = "(Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/MaskShape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (color == null ? IntPtr.Zero : ((global::Java.Lang.Object) color).Handle);
					// shape is cast to Java.Lang.Object to reach its Handle, so a non-null shape
					// must be an instance of that class or the cast throws InvalidCastException.
					__args [1] = new JniArgumentValue (shape == null ? IntPtr.Zero : ((global::Java.Lang.Object) shape).Handle);
					__args [2] = new JniArgumentValue (border == null ? IntPtr.Zero : ((global::Java.Lang.Object) border).Handle);
					__args [3] = new JniArgumentValue (shadow == null ? IntPtr.Zero : ((global::Java.Lang.Object) shadow).Handle);
					// Starts creation using the four-object signature in __id.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// The wrapper adopts the local reference to the new IconBackground.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// None of the four arguments needed conversion, so cleanup is limited to
					// keeping their wrappers alive.
					GC.KeepAlive (color);
					GC.KeepAlive (shape);
					GC.KeepAlive (border);
					GC.KeepAlive (shadow);
				}
			}

			/// <summary>
			/// Wrapper for IconBackground's Companion class, which follows the same pattern as the
			/// other two Companion wrappers.
			/// </summary>
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/IconComponent$IconBackground$Companion", DoNotGenerateAcw=true)]
			public sealed class Companion : global::Java.Lang.Object {
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Keyed by the IconBackground$Companion class name, so it is kept apart from the
				/// IconBackground table.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/IconComponent$IconBackground$Companion", typeof (IconComponent.IconBackground.Companion));
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java IconBackground$Companion object.
				/// </summary>
				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='IconComponent.IconBackground.Companion']/constructor[@name='IconComponent.IconBackground.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when the wrapper is already bound.
					if (Handle != IntPtr.Zero)
						return;

					const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Passes the marker's handle, or IntPtr.Zero when the marker is null.
						__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						// Takes over the local reference so that FinishCreateInstance can run
						// against a bound wrapper.
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the marker's wrapper alive until the JNI calls that use its handle
						// have returned.
						GC.KeepAlive (_constructor_marker);
					}
				}

			}
		}
	}
}
