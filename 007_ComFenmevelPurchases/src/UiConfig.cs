/*
 * Exposes the Java configuration classes UiConfig, AppConfig, FontsConfig, the font info variants,
 * VariableConfig and their companion objects to .NET as managed peers of Java objects. Each class
 * holds one static JniPeerMembers table tied to one Java class name, and its constructors, class
 * handle and threshold overrides all go through that table. Constructors turn managed arguments
 * (strings, dictionaries, peer objects) into JNI references. They then create the Java object,
 * bind its handle to the managed instance, run the Java constructor and release any temporary
 * references. Data nests upward: a font info goes into FontsConfig, colour and font dictionaries
 * go into AppConfig, and AppConfig, the localizations and VariableConfig go into UiConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig", DoNotGenerateAcw=true)]
	public sealed partial class UiConfig : global::Java.Lang.Object {
		/// <summary>
		/// Binds this managed type to UiConfig's Java class by its JNI name. Every class lookup,
		/// constructor call and override below goes through this single static table, so the name
		/// must match the Java class exactly or nothing in this type can be resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig", typeof (UiConfig));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer table. The new modifier hides the
		/// base member of the same name, so code inside UiConfig sees this class rather than
		/// java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes base-class code in Java.Lang.Object act on
		/// UiConfig's Java class instead of on its own.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding stands for. Both are read from the same _members, so they always describe
		/// the same pair.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one handed back from Java. The transfer
		/// value says whether this wrapper takes over the given reference or only copies it.
		/// </summary>
		internal UiConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The base call gets a zero handle, so no Java object exists yet when this body starts;
		/// one is then created through the no-argument Java constructor ()V.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe UiConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this instance already has a Java peer. Creating another
			// would leave two Java objects for one managed object, so the constructor returns at
			// once.
			if (Handle != IntPtr.Zero)
				return;

			// Start allocates the Java instance for the runtime type and returns a local
			// reference. GetType can be a managed subclass, not only UiConfig. The null means the
			// constructor takes no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef makes this object the owner of that local reference, so nothing
			// here deletes it. The handle is bound before Finish, so the peer is already
			// registered when the Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the object that was just bound to this instance.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig']/constructor[@name='UiConfig' and count(parameter)=3 and parameter[1][@type='com.fenmevel.purchases.UiConfig.AppConfig'] and parameter[2][@type='java.util.Map'] and parameter[3][@type='com.fenmevel.purchases.UiConfig.VariableConfig']]"
		[Register (".ctor", "(Lcom/fenmevel/purchases/UiConfig$AppConfig;Ljava/util/Map;Lcom/fenmevel/purchases/UiConfig$VariableConfig;)V", "")]
		public unsafe UiConfig (global::Com.Fenmevel.Purchases.UiConfig.AppConfig? app, global::System.Collections.Generic.IDictionary<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.LocaleId, global::System.Collections.Generic.IDictionary<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.VariableLocalizationKey, string>>? localizations, global::Com.Fenmevel.Purchases.UiConfig.VariableConfig? variableConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, the same as in the default
			// constructor.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the nested dictionary, which maps a locale to a key-to-text map, into a
			// java.util.Map local reference. This reference must be freed in the finally below.
			// The app and variableConfig handles are not freed there, because they belong to their
			// own managed wrappers.
			IntPtr native_localizations = global::Android.Runtime.JavaDictionary<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.LocaleId, global::System.Collections.Generic.IDictionary<global::Com.Fenmevel.Purchases.Paywalls.Components.Common.VariableLocalizationKey, string>>.ToLocalJniHandle (localizations);
			try {
				// There are three slots, one per Java parameter in descriptor order: AppConfig,
				// Map, VariableConfig. stackalloc keeps them on the stack, so they are valid only
				// for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument becomes a zero handle, which JNI passes as Java null. Otherwise
				// the existing peer's handle is passed as is, with no new reference created.
				__args [0] = new JniArgumentValue (app == null ? IntPtr.Zero : ((global::Java.Lang.Object) app).Handle);
				__args [1] = new JniArgumentValue (native_localizations);
				__args [2] = new JniArgumentValue (variableConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object) variableConfig).Handle);
				// This descriptor string must match the Java constructor parameter by parameter,
				// or the lookup finds no constructor to call.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/fenmevel/purchases/UiConfig$AppConfig;Ljava/util/Map;Lcom/fenmevel/purchases/UiConfig$VariableConfig;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finish receives the same argument slots that Start saw, so both calls agree on
				// the constructor being run.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/fenmevel/purchases/UiConfig$AppConfig;Ljava/util/Map;Lcom/fenmevel/purchases/UiConfig$VariableConfig;)V", this, __args);
			} finally {
				// The finally runs whether or not construction throws, so the temporary Map
				// reference is always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_localizations);
				// KeepAlive keeps each managed argument reachable until the Java calls return.
				// Otherwise a collection could finalize a wrapper whose handle is still sitting in
				// __args.
				global::System.GC.KeepAlive (app);
				global::System.GC.KeepAlive (localizations);
				global::System.GC.KeepAlive (variableConfig);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig", DoNotGenerateAcw=true)]
		public sealed partial class AppConfig : global::Java.Lang.Object {


			/// <summary>
			/// Peer table for AppConfig's Java class. The $ in the name is how JNI spells a nested
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig", typeof (AppConfig));

			/// <summary>
			/// Hides UiConfig.class_ref, so code inside AppConfig resolves AppConfig's own Java
			/// class and not the outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Hands base-class code the AppConfig table, the same as the outer type does with
				// its own.
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrapping constructor used when Java already holds an AppConfig object.
			/// </summary>
			internal AppConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// No-argument constructor. It follows the same start, bind, finish order as
			/// UiConfig().
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe AppConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig']/constructor[@name='UiConfig.AppConfig' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.util.Map']]"
			[Register (".ctor", "(Ljava/util/Map;Ljava/util/Map;)V", "")]
			public unsafe AppConfig (global::System.Collections.Generic.IDictionary<ColorAlias, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme>? colors, global::System.Collections.Generic.IDictionary<FontAlias, global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig>? fonts) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Both dictionaries become java.util.Map local references before the try block.
				// Colour keys are ColorAlias and their values ColorScheme; font keys are FontAlias
				// and their values FontsConfig peers.
				IntPtr native_colors = global::Android.Runtime.JavaDictionary<ColorAlias, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme>.ToLocalJniHandle (colors);
				IntPtr native_fonts = global::Android.Runtime.JavaDictionary<FontAlias, global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig>.ToLocalJniHandle (fonts);
				try {
					// Two slots in descriptor order: colors first, fonts second. Both parameters
					// are Map, so a swap would still match (Map, Map). Only the order written here
					// keeps them apart.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_colors);
					__args [1] = new JniArgumentValue (native_fonts);
					// The (Map, Map) descriptor picks the two-argument Java constructor over the
					// ()V one.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;Ljava/util/Map;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;Ljava/util/Map;)V", this, __args);
				} finally {
					// Both map references are freed here, even when the Java constructor throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_colors);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fonts);
					// Keeps the managed dictionaries reachable until the Java call has returned.
					global::System.GC.KeepAlive (colors);
					global::System.GC.KeepAlive (fonts);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$Companion']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$Companion", DoNotGenerateAcw=true)]
			public sealed partial class Companion : global::Java.Lang.Object {


				/// <summary>
				/// Peer table for the companion object nested in AppConfig's Java class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$Companion", typeof (Companion));

				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing companion object handed back from Java.
				/// </summary>
				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$Companion']/constructor[@name='UiConfig.AppConfig.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
				[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when a Java peer is already attached, as in the other
					// constructors.
					if (Handle != IntPtr.Zero)
						return;

					// No conversion is needed before the try, because the only argument is already
					// a peer. The finally therefore only keeps it alive.
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The Kotlin DefaultConstructorMarker is forwarded as its handle, or as
						// Java null when it is null.
						__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						// Runs the one-parameter Java constructor on the newly bound object.
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						// Keeps the marker wrapper alive until the Java constructor has returned.
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig", DoNotGenerateAcw=true)]
			public sealed partial class FontsConfig : global::Java.Lang.Object {


				/// <summary>
				/// Peer table for the FontsConfig Java class nested in AppConfig.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig", typeof (FontsConfig));

				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wrapping constructor for a FontsConfig object that already exists in Java.
				/// </summary>
				internal FontsConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Takes any IFontInfo. FontInfoGoogleFonts and FontInfoName both implement it, so
				/// either variant, or an invoker-wrapped Java FontInfo, can be passed as android.
				/// </summary>
				[Register (".ctor", "(Lcom/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo;)V", "")]
				public unsafe FontsConfig (global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.IFontInfo? android) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when a Java peer is already attached.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The argument is cast to Java.Lang.Object to reach its handle. An
						// IFontInfo that does not derive from Java.Lang.Object makes this cast
						// throw InvalidCastException, and null is passed as Java null.
						__args [0] = new JniArgumentValue (android == null ? IntPtr.Zero : ((global::Java.Lang.Object) android).Handle);
						// The descriptor names FontInfo as the parameter type, so the Java side
						// accepts any FontInfo object.
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo;)V", ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lcom/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo;)V", this, __args);
					} finally {
						// Keeps the font info wrapper reachable until construction finishes.
						global::System.GC.KeepAlive (android);
					}
				}

				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig$Companion']"
				[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$Companion", DoNotGenerateAcw=true)]
				public sealed partial class Companion : global::Java.Lang.Object {


					/// <summary>
					/// Peer table for the companion object nested in FontsConfig. It is distinct
					/// from AppConfig.Companion, even though both use the managed name Companion.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$Companion", typeof (Companion));

					internal static new IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get { return _members; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing FontsConfig companion from Java.
					/// </summary>
					internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

					[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
					{
						// Returns early when a Java peer is already attached.
						if (Handle != IntPtr.Zero)
							return;

						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// The marker handle is passed, or Java null if the marker is null.
							__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
							SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
						} finally {
							// Keeps the marker alive through the Java call.
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}
				}

				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig$FontInfo$Companion']"
				[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Companion", DoNotGenerateAcw=true)]
				public sealed partial class FontInfoCompanion : global::Java.Lang.Object {


					/// <summary>
					/// Peer table for FontInfo's companion class.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Companion", typeof (FontInfoCompanion));

					internal static new IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get { return _members; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// This is the only constructor, so managed code can obtain a FontInfoCompanion
					/// only from Java, for example through the Companion properties in this file.
					/// </summary>
					internal FontInfoCompanion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				}

				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig$FontInfo$GoogleFonts']"
				[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$GoogleFonts", DoNotGenerateAcw=true)]
				public sealed partial class FontInfoGoogleFonts : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.IFontInfo {


					/// <summary>
					/// Peer table for the GoogleFonts variant of FontInfo.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$GoogleFonts", typeof (FontInfoGoogleFonts));

					internal static new IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get { return _members; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps a GoogleFonts object that already exists in Java.
					/// </summary>
					internal FontInfoGoogleFonts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Static holder that exposes FontInfo's companion object as a property.
					/// </summary>
					public static class InterfaceConsts {
						[Register ("Companion")]
						public static global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.FontInfoCompanion? Companion {
							get {
								// Field id in the form name.descriptor: the static field
								// Companion, whose type is FontInfo$Companion.
								const string __id = "Companion.Lcom/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Companion;";
								// Reads the static field through this class's peer table and
								// returns a local reference to the stored object.
								var __v = _members.StaticFields.GetObjectValue (__id);
								// GetObject takes over the local reference and returns a
								// FontInfoCompanion wrapper for it. A field holding Java null
								// yields null.
								return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.FontInfoCompanion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
							}
						}
					}

					/// <summary>
					/// Creates a GoogleFonts object from a single string value.
					/// </summary>
					[Register (".ctor", "(Ljava/lang/String;)V", "")]
					public unsafe FontInfoGoogleFonts (string? value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
					{
						// Returns early when a Java peer is already attached.
						if (Handle != IntPtr.Zero)
							return;

						// Makes a java.lang.String local reference from value. It is deleted in
						// the finally once the constructor has run.
						IntPtr native_value = JNIEnv.NewString (value);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// The single slot carries the string reference created just above.
							__args [0] = new JniArgumentValue (native_value);
							var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
							SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
						} finally {
							// Only the string reference needs freeing here. The managed string is
							// not a Java peer, so there is nothing to keep alive.
							JNIEnv.DeleteLocalRef (native_value);
						}
					}

					// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig$FontInfo$GoogleFonts$Companion']"
					[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$GoogleFonts$Companion", DoNotGenerateAcw=true)]
					public sealed partial class Companion : global::Java.Lang.Object {


						/// <summary>
						/// Peer table for the companion object nested in GoogleFonts.
						/// </summary>
						static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$GoogleFonts$Companion", typeof (Companion));

						internal static new IntPtr class_ref {
							get {
								return _members.JniPeerType.PeerReference.Handle;
							}
						}

						[DebuggerBrowsable (DebuggerBrowsableState.Never)]
						[EditorBrowsable (EditorBrowsableState.Never)]
						public override global::Java.Interop.JniPeerMembers JniPeerMembers {
							get { return _members; }
						}

						[DebuggerBrowsable (DebuggerBrowsableState.Never)]
						[EditorBrowsable (EditorBrowsableState.Never)]
						protected override IntPtr ThresholdClass {
							get { return _members.JniPeerType.PeerReference.Handle; }
						}

						[DebuggerBrowsable (DebuggerBrowsableState.Never)]
						[EditorBrowsable (EditorBrowsableState.Never)]
						protected override global::System.Type ThresholdType {
							get { return _members.ManagedPeerType; }
						}

						/// <summary>
						/// Wraps an existing GoogleFonts companion handed back from Java.
						/// </summary>
						internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

						[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
						public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
						{
							// Returns early when a Java peer is already attached.
							if (Handle != IntPtr.Zero)
								return;

							try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								// The marker handle is passed, or Java null when the marker is
								// null.
								__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
								var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
								SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
								_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
							} finally {
								// Keeps the marker alive until the Java constructor returns.
								global::System.GC.KeepAlive (_constructor_marker);
							}
						}
					}
				}

				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig$FontInfo$Name']"
				[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Name", DoNotGenerateAcw=true)]
				public sealed partial class FontInfoName : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.IFontInfo {


					/// <summary>
					/// Peer table for the Name variant of FontInfo.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Name", typeof (FontInfoName));

					internal static new IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get { return _members; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps a Name object that already exists in Java.
					/// </summary>
					internal FontInfoName (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Same companion accessor as GoogleFonts has, read through the Name class's
					/// table.
					/// </summary>
					public static class InterfaceConsts {
						[Register ("Companion")]
						public static global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.FontInfoCompanion? Companion {
							get {
								// Same field id as in GoogleFonts: static Companion of type
								// FontInfo$Companion.
								const string __id = "Companion.Lcom/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Companion;";
								var __v = _members.StaticFields.GetObjectValue (__id);
								// Ownership of the local reference passes to GetObject, so it is
								// not deleted here.
								return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.FontInfoCompanion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
							}
						}
					}

					/// <summary>
					/// Creates a Name font description from four strings, a nullable weight and a
					/// style.
					/// </summary>
					[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;)V", "")]
					public unsafe FontInfoName (string? value, string? url, string? hash, string? family, global::Java.Lang.Integer? weight, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.FontStyle? style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
					{
						// Returns early when a Java peer is already attached.
						if (Handle != IntPtr.Zero)
							return;

						// Four Java strings are created before the try block, in parameter order:
						// value, url, hash, family. Each is a local reference freed in the
						// finally.
						IntPtr native_value = JNIEnv.NewString (value);
						IntPtr native_url = JNIEnv.NewString (url);
						IntPtr native_hash = JNIEnv.NewString (hash);
						IntPtr native_family = JNIEnv.NewString (family);
						try {
							// Six slots match the descriptor: the four strings, then the
							// java.lang.Integer weight, then the FontStyle style.
							JniArgumentValue* __args = stackalloc JniArgumentValue [6];
							__args [0] = new JniArgumentValue (native_value);
							__args [1] = new JniArgumentValue (native_url);
							__args [2] = new JniArgumentValue (native_hash);
							__args [3] = new JniArgumentValue (native_family);
							// weight is a boxed java.lang.Integer, so it can be absent. A null
							// weight is sent as Java null rather than as any number.
							__args [4] = new JniArgumentValue (weight == null ? IntPtr.Zero : ((global::Java.Lang.Object) weight).Handle);
							// style is passed by its peer handle, or as Java null.
							__args [5] = new JniArgumentValue (style == null ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
							// Any change to the parameter list must be made in this descriptor and
							// in the Finish call alike.
							var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;)V", ((object) this).GetType (), __args);
							SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;)V", this, __args);
						} finally {
							// The four string references are freed here. weight and style belong
							// to their own wrappers and are only kept alive.
							JNIEnv.DeleteLocalRef (native_value);
							JNIEnv.DeleteLocalRef (native_url);
							JNIEnv.DeleteLocalRef (native_hash);
							JNIEnv.DeleteLocalRef (native_family);
							global::System.GC.KeepAlive (weight);
							global::System.GC.KeepAlive (style);
						}
					}

					// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig$FontInfo$Name$Companion']"
					[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Name$Companion", DoNotGenerateAcw=true)]
					public sealed partial class Companion : global::Java.Lang.Object {


						/// <summary>
						/// Peer table for the companion object nested in Name.
						/// </summary>
						static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Name$Companion", typeof (Companion));

						internal static new IntPtr class_ref {
							get {
								return _members.JniPeerType.PeerReference.Handle;
							}
						}

						[DebuggerBrowsable (DebuggerBrowsableState.Never)]
						[EditorBrowsable (EditorBrowsableState.Never)]
						public override global::Java.Interop.JniPeerMembers JniPeerMembers {
							get { return _members; }
						}

						[DebuggerBrowsable (DebuggerBrowsableState.Never)]
						[EditorBrowsable (EditorBrowsableState.Never)]
						protected override IntPtr ThresholdClass {
							get { return _members.JniPeerType.PeerReference.Handle; }
						}

						[DebuggerBrowsable (DebuggerBrowsableState.Never)]
						[EditorBrowsable (EditorBrowsableState.Never)]
						protected override global::System.Type ThresholdType {
							get { return _members.ManagedPeerType; }
						}

						/// <summary>
						/// Wraps an existing Name companion handed back from Java.
						/// </summary>
						internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

						[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
						public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
						{
							// Returns early when a Java peer is already attached.
							if (Handle != IntPtr.Zero)
								return;

							try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								// The marker handle is passed, or Java null when it is null.
								__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
								var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
								SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
								_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
							} finally {
								// Keeps the marker alive through the Java call.
								global::System.GC.KeepAlive (_constructor_marker);
							}
						}
					}
				}

				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig$FontInfo']"
				[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo", DoNotGenerateAcw=true)]
				public abstract partial class FontInfo : global::Java.Lang.Object {
					/// <summary>
					/// Peer table for the Java FontInfo type itself. Here it is used only to read
					/// FontInfo's static Companion field.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo", typeof (FontInfo));

					/// <summary>
					/// Because the constructor is internal, types outside this assembly cannot
					/// derive from FontInfo. It calls no Java constructor.
					/// </summary>
					internal FontInfo () {}

					/// <summary>
					/// Reads the same static Companion field that the InterfaceConsts properties
					/// read, but through FontInfo's own table.
					/// </summary>
					[Register ("Companion")]
					public static global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.FontInfoCompanion? Companion {
						get {
							const string __id = "Companion.Lcom/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Companion;";
							var __v = _members.StaticFields.GetObjectValue (__id);
							// A Java null field comes back as null; otherwise a FontInfoCompanion
							// wrapper is returned that owns the local reference.
							return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.FontInfoCompanion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
				}

				[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo", DoNotGenerateAcw=true)]
				[Obsolete ("Use the 'FontInfo' type. This type will be removed in a future release.", error: true)]
				public abstract partial class FontInfoConsts : global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.FontInfo {
					/// <summary>
					/// The private constructor together with the error-level Obsolete attribute
					/// makes any use of this type fail to compile.
					/// </summary>
					private FontInfoConsts () : base ()
					{
					}
				}

				// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$AppConfig$FontsConfig$FontInfo']"
				[Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo", DoNotGenerateAcw=true)]
				public partial interface IFontInfo : IJavaObject {
				}

				/// <summary>
				/// Wraps a Java object as IFontInfo when no more specific managed type is used for
				/// it. It checks the object's type once and records its runtime class.
				/// </summary>
				[Register ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo", DoNotGenerateAcw=true)]
				internal class IFontInfoInvoker : global::Java.Lang.Object, IFontInfo {


					/// <summary>
					/// Static table for FontInfo, shared by all invokers and used for the type
					/// check in Validate.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo", typeof (IFontInfoInvoker));

					/// <summary>
					/// Per-instance global reference to the wrapped object's actual Java class.
					/// This invoker owns it and releases it in Dispose.
					/// </summary>
					IntPtr class_ref;

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						// Base-class code works against the FontInfo table through this property.
						get { return _members; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override IntPtr ThresholdClass {
						// Returns the instance's own recorded class rather than FontInfo, so it
						// reflects the concrete Java type.
						get { return class_ref; }
					}

					[DebuggerBrowsable (DebuggerBrowsableState.Never)]
					[EditorBrowsable (EditorBrowsableState.Never)]
					protected override global::System.Type ThresholdType {
						// The managed type comes from the shared FontInfo table.
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Handle of the FontInfo class, used as the expected type in Validate.
					/// </summary>
					static IntPtr java_class_ref {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					/// <summary>
					/// Wraps the handle as IFontInfo through the runtime's GetObject. The transfer
					/// value decides who owns the passed reference.
					/// </summary>
					public static IFontInfo? GetObject (IntPtr handle, JniHandleOwnership transfer)
					{
						return global::Java.Lang.Object.GetObject<IFontInfo> (handle, transfer);
					}

					/// <summary>
					/// Runs as the argument to the base constructor, so a handle of the wrong Java
					/// type is rejected before this wrapper binds it.
					/// </summary>
					static IntPtr Validate (IntPtr handle)
					{
						// IsInstanceOf accepts the class itself as well as its subclasses and
						// implementers. The message names the received Java class beside the
						// expected one.
						if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
							throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
									JNIEnv.GetClassNameFromInstance (handle), "com.fenmevel.purchases.UiConfig.AppConfig.FontsConfig.FontInfo"));
						// On success the handle is returned unchanged for the base constructor.
						return handle;
					}

					/// <summary>
					/// Deletes the class global reference once and sets the field to zero, so a
					/// second Dispose skips the delete. After that, the base class releases the
					/// object itself.
					/// </summary>
					protected override void Dispose (bool disposing)
					{
						if (this.class_ref != IntPtr.Zero)
							JNIEnv.DeleteGlobalRef (this.class_ref);
						// Zeroing also makes ThresholdClass return zero once the invoker has been
						// disposed.
						this.class_ref = IntPtr.Zero;
						// The base dispose runs last, after this invoker's own reference is gone.
						base.Dispose (disposing);
					}

					/// <summary>
					/// Validate checks the handle and the base constructor binds it before this
					/// body runs. The body then asks JNI for the object's class, keeps a global
					/// copy and drops the local one, because a local reference is valid only within
					/// the current native frame.
					/// </summary>
					public IFontInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
					{
						IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
						this.class_ref = JNIEnv.NewGlobalRef (local_ref);
						JNIEnv.DeleteLocalRef (local_ref);
					}
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$Companion']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {


			/// <summary>
			/// Peer table for UiConfig's companion object.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$Companion", typeof (Companion));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing UiConfig companion handed back from Java.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker handle is passed, or Java null when the marker is null.
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the newly bound companion object.
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker alive until the Java call returns.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$VariableConfig']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$VariableConfig", DoNotGenerateAcw=true)]
		public sealed partial class VariableConfig : global::Java.Lang.Object {


			/// <summary>
			/// Peer table for VariableConfig's Java class nested in UiConfig.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$VariableConfig", typeof (VariableConfig));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a VariableConfig object that already exists in Java.
			/// </summary>
			internal VariableConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe VariableConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// Start, SetHandle and Finish run in the same order as in UiConfig().
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$VariableConfig']/constructor[@name='UiConfig.VariableConfig' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.util.Map']]"
			[Register (".ctor", "(Ljava/util/Map;Ljava/util/Map;)V", "")]
			public unsafe VariableConfig (global::System.Collections.Generic.IDictionary<string, string>? variableCompatibilityMap, global::System.Collections.Generic.IDictionary<string, string>? functionCompatibilityMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// Both string-to-string dictionaries are converted to java.util.Map local
				// references before the try block and freed in the finally.
				IntPtr native_variableCompatibilityMap = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (variableCompatibilityMap);
				IntPtr native_functionCompatibilityMap = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (functionCompatibilityMap);
				try {
					// variableCompatibilityMap goes in the first slot and functionCompatibilityMap
					// in the second. The (Map, Map) descriptor cannot tell them apart, so
					// exchanging them would compile and run with the meanings swapped.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_variableCompatibilityMap);
					__args [1] = new JniArgumentValue (native_functionCompatibilityMap);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;Ljava/util/Map;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;Ljava/util/Map;)V", this, __args);
				} finally {
					// Frees both map references, even if the Java constructor throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_variableCompatibilityMap);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_functionCompatibilityMap);
					// Keeps the managed dictionaries reachable until the Java call is done.
					global::System.GC.KeepAlive (variableCompatibilityMap);
					global::System.GC.KeepAlive (functionCompatibilityMap);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='UiConfig$VariableConfig$Companion']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/UiConfig$VariableConfig$Companion", DoNotGenerateAcw=true)]
			public sealed partial class Companion : global::Java.Lang.Object {


				/// <summary>
				/// Peer table for the companion object nested in VariableConfig.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/UiConfig$VariableConfig$Companion", typeof (Companion));

				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing VariableConfig companion handed back from Java.
				/// </summary>
				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when a Java peer is already attached.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The marker handle is passed, or Java null when the marker is null.
						__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						// Keeps the marker alive until the Java constructor has returned.
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}
			}
		}
	}
}
