/*
 * Lets managed code build the Kotlin paywall timeline component and its nested Connector,
 * IconAlignment, Item and Companion classes through JNI. Each wrapper keeps a static
 * JniPeerMembers table tied to its JNI class name, and every constructor, static field read and
 * static method call is looked up through that table. Each constructor packs its arguments into a
 * stack array in the exact order of its JNI signature, creates the Java object and binds its
 * handle to the wrapper. It then frees temporary local references and keeps the managed arguments
 * alive until the call returns. Nothing here reads values back from an existing object.
 */
#pragma warning disable 0169
#pragma warning disable CS0108
#pragma warning disable 1591
using System;

namespace Com.Fenmevel.Purchases.Paywalls.Components {
	/// <summary>
	/// Maps this managed type to the named Java class. DoNotGenerateAcw stops a callable wrapper
	/// from being produced, because the Java class already exists in the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TimelineComponent", DoNotGenerateAcw=true)]
	public sealed class TimelineComponent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.IPaywallComponent {
		/// <summary>
		/// Returns the JNI class reference held by _members, so any code that needs the raw Java
		/// class gets the same handle the member lookups use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the member table for this class, so inherited JNI
		/// plumbing resolves methods and fields against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class which Java class this wrapper binds. It is taken from the same
		/// _members table as class_ref, so the two always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. It reports the type passed to XAPeerMembers
		/// below, which is TimelineComponent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when a Java object already exists and only needs a managed wrapper,
		/// for example when GetObject wraps a returned handle; transfer says whether the wrapper
		/// takes over the incoming reference.
		/// </summary>
		internal TimelineComponent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type and shared by all instances. The string must match the Java class
		/// path exactly, or every member lookup in this class fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TimelineComponent", typeof (TimelineComponent));
		/// <summary>
		/// The descriptor reads as three ints (III), then IconAlignment, Boolean, Size, two Padding
		/// values and two Lists, returning void. The __args array below must follow this order slot
		/// for slot.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(IIILcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Ljava/util/List;Ljava/util/List;)V", "")]
		public unsafe TimelineComponent (int itemSpacing, int textSpacing, int columnGutter, global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment? iconAlignment, global::Java.Lang.Boolean? visible, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size? size, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? padding, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.Item>? items, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.ComponentOverride>? overrides)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero. If it is already set, a Java peer was attached
			// during base construction, and creating a second Java object would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor needs a java.util.List, so the managed list is turned into a
			// local JNI reference here. That reference is released in the finally block.
			global::System.IntPtr native_items = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.Item>.ToLocalJniHandle (items);
			// Handled like items. Both conversions happen before the try, so the finally block
			// only deletes references that were actually produced.
			global::System.IntPtr native_overrides = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.ComponentOverride>.ToLocalJniHandle (overrides);

