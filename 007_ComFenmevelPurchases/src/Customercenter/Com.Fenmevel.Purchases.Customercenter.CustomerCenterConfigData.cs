/*
 * Exposes Java enum types and Kotlin companion objects to .NET as managed wrappers that forward
 * each call over JNI. Each wrapper type keeps one static JniPeerMembers table built from its Java
 * class name, and its static field getters, valueOf, values, string accessors and companion
 * methods all look up Java members through that table. Returned local references are handed to the
 * runtime, which wraps them as managed objects, strings or arrays and releases the reference.
 * CommonLocalizedString and VariableName offer each constant as a static property plus lookup by
 * name, a full listing and a string accessor. No managed state exists besides those tables, so
 * every read crosses into Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Customercenter {

	public partial class CustomerCenterConfigData {
		public sealed partial class Localization : global::Java.Lang.Object {

			public sealed partial class CommonLocalizedString : global::Java.Lang.Enum {

				/// <summary>
				/// JNI handle of the Java class behind this enum wrapper, taken from the shared
				/// member table; it is static, so it is valid before any instance exists and is the
				/// same for all instances.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the Java.Lang.Object base class this type's own member table, so that
				/// instance calls made through the base resolve against this Java class and not
				/// against java.lang.Enum.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code, not operating on IJavaPeerable.")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeCompletion", "CC0033:Dispose Member", Justification = "Instance is re-created unless reference is valid.")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
				}

				/// <summary>
				/// Class handle the runtime treats as the bound Java class when it dispatches calls
				/// on an instance; it comes from the same table as class_ref, so both always name
				/// one class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed type the runtime compares an instance's real type against to tell this
				/// bound type from a managed subclass; because this class is sealed, every instance
				/// matches it.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used by the runtime when a Java reference to one of the enum constants must be
				/// wrapped; transfer states whether the new wrapper takes over the reference and
				/// frees it later or leaves it to its current owner.
				/// </summary>
				internal CommonLocalizedString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='SUB_EARLIEST_EXPIRATION']"
				[Register ("SUB_EARLIEST_EXPIRATION")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString SubEarliestExpiration {
					get {
						// Each read asks JNI for the static field by name and type signature, gets
						// back a fresh local reference, and GetObject wraps it with
						// TransferLocalRef so the wrapper owns and frees that reference. Nothing
						// is cached here, so repeated reads repeat the JNI lookup; callers in a
						// loop can hold the result in a local.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("SUB_EARLIEST_EXPIRATION.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='SUB_EARLIEST_RENEWAL']"
				[Register ("SUB_EARLIEST_RENEWAL")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString SubEarliestRenewal {
					get {
						// Same path as SubEarliestExpiration; the text before the dot must match
						// the Java constant exactly, since a wrong name only fails when JNI looks
						// the field up at run time, not at compile time.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("SUB_EARLIEST_RENEWAL.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='SUB_EXPIRED']"
				[Register ("SUB_EXPIRED")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString SubExpired {
					get {
						// Reads the SUB_EXPIRED constant through JNI on every access;
						// ValueOf("SUB_EXPIRED") resolves to the same Java constant.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("SUB_EXPIRED.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='TRY_CHECK_RESTORE']"
				[Register ("TRY_CHECK_RESTORE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString TryCheckRestore {
					get {
						// Field name and signature are joined with a dot into one lookup key,
						// which the member table uses to find and reuse the field ID.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("TRY_CHECK_RESTORE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='UNKNOWN_STORE']"
				[Register ("UNKNOWN_STORE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString UnknownStore {
					get {
						// Like the other constants, the signature after the dot names this enum's
						// own class, because Java enum constants are static fields of their enum
						// type.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("UNKNOWN_STORE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='UPDATE_WARNING_DESCRIPTION']"
				[Register ("UPDATE_WARNING_DESCRIPTION")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString UpdateWarningDescription {
					get {
						// Fetches UPDATE_WARNING_DESCRIPTION from Java on every access; the
						// wrapper takes ownership of the local reference JNI returns.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("UPDATE_WARNING_DESCRIPTION.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='UPDATE_WARNING_IGNORE']"
				[Register ("UPDATE_WARNING_IGNORE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString UpdateWarningIgnore {
					get {
						// Static field read with a transferred local reference, so no explicit
						// DeleteLocalRef is needed here, unlike the string argument path in
						// ValueOf.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("UPDATE_WARNING_IGNORE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='UPDATE_WARNING_TITLE']"
				[Register ("UPDATE_WARNING_TITLE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString UpdateWarningTitle {
					get {
						// Returns the UPDATE_WARNING_TITLE constant; its fallback text can be read
						// through DefaultValue on the returned instance.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("UPDATE_WARNING_TITLE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='UPDATE_WARNING_UPDATE']"
				[Register ("UPDATE_WARNING_UPDATE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString UpdateWarningUpdate {
					get {
						// Reads UPDATE_WARNING_UPDATE on each access, going through the shared
						// _members table like every other constant getter.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("UPDATE_WARNING_UPDATE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='WEB_STORE']"
				[Register ("WEB_STORE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString WebStore {
					get {
						// Returns the WEB_STORE constant freshly fetched over JNI.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("WEB_STORE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='WEB_SUBSCRIPTION_MANAGE']"
				[Register ("WEB_SUBSCRIPTION_MANAGE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString WebSubscriptionManage {
					get {
						// Returns WEB_SUBSCRIPTION_MANAGE; renaming the Java constant requires
						// changing both the Register name and this lookup key.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("WEB_SUBSCRIPTION_MANAGE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='YOU_HAVE_LIFETIME']"
				[Register ("YOU_HAVE_LIFETIME")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString YouHaveLifetime {
					get {
						// Returns the YOU_HAVE_LIFETIME constant from Java on every read.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("YOU_HAVE_LIFETIME.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/field[@name='YOU_HAVE_PROMO']"
				[Register ("YOU_HAVE_PROMO")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString YouHavePromo {
					get {
						// Returns YOU_HAVE_PROMO; like every getter above, it depends on _members
						// having been initialized, which the static initializer guarantees before
						// first use.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (_members.StaticFields.GetObjectValue ("YOU_HAVE_PROMO.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Shared member table for this enum, created once per type from its JNI class
				/// name; the $ separators are how nested classes are named in JNI. All field and
				/// method lookups in this class go through it, and it caches the IDs it resolves.
				/// </summary>
				private static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString", typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString));

				/// <summary>
				/// Per-constant text taken from the Java getter; an instance is required, so read
				/// it from one of the static constants or a ValueOf result.
				/// </summary>
				public unsafe string DefaultValue {
					// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/method[@name='getDefaultValue' and count(parameter)=0]"
					[Register ("getDefaultValue", "()Ljava/lang/String;", "")]
					get {
						const string __id = "getDefaultValue.()Ljava/lang/String;";
				
						// Calls getDefaultValue non-virtually on this object's Java peer with no
						// arguments, so the exact method on this Java class runs and no override
						// is searched for.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						// Turns the returned java.lang.String into a .NET string and, through
						// TransferLocalRef, frees the local reference the call produced.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;", "")]
				public static unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString ValueOf (string? value)
				{
					// Key joins the Java method name and its JNI signature, taking a String and
					// returning this enum type, so the member table can find the static valueOf
					// overload.
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;";
					// Creates a Java string and a local reference for the argument; that reference
					// must be freed by hand, which the finally block does.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// Argument buffer lives on the stack for just this call, so no heap
						// allocation is made and nothing outlives the JNI invocation.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// Java's enum valueOf matches names exactly and case-sensitively:
						// "SUB_EXPIRED" returns the same constant as SubExpired, while
						// "sub_expired" or an unknown name makes Java throw, and the throw
						// surfaces here as an exception.
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						// Wraps the returned constant and takes ownership of its local reference,
						// so the only reference left to free is the argument string.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Runs whether valueOf returned or threw, so a failed lookup still frees
						// the argument string's local reference.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString']/method[@name='values' and count(parameter)=0]"
				[Register ("values", "()[Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;", "")]
				public static unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString[] Values ()
				{
					// Lists every constant of the Java enum; Java's values returns a new array on
					// each call in declaration order.
					const string __id = "values.()[Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;";
				
						// Static call with no arguments, so a null argument pointer is passed.
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
						// Converts the Java array into a managed array of CommonLocalizedString
						// wrappers; the element type argument tells the conversion which wrapper
						// to build for each item.
						return (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString));
				}

				[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString$Companion", DoNotGenerateAcw=true)]
				public sealed partial class Companion : global::Java.Lang.Object {

					/// <summary>
					/// Class handle of the Kotlin companion object nested in CommonLocalizedString;
					/// this wrapper exposes no methods besides its constructors.
					/// </summary>
					internal new static IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					/// <summary>
					/// Routes base-class member lookups to the companion's own member table instead
					/// of the enum's table.
					/// </summary>
					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code, not operating on IJavaPeerable.")]
					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeCompletion", "CC0033:Dispose Member", Justification = "Instance is re-created unless reference is valid.")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get {
							return _members;
						}
					}

					/// <summary>
					/// JNI handle of the companion's Java class, used by the runtime to dispatch
					/// calls on this wrapper.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					/// <summary>
					/// Always the companion's managed type; this class is sealed, so no managed
					/// subclass can differ from it.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing Java companion reference, for example one the runtime
					/// receives from Java code, without running any Java constructor.
					/// </summary>
					internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Member table for the companion class, separate from the enum's table because
					/// JNI resolves members per class.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString$Companion", typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString.Companion));

					// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$CommonLocalizedString$Companion']/constructor[@name='CustomerCenterConfigData.Localization.CommonLocalizedString.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
					[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
						: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
					{
						// The base call starts with no Java object; if a handle is already set, a
						// Java object already exists for this wrapper and creating another would
						// leave two Java objects for one wrapper, so the constructor stops.
						if (Handle != IntPtr.Zero)
							return;

						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// A null marker is passed to Java as a null reference; otherwise the
							// marker's own JNI handle is used as the single argument.
							__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							// First step of construction: allocates the Java object for the
							// signature taking one DefaultConstructorMarker, using GetType so the
							// runtime can tell whether a managed subclass is being created.
							var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
							// Binds the new Java object to this wrapper and takes over its local
							// reference; this must happen before FinishCreateInstance, which calls
							// the constructor on that object.
							SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
							// Second step: runs the Java constructor on the object just bound,
							// with the same signature and arguments used to allocate it.
							_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
						} finally {
							// Keeps the marker wrapper alive until the JNI calls are done, because
							// only its raw handle was placed in the argument buffer and collecting
							// it earlier could free that handle mid-call.
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}

				}
				[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString$WhenMappings", DoNotGenerateAcw=true)]
				public sealed partial class WhenMappings : global::Java.Lang.Object {

					/// <summary>
					/// Class handle for WhenMappings, a Java class this wrapper exposes with no
					/// fields or methods, only the standard peer members.
					/// </summary>
					internal new static IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					/// <summary>
					/// Returns the WhenMappings member table so base-class lookups resolve against
					/// this Java class.
					/// </summary>
					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code, not operating on IJavaPeerable.")]
					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeCompletion", "CC0033:Dispose Member", Justification = "Instance is re-created unless reference is valid.")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get {
							return _members;
						}
					}

					/// <summary>
					/// JNI handle of the WhenMappings Java class, read from its member table.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					/// <summary>
					/// Managed type paired with that class handle; the class is sealed, so
					/// instances always match it.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// The only way to get an instance: the runtime wraps an existing Java
					/// reference, and transfer says who frees it.
					/// </summary>
					internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Member table keyed by the WhenMappings JNI name, built once on first use of
					/// the type.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString$WhenMappings", typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.CommonLocalizedString.WhenMappings));
				}
			}

			[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$Companion", DoNotGenerateAcw=true)]
			public sealed partial class Companion : global::Java.Lang.Object {

				/// <summary>
				/// Class handle for the companion object of Localization itself, distinct from the
				/// companions nested in the two enums.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Supplies the Localization companion's member table to the Java.Lang.Object base.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code, not operating on IJavaPeerable.")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeCompletion", "CC0033:Dispose Member", Justification = "Instance is re-created unless reference is valid.")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
				}

				/// <summary>
				/// JNI handle of the Localization companion class, used for call dispatch.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed type the runtime checks instances against; it is fixed because the class
				/// is sealed.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java reference to the Localization companion without
				/// constructing a new Java object.
				/// </summary>
				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Lookup table for the Localization companion, resolved by its JNI class name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$Companion", typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.Companion));

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$Companion']/constructor[@name='CustomerCenterConfigData.Localization.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when a Java object is already attached, so the two-step
					// creation below runs only when this wrapper starts without a Java peer.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// One argument, the DefaultConstructorMarker; null becomes a Java null
						// reference.
						__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						// Allocates the Java companion object; SetHandle and FinishCreateInstance
						// must follow in that order.
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
						// Attaches the new object to this wrapper, which now owns the reference.
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						// Invokes the Java constructor on the attached object.
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						// Holds the marker wrapper until the constructor call has returned.
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}

			}

			[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName", DoNotGenerateAcw=true)]
			public sealed partial class VariableName : global::Java.Lang.Enum {

				/// <summary>
				/// Class handle for the VariableName enum, whose constants pair with string
				/// identifiers exposed by Identifier.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class the VariableName member table, so inherited Enum calls
				/// resolve on this class.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code, not operating on IJavaPeerable.")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeCompletion", "CC0033:Dispose Member", Justification = "Instance is re-created unless reference is valid.")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
				}

				/// <summary>
				/// JNI handle of the VariableName Java class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed VariableName type; sealed, so every instance's real type equals it.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java VariableName constant, as done by GetObject when a getter
				/// or ValueOf returns one.
				/// </summary>
				internal VariableName (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName']/field[@name='PRICE']"
				[Register ("PRICE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName Price {
					get {
						// Reads the PRICE constant over JNI on every access and wraps the returned
						// local reference.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName> (_members.StaticFields.GetObjectValue ("PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName']/field[@name='SUB_OFFER_DURATION']"
				[Register ("SUB_OFFER_DURATION")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName SubOfferDuration {
					get {
						// Reads SUB_OFFER_DURATION; the suffixed SUB_OFFER_DURATION_2 below is a
						// separate Java constant with its own field lookup.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName> (_members.StaticFields.GetObjectValue ("SUB_OFFER_DURATION.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName']/field[@name='SUB_OFFER_DURATION_2']"
				[Register ("SUB_OFFER_DURATION_2")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName SubOfferDuration2 {
					get {
						// Reads SUB_OFFER_DURATION_2; the _2 suffix is part of the Java field name
						// and must stay in the lookup key.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName> (_members.StaticFields.GetObjectValue ("SUB_OFFER_DURATION_2.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName']/field[@name='SUB_OFFER_PRICE']"
				[Register ("SUB_OFFER_PRICE")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName SubOfferPrice {
					get {
						// Reads SUB_OFFER_PRICE fresh from Java each time.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName> (_members.StaticFields.GetObjectValue ("SUB_OFFER_PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName']/field[@name='SUB_OFFER_PRICE_2']"
				[Register ("SUB_OFFER_PRICE_2")]
				public static global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName SubOfferPrice2 {
					get {
						// Reads SUB_OFFER_PRICE_2, distinct from SUB_OFFER_PRICE.
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName> (_members.StaticFields.GetObjectValue ("SUB_OFFER_PRICE_2.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Member table for VariableName, shared by its constant getters, Identifier,
				/// ValueOf and Values.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName", typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName));

				/// <summary>
				/// String identifier the Java enum attaches to each constant;
				/// VariableName.Companion.ValueOfIdentifier takes such a string and returns a
				/// constant.
				/// </summary>
				public unsafe string Identifier {
					// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName']/method[@name='getIdentifier' and count(parameter)=0]"
					[Register ("getIdentifier", "()Ljava/lang/String;", "")]
					get {
						const string __id = "getIdentifier.()Ljava/lang/String;";
				
						// Non-virtual call to getIdentifier on this constant's Java peer, with no
						// arguments.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						// Converts the Java string and frees the local reference it came in.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;", "")]
				public static unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName ValueOf (string? value)
				{
					// Lookup key for the static valueOf taking a String and returning
					// VariableName.
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;";
					// Local reference for the argument string, freed in the finally block.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// Looks a constant up by its Java name: ValueOf("PRICE") yields the same
						// constant as Price, and a name that matches no constant makes Java throw.
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Frees the argument string's local reference on both the normal and the
						// exception path.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName']/method[@name='values' and count(parameter)=0]"
				[Register ("values", "()[Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;", "")]
				public static unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName[] Values ()
				{
					// Lists all VariableName constants in declaration order as a new array on each
					// call.
					const string __id = "values.()[Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;";
				
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
						// Builds a managed VariableName array from the Java array and takes over
						// the array's local reference.
						return (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName));
				}

				[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName$Companion", DoNotGenerateAcw=true)]
				public sealed partial class Companion : global::Java.Lang.Object {

					/// <summary>
					/// Class handle of the companion nested in VariableName, the type that owns
					/// ValueOfIdentifier.
					/// </summary>
					internal new static IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					/// <summary>
					/// Routes base-class lookups to this companion's member table.
					/// </summary>
					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code, not operating on IJavaPeerable.")]
					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeCompletion", "CC0033:Dispose Member", Justification = "Instance is re-created unless reference is valid.")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get {
							return _members;
						}
					}

					/// <summary>
					/// JNI handle of the VariableName companion class.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					/// <summary>
					/// Managed type for the VariableName companion; sealed, so it never differs per
					/// instance.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing Java companion instance, the usual way to obtain one on
					/// which to call ValueOfIdentifier.
					/// </summary>
					internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Member table for the VariableName companion, used by its constructor and
					/// ValueOfIdentifier.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName$Companion", typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName.Companion));

					// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName$Companion']/constructor[@name='CustomerCenterConfigData.Localization.VariableName.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
					[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
						: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
					{
						// Skips construction when a Java object is already attached to this
						// wrapper.
						if (Handle != IntPtr.Zero)
							return;

						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// Passes the marker's handle, or a Java null when the marker is null.
							__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							// Allocates the Java companion object for the one-argument constructor
							// signature.
							var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
							// Attaches the allocated object before its constructor runs.
							SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
							// Runs the Java constructor on the attached object.
							_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
						} finally {
							// Keeps the marker alive until both creation steps have finished.
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.customercenter']/class[@name='CustomerCenterConfigData$Localization$VariableName$Companion']/method[@name='valueOfIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Register ("valueOfIdentifier", "(Ljava/lang/String;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;", "")]
					public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName ValueOfIdentifier (string identifier)
					{
						// Lookup key for valueOfIdentifier, an instance method on the companion,
						// not a static method on the enum.
						const string __id = "valueOfIdentifier.(Ljava/lang/String;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$VariableName;";
						// Java string for the identifier; its local reference is released in
						// finally.
						IntPtr native_identifier = JNIEnv.NewString (identifier);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_identifier);
							// Calls valueOfIdentifier non-virtually on this companion's Java
							// object, so the companion instance must already be attached to a Java
							// peer.
							var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
							return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization.VariableName> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
							// Frees the identifier string's local reference whether or not the
							// call threw.
							JNIEnv.DeleteLocalRef (native_identifier);
						}
					}

				}
			}
		}

		[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Screen", DoNotGenerateAcw=true)]
		public sealed partial class Screen : global::Java.Lang.Object {

			/// <summary>
			/// Class handle of the Java Screen class nested in CustomerCenterConfigData, read from
			/// the type's member table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class the Screen member table, so any inherited call on a Screen
			/// resolves against the Screen Java class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code, not operating on IJavaPeerable.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeCompletion", "CC0033:Dispose Member", Justification = "Instance is re-created unless reference is valid.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
		}
	}
}