			// The finally block must run even if construction throws, or the two list references
			// would leak in the current JNI frame.
			try {
				// Ten slots, one per parameter in the descriptor. stackalloc keeps them off the
				// managed heap, so the pointer stays valid with no pinning for the rest of the
				// method.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [10];
				// The three int parameters go by value. For new TimelineComponent(8, 4, 12, ...),
				// slots 0 to 2 hold 8, 4 and 12 and match the leading III of the signature.
				__args [0] = new global::Java.Interop.JniArgumentValue (itemSpacing);
				__args [1] = new global::Java.Interop.JniArgumentValue (textSpacing);
				__args [2] = new global::Java.Interop.JniArgumentValue (columnGutter);
				// A null managed argument becomes a null JNI reference (IntPtr.Zero) instead of
				// throwing. Any check for missing values is left to the Java constructor.
				__args [3] = new global::Java.Interop.JniArgumentValue ((iconAlignment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iconAlignment).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue ((visible == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
				__args [5] = new global::Java.Interop.JniArgumentValue ((size == null) ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				__args [6] = new global::Java.Interop.JniArgumentValue ((padding == null) ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
				__args [7] = new global::Java.Interop.JniArgumentValue ((margin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
				// Slots 8 and 9 carry the converted list references, not the managed IList
				// objects, because JNI accepts only Java references.
				__args [8] = new global::Java.Interop.JniArgumentValue (native_items);
				__args [9] = new global::Java.Interop.JniArgumentValue (native_overrides);
				// Creates the Java object with the argument array. Passing this.GetType() gives
				// the runtime the managed type to bind to the new instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIILcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Ljava/util/List;Ljava/util/List;)V", this.GetType (), __args);
				// Binds the returned local reference to this wrapper. TransferLocalRef hands
				// ownership of that reference to the wrapper, so it is not deleted separately
				// here.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same descriptor and arguments. It comes after
				// SetHandle so the wrapper already owns its Java object when this step runs.
				_members.InstanceMethods.FinishCreateInstance ("(IIILcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Ljava/util/List;Ljava/util/List;)V", this, __args);
			} finally {
				// Frees only the temporary list references from this method. The object handle set
				// by SetHandle belongs to the wrapper and is kept.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_items);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_overrides);
				// Each managed argument whose Handle went into __args is kept reachable until
				// here. Otherwise the collector could finalize a wrapper and release its Java
				// reference while the constructor call is still using it.
				global::System.GC.KeepAlive (iconAlignment);
				global::System.GC.KeepAlive (visible);
				global::System.GC.KeepAlive (size);
				global::System.GC.KeepAlive (padding);
				global::System.GC.KeepAlive (margin);
				global::System.GC.KeepAlive (items);
				global::System.GC.KeepAlive (overrides);
			}
		}

		/// <summary>
		/// Holds static members of the Java interface IPaywallComponent, since interfaces here
		/// cannot carry them directly.
		/// </summary>
		public static class InterfaceConsts {
			[global::Android.Runtime.Register ("Companion")]
			public static global::Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion Companion {
				// Every read performs a fresh JNI static field lookup named in name.descriptor
				// form and wraps the result. It uses TimelineComponent's member table, so the
				// field is resolved on TimelineComponent's Java class.
				get { return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion> (TimelineComponent._members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/PaywallComponent$Companion;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef); }
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Companion']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Class reference for the nested Companion Java class. This Companion has its own
			/// _members, separate from the outer class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion instance. The runtime calls this when it surfaces
			/// one from Java.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Binds the $Companion inner class name. A separate table is needed because each
			/// nested Java class is its own JNI class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Companion", typeof (Companion));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Companion']/constructor[@name='TimelineComponent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the outer constructor: if a Java peer is already attached,
				// no second object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The DefaultConstructorMarker parameter belongs to Kotlin's synthetic
					// constructor form. When it is null it travels as a null JNI reference.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Start, SetHandle and Finish run in the same order as the outer constructor,
					// here with a one-argument descriptor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Only the marker needs keeping alive, because it is the only reference-type
					// argument.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Connector']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Connector", DoNotGenerateAcw=true)]
		public sealed class Connector : global::Java.Lang.Object {
			/// <summary>
			/// Class reference for the nested Connector Java class, read from Connector's own
			/// member table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrapping constructor the runtime uses for Connector objects that already exist in
			/// Java.
			/// </summary>
			internal Connector (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// All Connector constructor calls resolve through this table bound to the $Connector
			/// class name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Connector", typeof (Connector));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Connector']/constructor[@name='TimelineComponent.Connector' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.fenmevel.purchases.paywalls.components.properties.Padding'] and parameter[3][@type='com.fenmevel.purchases.paywalls.components.properties.ColorScheme']]"
			[global::Android.Runtime.Register (".ctor", "(ILcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;)V", "")]
			public unsafe Connector (int width, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? color)
				: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java peer is already attached, so the object is never
				// built twice.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Three slots match the descriptor (I, Padding, ColorScheme) in order;
					// reordering them would pass the wrong types to Java.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
					// The width int is passed by value. A Connector built with width 2 sends the
					// JNI int 2 in slot 0.
					__args [0] = new global::Java.Interop.JniArgumentValue (width);
					// Null margin or color become null JNI references; no default is substituted
					// on this side.
					__args [1] = new global::Java.Interop.JniArgumentValue ((margin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
					__args [2] = new global::Java.Interop.JniArgumentValue ((color == null) ? IntPtr.Zero : ((global::Java.Lang.Object) color).Handle);
					// The descriptor string must match the one in the Register attribute above, or
					// the constructor lookup fails.
					var __r = _members.InstanceMethods.StartCreateInstance ("(ILcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;)V", this.GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(ILcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;)V", this, __args);
				} finally {
					// Keeps margin and color alive until the JNI call has used their handles. The
					// int width needs no such guard.
					global::System.GC.KeepAlive (margin);
					global::System.GC.KeepAlive (color);
				}
			}


			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Connector']/class[@name='Connector.Companion']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Connector$Companion", DoNotGenerateAcw=true)]
			public sealed class Companion : global::Java.Lang.Object {
				/// <summary>
				/// Class reference for Connector's own Companion, a different Java class from the
				/// outer TimelineComponent$Companion.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Connector$Companion object handed over by the runtime.
				/// </summary>
				internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Bound to the doubly nested $Connector$Companion name, which is distinct from the
				/// other Companion classes in this file.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Connector$Companion", typeof (Companion));
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Connector']/class[@name='Connector.Companion']/constructor[@name='TimelineComponent.Connector.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
					: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Returns at once when a Java peer already exists for this wrapper.
					if (Handle != IntPtr.Zero)
						return;

					try {
						global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
						// The marker is the only argument; when it is null it goes as a null JNI
						// reference.
						__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						// Allocates the Java object, binds it through SetHandle, then finishes
						// construction with the same one-slot array.
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						// Keeps the marker reachable until the native call has returned.
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}
			}
		}

		/// <summary>
		/// Binds the Java enum IconAlignment. Its constants are Java objects, so they are reached
		/// through static fields instead of managed enum values.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment", DoNotGenerateAcw=true)]
		public sealed class IconAlignment : global::Java.Lang.Enum {
			/// <summary>
			/// Registered under the Java constant name Title, which the field lookup below must
			/// match.
			/// </summary>
			[global::Android.Runtime.Register ("Title")]
			public static global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment Title {
				// Each access reads the static field through JNI and returns a wrapper for the
				// constant; nothing is cached on the managed side.
				get { return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment> (_members.StaticFields.GetObjectValue ("Title.Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// Second exposed constant, registered under its Java name.
			/// </summary>
			[global::Android.Runtime.Register ("TitleAndDescription")]
			public static global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment TitleAndDescription {
				// Same lookup as Title, keyed by the TitleAndDescription field name and the enum's
				// type descriptor.
				get { return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment> (_members.StaticFields.GetObjectValue ("TitleAndDescription.Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// Class reference for the IconAlignment Java enum class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lets the runtime wrap enum constants returned from Java, for example by ValueOf,
			/// Values or the constant properties.
			/// </summary>
			internal IconAlignment (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static field reads and static method calls on the enum all go through this table.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment", typeof (IconAlignment));
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.IconAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;", "")]
			public static unsafe global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment ValueOf (string value)
			{
				// Turns the managed string into a local Java string reference for the call. It is
				// deleted in the finally block below.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The single slot carries the Java string reference, matching the
					// (Ljava/lang/String;) parameter list.
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					// Calls the enum's static valueOf. A name that matches no constant makes the
					// Java method throw, and the exception reaches the managed caller from here.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;", __args);
					// Wraps the returned reference, and TransferLocalRef passes ownership of it to
					// the wrapper logic. The finally block still runs after this return.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string reference whether valueOf succeeded or threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.IconAlignment']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;", "")]
			public static unsafe global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment[] Values ()
			{
				// Calls the static values() method and converts the returned Java array into a
				// managed IconAlignment array. TransferLocalRef lets the conversion release the
				// array reference, so a new array is produced on every call.
				return (global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.IconAlignment));
			}


			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.IconAlignment']/class[@name='IconAlignment.Companion']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment$Companion", DoNotGenerateAcw=true)]
			public sealed class Companion : global::Java.Lang.Object {
				/// <summary>
				/// Class reference for IconAlignment's Companion, which has its own member table.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing IconAlignment$Companion instance for the runtime.
				/// </summary>
				internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Bound to the $IconAlignment$Companion class name, separate from the enum's own
				/// table.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TimelineComponent$IconAlignment$Companion", typeof (Companion));
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.IconAlignment']/class[@name='IconAlignment.Companion']/constructor[@name='TimelineComponent.IconAlignment.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
					: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Guards against creating a second Java object when one is already attached.
					if (Handle != IntPtr.Zero)
						return;

					try {
						global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
						// Sends the marker as a null JNI reference when it is null; this is the
						// only slot.
						__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						// Creation follows the same start, bind, finish order as every other
						// constructor in this file.
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Item']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Item", DoNotGenerateAcw=true)]
		public sealed class Item : global::Java.Lang.Object {
			/// <summary>
			/// Class reference for the nested Item Java class, whose instances fill the outer
			/// component's items list.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime wrapping constructor for Item objects that already exist in Java.
			/// </summary>
			internal Item (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Item constructors resolve through this table tied to the $Item class name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Item", typeof (Item));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Item']/constructor[@name='TimelineComponent.Item' and count(parameter)=6 and parameter[1][@type='com.fenmevel.purchases.paywalls.components.TextComponent'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='com.fenmevel.purchases.paywalls.components.TextComponent'] and parameter[4][@type='com.fenmevel.purchases.paywalls.components.IconComponent'] and parameter[5][@type='com.fenmevel.purchases.paywalls.components.TimelineComponent.Connector'] and parameter[6][@type='java.util.List&lt;? extends com.fenmevel.purchases.paywalls.components.common.ComponentOverride&gt;']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/fenmevel/purchases/paywalls/components/TextComponent;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/TextComponent;Lcom/fenmevel/purchases/paywalls/components/IconComponent;Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$Connector;Ljava/util/List;)V", "")]
			public unsafe Item (global::Com.Fenmevel.Purchases.Paywalls.Components.TextComponent? title, global::Java.Lang.Boolean? visible, global::Com.Fenmevel.Purchases.Paywalls.Components.TextComponent? description, global::Com.Fenmevel.Purchases.Paywalls.Components.IconComponent? icon, global::Com.Fenmevel.Purchases.Paywalls.Components.TimelineComponent.Connector? connector, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.ComponentOverride>? overrides)
				: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java peer is already attached to this wrapper.
				if (Handle != IntPtr.Zero)
					return;

				// Only overrides needs list conversion. The other five arguments are already Java
				// object wrappers whose handles can be passed directly.
				global::System.IntPtr native_overrides = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.ComponentOverride>.ToLocalJniHandle (overrides);
				try {
					// Six slots in descriptor order: title, visible, description, icon, connector,
					// overrides.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
					// Title and description share the TextComponent type, so swapping slots 0 and
					// 2 would still match the signature but would exchange the two texts.
					__args [0] = new global::Java.Interop.JniArgumentValue ((title == null) ? IntPtr.Zero : title.Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((visible == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
					__args [2] = new global::Java.Interop.JniArgumentValue ((description == null) ? IntPtr.Zero : description.Handle);
					__args [3] = new global::Java.Interop.JniArgumentValue ((icon == null) ? IntPtr.Zero : icon.Handle);
					// Passes the Connector wrapper's handle, or a null reference when no connector
					// is given.
					__args [4] = new global::Java.Interop.JniArgumentValue ((connector == null) ? IntPtr.Zero : connector.Handle);
					__args [5] = new global::Java.Interop.JniArgumentValue (native_overrides);
					// Creates the Java Item with the six-slot array. The descriptor must be the
					// same string used in FinishCreateInstance.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/fenmevel/purchases/paywalls/components/TextComponent;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/TextComponent;Lcom/fenmevel/purchases/paywalls/components/IconComponent;Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$Connector;Ljava/util/List;)V", this.GetType (), __args);
					// The wrapper takes ownership of the new object's local reference before the
					// construction is finished.
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/fenmevel/purchases/paywalls/components/TextComponent;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/TextComponent;Lcom/fenmevel/purchases/paywalls/components/IconComponent;Lcom/fenmevel/purchases/paywalls/components/TimelineComponent$Connector;Ljava/util/List;)V", this, __args);
				} finally {
					// Frees the temporary overrides list reference. The Item's own handle is kept
					// by the wrapper.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_overrides);
					// Every reference-type argument is kept alive until here, so none of their
					// handles is released while the constructor call may still read them.
					global::System.GC.KeepAlive (title);
					global::System.GC.KeepAlive (visible);
					global::System.GC.KeepAlive (description);
					global::System.GC.KeepAlive (icon);
					global::System.GC.KeepAlive (connector);
					global::System.GC.KeepAlive (overrides);
				}
			}


			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Item']/class[@name='Item.Companion']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Item$Companion", DoNotGenerateAcw=true)]
			public sealed class Companion : global::Java.Lang.Object {
				/// <summary>
				/// Class reference for Item's Companion, bound through its own member table.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Item$Companion instance supplied by the runtime.
				/// </summary>
				internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Bound to the $Item$Companion class name; each nested Companion in this file
				/// resolves against a different Java class.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TimelineComponent$Item$Companion", typeof (Companion));
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TimelineComponent.Item']/class[@name='Item.Companion']/constructor[@name='TimelineComponent.Item.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
					: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when Handle is already set.
					if (Handle != IntPtr.Zero)
						return;

					try {
						global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
						// The one slot carries the marker, or a null JNI reference when it is
						// null.
						__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						// Allocates the Java object, binds it through SetHandle, then finishes
						// construction with the same one-slot array.
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						// Keeps the marker reachable until construction has returned, the last
						// step of this constructor.
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}
			}
		}
	}
}
#pragma warning restore 0169
#pragma warning restore CS0108
#pragma warning restore 1591
