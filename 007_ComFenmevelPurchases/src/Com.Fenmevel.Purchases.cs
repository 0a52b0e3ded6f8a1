/*
 * Exposes a Java purchases class, its Kotlin companion object and a nested mapping class to C# as
 * managed peer wrappers that work over JNI. Each bound property or method builds a key from the
 * Java method name and signature and looks it up through its class's static _members table. It
 * marshals any arguments into a stack-allocated JniArgumentValue array and calls the Java member
 * through InstanceMethods or StaticMethods. Returned references are wrapped with GetObject or
 * converted with JNIEnv.GetString, which take over the local reference; temporary local references
 * for strings, lists and maps are deleted in finally blocks, and object arguments are kept alive
 * until the call returns. Outside this assembly, instances come from Java calls such as Configure
 * or SharedInstance, because the outer class's only constructor is internal. The
 * UpdatedCustomerInfo event layers C# handlers over the single Java listener slot that the
 * UpdatedCustomerInfoListener property reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/Purchases", DoNotGenerateAcw=true)]
	public sealed class FenmeVelPurchases : global::Java.Lang.Object {

		/// <summary>
		/// Member table for the outer Java class, keyed by the "name.signature" strings used below.
		/// Companion and WhenMappings each build their own table for their own Java class name, so
		/// a key resolves only against the class whose table it is passed to. The managed type
		/// given here is what ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/Purchases", typeof (FenmeVelPurchases));

		/// <summary>
		/// Raw jclass handle for this wrapper's Java class, read through _members. The new modifier
		/// hides the inherited member of the same name, so code in this assembly that asks this
		/// type for its class gets this class and not a base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// No caching here beyond what _members does itself: each read asks the member
				// table for its peer type's reference.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the same member table the methods below use, so
		/// base-class plumbing resolves against this Java class. The attributes only hide this
		/// infrastructure member from debugger views and editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static table, so every instance shares one table; nothing in it is
			// specific to a single object.
			get { return _members; }
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper is bound to, taken from
		/// the same table as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as class_ref, read through the same path, so both always name the same
			// Java class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed side of the binding that pairs with ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the type passed when _members was built at the top of the class,
			// which is FenmeVelPurchases itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the given reference (GetObject passes TransferLocalRef) or leaves it with the caller.
		/// Being internal and the only constructor, it keeps code outside the assembly from making
		/// an instance with no Java object behind it.
		/// </summary>
		internal FenmeVelPurchases (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getAllowSharingPlayStoreAccount' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("getAllowSharingPlayStoreAccount", "()Z", "")]
		public unsafe bool AllowSharingPlayStoreAccount {
			// Reads the flag by calling the Java getter on this instance. The signature "()Z"
			// means no parameters and a Java boolean result, which arrives as a C# bool with no
			// reference to release.
			get {
				const string __id = "getAllowSharingPlayStoreAccount.()Z";
				// Null is passed for the argument pointer because the Java signature takes no
				// parameters.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			// The setter binds a different Java method with signature "(Z)V", so it keeps its own
			// key. No managed backing field exists, so a value written here is only visible to the
			// getter through whatever Java stores.
			set {
				const string __id = "setAllowSharingPlayStoreAccount.(Z)V";
				// A one-slot argument array on the stack. It lives only for this call and needs no
				// cleanup, unlike the reference arguments elsewhere that need finally blocks.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool is stored as a primitive, so nothing here holds a reference that would
				// need deleting or keeping alive.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getAppUserID' and count(parameter)=0]"
		[Register ("getAppUserID", "()Ljava/lang/String;", "")]
		public unsafe string AppUserID {
			// Read-only: only the Java getter is bound, and each read makes a fresh call.
			get {
				const string __id = "getAppUserID.()Ljava/lang/String;";
				// __rm is a local reference to a java.lang.String, or a null reference if Java
				// returned null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a C# string and, because of
				// TransferLocalRef, releases the local reference. A null reference gives a null C#
				// string even though the property is declared non-nullable.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getCurrentConfiguration' and count(parameter)=0]"
		[Register ("getCurrentConfiguration", "()Lcom/fenmevel/purchases/PurchasesConfiguration;", "")]
		public unsafe global::Com.Fenmevel.Purchases.PurchasesConfiguration CurrentConfiguration {
			// Read-only view of the configuration object held on the Java side.
			get {
				const string __id = "getCurrentConfiguration.()Lcom/fenmevel/purchases/PurchasesConfiguration;";
				// The signature tells JNI to expect an object of the PurchasesConfiguration class.
				// The local reference in __rm is handed to GetObject on the next line, so it is
				// not deleted here.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject returns the managed wrapper already tied to this Java object if one
				// exists, or creates a PurchasesConfiguration wrapper. TransferLocalRef gives it
				// the local reference, and a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchasesConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getCustomerCenterListener' and count(parameter)=0]"
		[Register ("getCustomerCenterListener", "()Lcom/fenmevel/purchases/customercenter/CustomerCenterListener;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.ICustomerCenterListener CustomerCenterListener {
			// Getter and setter share one Java listener slot through a matching get/set pair of
			// Java methods.
			get {
				const string __id = "getCustomerCenterListener.()Lcom/fenmevel/purchases/customercenter/CustomerCenterListener;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Asks for an interface type, so GetObject returns an object implementing
				// ICustomerCenterListener around the Java reference, or null if Java holds none.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.ICustomerCenterListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter sends the listener's Java handle; it keeps no managed copy of the value.
			set {
				const string __id = "setCustomerCenterListener.(Lcom/fenmevel/purchases/customercenter/CustomerCenterListener;)V";
				// try/finally makes KeepAlive run even if the Java call throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Interface-typed values are cast to Java.Lang.Object to reach Handle, so an
					// implementation that does not derive from Java.Lang.Object throws
					// InvalidCastException here. A null value is sent as a null Java reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed peer reachable until after the Java call, so the GC cannot
					// finalize it and release its handle while Java is still reading the argument.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getDebugLogsEnabled' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("getDebugLogsEnabled", "()Z", "")]
		public unsafe static bool DebugLogsEnabled {
			// Static: no instance is passed and the call goes to the Java class itself through
			// StaticMethods, so it needs no object from Configure or SharedInstance.
			get {
				const string __id = "getDebugLogsEnabled.()Z";
				// InvokeBooleanMethod on StaticMethods takes only the key and arguments; there is
				// no receiver.
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
			set {
				// Separate Java setter with a boolean parameter; the flag lives on the Java side
				// only.
				const string __id = "setDebugLogsEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Static void call. The Companion class below reaches a Java method with the same
				// name as an instance call on the companion object instead.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getFinishTransactions' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("getFinishTransactions", "()Z", "")]
		public unsafe bool FinishTransactions {
			// Instance getter; this flag belongs to the object, unlike the static logging flag
			// above.
			get {
				const string __id = "getFinishTransactions.()Z";
				// Direct call on this exact Java class, returning a primitive boolean.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			// Sets the Java flag on this instance; the managed wrapper holds no copy.
			set {
				const string __id = "setFinishTransactions.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// No finally block is needed because the only argument is a primitive.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getFrameworkVersion' and count(parameter)=0]"
		[Register ("getFrameworkVersion", "()Ljava/lang/String;", "")]
		public unsafe static string FrameworkVersion {
			// Static read of a string; it needs no instance.
			get {
				const string __id = "getFrameworkVersion.()Ljava/lang/String;";
				// The result is a local reference to a Java string, or null, which GetString
				// consumes on the next line.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef frees the local reference after copying; a null reference
				// yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='isAnonymous' and count(parameter)=0]"
		[Register ("isAnonymous", "()Z", "")]
		public unsafe bool IsAnonymous {
			// Read-only: only the Java is-getter is bound, with no setter key.
			get {
				const string __id = "isAnonymous.()Z";
				// Each read calls Java, so the answer can change between reads if the Java state
				// changes, for example after a log-in or log-out call.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='isConfigured' and count(parameter)=0]"
		[Register ("isConfigured", "()Z", "")]
		public unsafe static bool IsConfigured {
			// Static boolean query on the class. It needs no instance, unlike the instance
			// getters, which need an object from Configure or SharedInstance.
			get {
				const string __id = "isConfigured.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getLogHandler' and count(parameter)=0]"
		[Register ("getLogHandler", "()Lcom/fenmevel/purchases/LogHandler;", "")]
		public unsafe static global::Com.Fenmevel.Purchases.ILogHandler LogHandler {
			// Static get/set pair for the handler that Java holds class-wide.
			get {
				const string __id = "getLogHandler.()Lcom/fenmevel/purchases/LogHandler;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the returned reference as ILogHandler, or gives null when Java returns
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.ILogHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Setter: the handler object must be a Java-backed peer, because its handle is what
			// Java receives.
			set {
				const string __id = "setLogHandler.(Lcom/fenmevel/purchases/LogHandler;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Cast to Java.Lang.Object to reach Handle; a C# object that implements
					// ILogHandler without deriving from Java.Lang.Object fails with
					// InvalidCastException before any Java call.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Static void call; no receiver is passed.
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Runs whether or not the call threw, so the handler's peer cannot be
					// collected mid-call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getLogLevel' and count(parameter)=0]"
		[Register ("getLogLevel", "()Lcom/fenmevel/purchases/LogLevel;", "")]
		public unsafe static global::Com.Fenmevel.Purchases.LogLevel LogLevel {
			// Static log level, wrapped as the LogLevel class and not as a C# enum, so values are
			// Java objects compared by reference on the Java side.
			get {
				const string __id = "getLogLevel.()Lcom/fenmevel/purchases/LogLevel;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject may give back an existing wrapper for the same Java object; a null
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "setLogLevel.(Lcom/fenmevel/purchases/LogLevel;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is cast to object before the null test, so the comparison is a
					// plain reference check even if LogLevel declares its own == operator.
					// Interface-typed values, as in the listener setters, skip the cast because
					// interfaces cannot declare operators.
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the LogLevel wrapper alive for the duration of the static call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getPlatformInfo' and count(parameter)=0]"
		[Register ("getPlatformInfo", "()Lcom/fenmevel/purchases/common/PlatformInfo;", "")]
		public unsafe static global::Com.Fenmevel.Purchases.Common.PlatformInfo PlatformInfo {
			// Static get/set pair for a platform-info object kept by Java.
			get {
				const string __id = "getPlatformInfo.()Lcom/fenmevel/purchases/common/PlatformInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// A null Java result gives null, even though the property type is non-nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Common.PlatformInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "setPlatformInfo.(Lcom/fenmevel/purchases/common/PlatformInfo;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// PlatformInfo is a class, so its Handle is read directly with no cast; a null
					// value sends a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// KeepAlive covers only the call itself, not how long Java keeps the object
					// afterwards.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getProxyURL' and count(parameter)=0]"
		[Register ("getProxyURL", "()Ljava/net/URL;", "")]
		public unsafe static global::Java.Net.URL ProxyURL {
			// Static proxy setting exposed as a Java URL object, not a C# Uri, so callers build
			// and read it with the Java.Net.URL API.
			get {
				const string __id = "getProxyURL.()Ljava/net/URL;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the returned reference as Java.Net.URL; null stays null.
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "setProxyURL.(Ljava/net/URL;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Reference-only null test through the object cast, then the URL's Java handle
					// is sent.
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the URL wrapper alive until the static call returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getPurchasesAreCompletedBy' and count(parameter)=0]"
		[Register ("getPurchasesAreCompletedBy", "()Lcom/fenmevel/purchases/PurchasesAreCompletedBy;", "")]
		public unsafe global::Com.Fenmevel.Purchases.PurchasesAreCompletedBy PurchasesAreCompletedBy {
			// Instance get/set pair; the value is an object of the PurchasesAreCompletedBy class,
			// not a C# enum.
			get {
				const string __id = "getPurchasesAreCompletedBy.()Lcom/fenmevel/purchases/PurchasesAreCompletedBy;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Takes over the local reference from the call, so no explicit delete follows.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchasesAreCompletedBy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "setPurchasesAreCompletedBy.(Lcom/fenmevel/purchases/PurchasesAreCompletedBy;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same reference-only null test as the other class-typed setters, then the
					// handle is passed to the instance setter.
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the value wrapper reachable through the Java call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getSharedInstance' and count(parameter)=0]"
		[Register ("getSharedInstance", "()Lcom/fenmevel/purchases/Purchases;", "")]
		public unsafe static global::Com.Fenmevel.Purchases.FenmeVelPurchases SharedInstance {
			// Static getter returning the Java-side shared object wrapped as FenmeVelPurchases.
			// Repeated reads can return the same managed wrapper when GetObject finds an existing
			// peer for that Java object.
			get {
				const string __id = "getSharedInstance.()Lcom/fenmevel/purchases/Purchases;";
				// Static object call with no arguments; the returned local reference goes straight
				// to GetObject.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// A null Java result yields null despite the non-nullable declared type, so
				// callers that use the result must be ready for null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.FenmeVelPurchases> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getStore' and count(parameter)=0]"
		[Register ("getStore", "()Lcom/fenmevel/purchases/Store;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Store Store {
			// Read-only: Java reports which store this instance uses, as a Store object.
			get {
				const string __id = "getStore.()Lcom/fenmevel/purchases/Store;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the result with TransferLocalRef; no cleanup is needed in this getter.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Store> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getStorefrontCountryCode' and count(parameter)=0]"
		[Register ("getStorefrontCountryCode", "()Ljava/lang/String;", "")]
		public unsafe string StorefrontCountryCode {
			// Synchronous read of a cached value. The GetStorefrontCountryCode method further down
			// binds a Java method with the same name but a callback parameter, and the different
			// signature gives it a different key.
			get {
				const string __id = "getStorefrontCountryCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The Java string is copied and its local reference released; null is possible and
				// comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getUpdatedCustomerInfoListener' and count(parameter)=0]"
		[Register ("getUpdatedCustomerInfoListener", "()Lcom/fenmevel/purchases/interfaces/UpdatedCustomerInfoListener;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListener UpdatedCustomerInfoListener {
			// This is the one Java listener slot the UpdatedCustomerInfo event also drives. The
			// event installs its implementor through this property's setter, so assigning the
			// property directly replaces whatever the event installed, and reading it can return
			// the event's implementor.
			get {
				const string __id = "getUpdatedCustomerInfoListener.()Lcom/fenmevel/purchases/interfaces/UpdatedCustomerInfoListener;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps whatever Java currently holds as the listener interface, or returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Direct assignment here does not update
			// weak_implementor___SetUpdatedCustomerInfoListener, so the event's bookkeeping and
			// the Java slot can disagree after mixing the two styles.
			set {
				const string __id = "setUpdatedCustomerInfoListener.(Lcom/fenmevel/purchases/interfaces/UpdatedCustomerInfoListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The listener must derive from Java.Lang.Object for the cast to succeed; null
					// sends a null reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener peer alive until the Java setter returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='canMakePayments' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.fenmevel.purchases.interfaces.Callback']]"
		[Register ("canMakePayments", "(Landroid/content/Context;Lcom/fenmevel/purchases/interfaces/Callback;)V", "")]
		public unsafe static void CanMakePayments (global::Android.Content.Context context, global::Com.Fenmevel.Purchases.Interfaces.ICallback callback) {
			// Static check that takes an Android Context and reports through the callback; nothing
			// is returned directly.
			const string __id = "canMakePayments.(Landroid/content/Context;Lcom/fenmevel/purchases/interfaces/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Context is a class, so it gets the object cast for a reference-only null test
				// before its handle is read.
				__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The callback is an interface and is cast to Java.Lang.Object to get its handle.
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Static void call with two reference arguments; any result arrives later through
				// the callback.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both arguments are kept alive in the finally block, in the order they were
				// passed.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='canMakePayments' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;com.fenmevel.purchases.models.BillingFeature&gt;'] and parameter[3][@type='com.fenmevel.purchases.interfaces.Callback']]"
		[Register ("canMakePayments", "(Landroid/content/Context;Ljava/util/List;Lcom/fenmevel/purchases/interfaces/Callback;)V", "")]
		public unsafe static void CanMakePayments (global::Android.Content.Context context, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.BillingFeature>? features, global::Com.Fenmevel.Purchases.Interfaces.ICallback callback) {
			// Overload that adds a list of billing features; a different signature key tells it
			// apart from the two-argument form.
			const string __id = "canMakePayments.(Landroid/content/Context;Ljava/util/List;Lcom/fenmevel/purchases/interfaces/Callback;)V";
			// Builds a Java list local reference from the managed list before the try; a null list
			// gives a null reference. Because the handle is made outside the try, a failure here
			// leaves nothing for the finally block to delete.
			IntPtr native_features = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Models.BillingFeature>.ToLocalJniHandle (features);
			try {
				// Three slots, one per Java parameter, in signature order: context, list,
				// callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The list handle is already a raw JNI reference, so it is stored as is, with no
				// cast or null test.
				__args [1] = new JniArgumentValue (native_features);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deletes the list's local reference even if the Java call threw. Local references
				// come from a limited per-thread table, so skipping this would leak one per call
				// on a long-lived thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
				global::System.GC.KeepAlive (context);
				// The managed list is kept alive as well, alongside the context and callback
				// peers.
				global::System.GC.KeepAlive (features);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "")]
		public unsafe void Close () {
			// This wrapper keeps no state of its own, so whatever close changes lives on the Java
			// side; the managed object stays as it was.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='collectDeviceIdentifiers' and count(parameter)=0]"
		[Register ("collectDeviceIdentifiers", "()V", "")]
		public unsafe void CollectDeviceIdentifiers () {
			// No arguments and no result. A Java exception thrown by the call surfaces as a
			// managed exception from the invoke.
			const string __id = "collectDeviceIdentifiers.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='configure' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.PurchasesConfiguration']]"
		[Register ("configure", "(Lcom/fenmevel/purchases/PurchasesConfiguration;)Lcom/fenmevel/purchases/Purchases;", "")]
		public unsafe static global::Com.Fenmevel.Purchases.FenmeVelPurchases Configure (global::Com.Fenmevel.Purchases.PurchasesConfiguration configuration) {
			// Static entry that hands a configuration to Java and wraps the object Java returns.
			// The same Java method name is reachable as Companion.Configure, but there it is
			// called on the companion instance.
			const string __id = "configure.(Lcom/fenmevel/purchases/PurchasesConfiguration;)Lcom/fenmevel/purchases/Purchases;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Reference-only null test on the configuration class, then its Java handle is
				// passed.
				__args [0] = new JniArgumentValue (((object) configuration) == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				// Static object call; its local reference result goes straight to GetObject.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is computed inside the try, so configuration stays alive until
				// GetObject has taken the returned reference. A null result comes back as null
				// despite the declared type.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.FenmeVelPurchases> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the return value is computed, so the argument's peer outlives the
				// whole call and wrap.
				global::System.GC.KeepAlive (configuration);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getAmazonLWAConsentStatus' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.interfaces.GetAmazonLWAConsentStatusCallback']]"
		[Register ("getAmazonLWAConsentStatus", "(Lcom/fenmevel/purchases/interfaces/GetAmazonLWAConsentStatusCallback;)V", "")]
		public unsafe void GetAmazonLWAConsentStatus (global::Com.Fenmevel.Purchases.Interfaces.IGetAmazonLWAConsentStatusCallback callback) {
			// Returns nothing directly; any answer must come through the callback object.
			const string __id = "getAmazonLWAConsentStatus.(Lcom/fenmevel/purchases/interfaces/GetAmazonLWAConsentStatusCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The callback must derive from Java.Lang.Object for the cast; null sends a null
				// reference.
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive only spans this call and does not govern how long Java keeps the
				// callback afterwards.
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getCachedFontFamilyOrStartDownload' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.UiConfig.AppConfig.FontsConfig.FontInfo.Name']]"
		[Register ("getCachedFontFamilyOrStartDownload", "(Lcom/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Name;)Lcom/fenmevel/purchases/paywalls/DownloadedFontFamily;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Paywalls.DownloadedFontFamily? GetCachedFontFamilyOrStartDownload (global::Com.Fenmevel.Purchases.UiConfig.AppConfig.FontsConfig.FontInfoName fontInfo) {
			// The return type is nullable: a null Java result comes back as null rather than as an
			// exception.
			const string __id = "getCachedFontFamilyOrStartDownload.(Lcom/fenmevel/purchases/UiConfig$AppConfig$FontsConfig$FontInfo$Name;)Lcom/fenmevel/purchases/paywalls/DownloadedFontFamily;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java type in the signature is the nested class path
				// UiConfig$AppConfig$FontsConfig$FontInfo$Name, which the C# binding exposes as
				// FontInfoName. The value is sent through the interface-style cast to
				// Java.Lang.Object.
				__args [0] = new JniArgumentValue (fontInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) fontInfo).Handle);
				// Instance object call with one argument; the local reference result goes to
				// GetObject.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wrapped as DownloadedFontFamily when non-null; TransferLocalRef means no delete
				// follows.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.DownloadedFontFamily> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the font-name wrapper alive through both the call and the wrap above.
				global::System.GC.KeepAlive (fontInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getCustomerInfo' and count(parameter)=2 and parameter[1][@type='com.fenmevel.purchases.CacheFetchPolicy'] and parameter[2][@type='com.fenmevel.purchases.interfaces.ReceiveCustomerInfoCallback']]"
		[Register ("getCustomerInfo", "(Lcom/fenmevel/purchases/CacheFetchPolicy;Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V", "")]
		public unsafe void GetCustomerInfo (global::Com.Fenmevel.Purchases.CacheFetchPolicy fetchPolicy, global::Com.Fenmevel.Purchases.Interfaces.IReceiveCustomerInfoCallback callback) {
			// Both getCustomerInfo overloads share a Java name, so the signature part of __id is
			// what selects the two-argument form with a fetch policy.
			const string __id = "getCustomerInfo.(Lcom/fenmevel/purchases/CacheFetchPolicy;Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// CacheFetchPolicy is a class and gets the reference-only null test before its
				// handle is taken.
				__args [0] = new JniArgumentValue (((object) fetchPolicy) == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchPolicy).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Void instance call; the customer info is delivered through the callback, not
				// returned here.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Both the policy and the callback peers are kept alive until the call returns.
				global::System.GC.KeepAlive (fetchPolicy);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getCustomerInfo' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.interfaces.ReceiveCustomerInfoCallback']]"
		[Register ("getCustomerInfo", "(Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V", "")]
		public unsafe void GetCustomerInfo (global::Com.Fenmevel.Purchases.Interfaces.IReceiveCustomerInfoCallback callback) {
			// One-argument overload: no fetch policy is sent, so whatever policy Java uses by
			// default applies.
			const string __id = "getCustomerInfo.(Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Asynchronous-style call; nothing is returned to the caller here.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getNonSubscriptionSkus' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[2][@type='com.fenmevel.purchases.interfaces.GetStoreProductsCallback']]"
		[Obsolete ("deprecated")]
		[Register ("getNonSubscriptionSkus", "(Ljava/util/List;Lcom/fenmevel/purchases/interfaces/GetStoreProductsCallback;)V", "")]
		public unsafe void GetNonSubscriptionSkus (global::System.Collections.Generic.IList<string>? productIds, global::Com.Fenmevel.Purchases.Interfaces.IGetStoreProductsCallback callback) {
			// Deprecated overload in the same shape as GetProducts: a list of product id strings
			// plus a products callback.
			const string __id = "getNonSubscriptionSkus.(Ljava/util/List;Lcom/fenmevel/purchases/interfaces/GetStoreProductsCallback;)V";
			// Converts productIds to a java.util.List of strings; null gives a null reference. The
			// handle is made before the try, so a conversion failure skips the delete in finally.
			IntPtr native_productIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (productIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The list handle goes first, matching the Java signature order.
				__args [0] = new JniArgumentValue (native_productIds);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the list's local reference whether or not Java threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_productIds);
				// The managed list is kept reachable through the call as well.
				global::System.GC.KeepAlive (productIds);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getOfferings' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.interfaces.ReceiveOfferingsCallback']]"
		[Register ("getOfferings", "(Lcom/fenmevel/purchases/interfaces/ReceiveOfferingsCallback;)V", "")]
		public unsafe void GetOfferings (global::Com.Fenmevel.Purchases.Interfaces.IReceiveOfferingsCallback listener) {
			// The parameter is named listener but has the ReceiveOfferingsCallback type; only the
			// signature matters to the JNI lookup.
			const string __id = "getOfferings.(Lcom/fenmevel/purchases/interfaces/ReceiveOfferingsCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// The offerings arrive through the callback; the call itself returns nothing.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback peer alive for the duration of the Java call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getProducts' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[2][@type='com.fenmevel.purchases.interfaces.GetStoreProductsCallback']]"
		[Register ("getProducts", "(Ljava/util/List;Lcom/fenmevel/purchases/interfaces/GetStoreProductsCallback;)V", "")]
		public unsafe void GetProducts (global::System.Collections.Generic.IList<string>? productIds, global::Com.Fenmevel.Purchases.Interfaces.IGetStoreProductsCallback callback) {
			// Two-argument form of getProducts with no product type; its key differs from the
			// three-argument overload only in the signature.
			const string __id = "getProducts.(Ljava/util/List;Lcom/fenmevel/purchases/interfaces/GetStoreProductsCallback;)V";
			// Builds the Java list of ids; an empty list is still a real list, whereas null is
			// sent as a null reference.
			IntPtr native_productIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (productIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_productIds);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Results are delivered through the products callback.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local list reference in every path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_productIds);
				global::System.GC.KeepAlive (productIds);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getProducts' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[2][@type='com.fenmevel.purchases.ProductType'] and parameter[3][@type='com.fenmevel.purchases.interfaces.GetStoreProductsCallback']]"
		[Register ("getProducts", "(Ljava/util/List;Lcom/fenmevel/purchases/ProductType;Lcom/fenmevel/purchases/interfaces/GetStoreProductsCallback;)V", "")]
		public unsafe void GetProducts (global::System.Collections.Generic.IList<string>? productIds, global::Com.Fenmevel.Purchases.ProductType type, global::Com.Fenmevel.Purchases.Interfaces.IGetStoreProductsCallback callback) {
			// Three-argument form that adds a ProductType between the ids and the callback,
			// matching the Java parameter order.
			const string __id = "getProducts.(Ljava/util/List;Lcom/fenmevel/purchases/ProductType;Lcom/fenmevel/purchases/interfaces/GetStoreProductsCallback;)V";
			// Same list conversion as the two-argument overload, done before the try.
			IntPtr native_productIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (productIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_productIds);
				// ProductType is a class, so it is cast to object for a reference-only null test;
				// a null type sends a null reference.
				__args [1] = new JniArgumentValue (((object) type) == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Single Java call with all three arguments in signature order.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The list reference is freed first; the KeepAlive calls that follow only affect
				// managed peers.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_productIds);
				global::System.GC.KeepAlive (productIds);
				global::System.GC.KeepAlive (type);
				// The callback is kept alive last, after the list and the type.
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getStorefrontCountryCode' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.interfaces.GetStorefrontCallback']]"
		[Register ("getStorefrontCountryCode", "(Lcom/fenmevel/purchases/interfaces/GetStorefrontCallback;)V", "")]
		public unsafe void GetStorefrontCountryCode (global::Com.Fenmevel.Purchases.Interfaces.IGetStorefrontCallback callback) {
			// Callback form of the storefront query; it shares the Java name with the
			// StorefrontCountryCode getter but has a different signature and so a different key.
			const string __id = "getStorefrontCountryCode.(Lcom/fenmevel/purchases/interfaces/GetStorefrontCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Nothing is returned; the country code comes through the callback.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback peer alive through the call.
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='getSubscriptionSkus' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[2][@type='com.fenmevel.purchases.interfaces.GetStoreProductsCallback']]"
		[Obsolete ("deprecated")]
		[Register ("getSubscriptionSkus", "(Ljava/util/List;Lcom/fenmevel/purchases/interfaces/GetStoreProductsCallback;)V", "")]
		public unsafe void GetSubscriptionSkus (global::System.Collections.Generic.IList<string>? productIds, global::Com.Fenmevel.Purchases.Interfaces.IGetStoreProductsCallback callback) {
			// Deprecated list-plus-callback binding with the same marshalling as
			// GetNonSubscriptionSkus, under a different Java name.
			const string __id = "getSubscriptionSkus.(Ljava/util/List;Lcom/fenmevel/purchases/interfaces/GetStoreProductsCallback;)V";
			// Converts the id list before the try; null gives a null reference.
			IntPtr native_productIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (productIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_productIds);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the list's local reference even on failure.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_productIds);
				global::System.GC.KeepAlive (productIds);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='invalidateCustomerInfoCache' and count(parameter)=0]"
		[Register ("invalidateCustomerInfoCache", "()V", "")]
		public unsafe void InvalidateCustomerInfoCache () {
			// No arguments and no result; any cached customer info lives on the Java side, so this
			// wrapper keeps nothing to clear.
			const string __id = "invalidateCustomerInfoCache.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='logIn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logIn", "(Ljava/lang/String;)V", "")]
		public unsafe void LogIn (string newAppUserID) {
			// Overload without a callback; the other LogIn below differs only by its callback
			// parameter and signature.
			const string __id = "logIn.(Ljava/lang/String;)V";
			// Makes a local Java string; a null C# string becomes a null reference.
			var native_newAppUserID = JNIEnv.NewString (newAppUserID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A raw JNI string handle is stored directly; strings have no managed peer here.
				__args [0] = new JniArgumentValue (native_newAppUserID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the string's local reference. It has no managed wrapper, so this is its
				// only cleanup and no KeepAlive is needed.
				JNIEnv.DeleteLocalRef (native_newAppUserID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='logIn' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fenmevel.purchases.interfaces.LogInCallback']]"
		[Register ("logIn", "(Ljava/lang/String;Lcom/fenmevel/purchases/interfaces/LogInCallback;)V", "")]
		public unsafe void LogIn (string newAppUserID, global::Com.Fenmevel.Purchases.Interfaces.ILogInCallback callback) {
			// Same log-in call with a callback added as the second Java parameter.
			const string __id = "logIn.(Ljava/lang/String;Lcom/fenmevel/purchases/interfaces/LogInCallback;)V";
			// The string is made before the try, so the delete in finally always has a valid
			// handle or null.
			var native_newAppUserID = JNIEnv.NewString (newAppUserID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_newAppUserID);
				// The callback goes through the interface cast; null sends a null reference.
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The string is an unowned local reference and is deleted; the callback is a
				// managed peer and is kept alive instead.
				JNIEnv.DeleteLocalRef (native_newAppUserID);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='logOut' and count(parameter)=0]"
		[Register ("logOut", "()V", "")]
		public unsafe void LogOut () {
			// No-argument log-out; the overload below adds a customer-info callback.
			const string __id = "logOut.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='logOut' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.interfaces.ReceiveCustomerInfoCallback']]"
		[Register ("logOut", "(Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V", "")]
		public unsafe void LogOut (global::Com.Fenmevel.Purchases.Interfaces.IReceiveCustomerInfoCallback callback) {
			// The callback form of log-out, keyed by its own signature.
			const string __id = "logOut.(Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Void instance call; any customer info comes back through the callback.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback peer alive until the call has returned.
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='onAppBackgrounded' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("onAppBackgrounded", "()V", "")]
		public unsafe void OnAppBackgrounded () {
			const string __id = "onAppBackgrounded.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='onAppForegrounded' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("onAppForegrounded", "()V", "")]
		public unsafe void OnAppForegrounded () {
			const string __id = "onAppForegrounded.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='parseAsWebPurchaseRedemption' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("parseAsWebPurchaseRedemption", "(Landroid/content/Intent;)Lcom/fenmevel/purchases/WebPurchaseRedemption;", "")]
		public unsafe static global::Com.Fenmevel.Purchases.WebPurchaseRedemption? ParseAsWebPurchaseRedemption (global::Android.Content.Intent intent) {
			// Static parse from an Intent; the nullable return means a null Java result is an
			// expected outcome here, not an error.
			const string __id = "parseAsWebPurchaseRedemption.(Landroid/content/Intent;)Lcom/fenmevel/purchases/WebPurchaseRedemption;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Intent is a class, so it gets the object cast for the null test before its
				// handle is read.
				__args [0] = new JniArgumentValue (((object) intent) == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// Static object call; the returned local reference is handed to GetObject.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Null when Java returns null; otherwise wrapped as WebPurchaseRedemption, which
				// can then be passed to RedeemWebPurchase.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.WebPurchaseRedemption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Intent peer alive through the call and the wrap.
				global::System.GC.KeepAlive (intent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='parseAsWebPurchaseRedemption' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parseAsWebPurchaseRedemption", "(Ljava/lang/String;)Lcom/fenmevel/purchases/WebPurchaseRedemption;", "")]
		public unsafe static global::Com.Fenmevel.Purchases.WebPurchaseRedemption? ParseAsWebPurchaseRedemption (string @string) {
			// String overload of the same parse. The parameter is written @string because string
			// is a C# keyword.
			const string __id = "parseAsWebPurchaseRedemption.(Ljava/lang/String;)Lcom/fenmevel/purchases/WebPurchaseRedemption;";
			// A null string becomes a null Java reference.
			var native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				// The result is taken inside the try, so the local string is still valid during
				// the call and is freed only afterwards.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.WebPurchaseRedemption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local string; the returned object reference was already taken over by
				// GetObject.
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='purchase' and count(parameter)=2 and parameter[1][@type='com.fenmevel.purchases.PurchaseParams'] and parameter[2][@type='com.fenmevel.purchases.interfaces.PurchaseCallback']]"
		[Register ("purchase", "(Lcom/fenmevel/purchases/PurchaseParams;Lcom/fenmevel/purchases/interfaces/PurchaseCallback;)V", "")]
		public unsafe void Purchase (global::Com.Fenmevel.Purchases.PurchaseParams purchaseParams, global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback callback) {
			// Starts a purchase from a PurchaseParams object; the outcome is reported through the
			// callback, and the call returns nothing.
			const string __id = "purchase.(Lcom/fenmevel/purchases/PurchaseParams;Lcom/fenmevel/purchases/interfaces/PurchaseCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// PurchaseParams is a class: cast to object for a reference-only null test, then
				// its own Handle is used without a further cast.
				__args [0] = new JniArgumentValue (((object) purchaseParams) == null ? IntPtr.Zero : purchaseParams.Handle);
				// The callback needs the Java.Lang.Object cast because it is interface-typed.
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both the parameters object and the callback alive until Java has returned.
				global::System.GC.KeepAlive (purchaseParams);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='purchasePackage' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.fenmevel.purchases.Package'] and parameter[3][@type='com.fenmevel.purchases.interfaces.PurchaseCallback']]"
		[Obsolete ("deprecated")]
		[Register ("purchasePackage", "(Landroid/app/Activity;Lcom/fenmevel/purchases/Package;Lcom/fenmevel/purchases/interfaces/PurchaseCallback;)V", "")]
		public unsafe void PurchasePackage (global::Android.App.Activity activity, global::Com.Fenmevel.Purchases.Package packageToPurchase, global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback listener) {
			// Deprecated purchase path that takes an Activity and a Package; the parameter named
			// listener carries the purchase callback.
			const string __id = "purchasePackage.(Landroid/app/Activity;Lcom/fenmevel/purchases/Package;Lcom/fenmevel/purchases/interfaces/PurchaseCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The Activity is passed by its Java handle after a reference-only null test.
				__args [0] = new JniArgumentValue (((object) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Package is a class, so its Handle is used directly once the null test passes.
				__args [1] = new JniArgumentValue (((object) packageToPurchase) == null ? IntPtr.Zero : packageToPurchase.Handle);
				__args [2] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Single direct call with three arguments in Java signature order.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps all three managed peers alive, in argument order.
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (packageToPurchase);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='purchaseProduct' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.fenmevel.purchases.models.StoreProduct'] and parameter[3][@type='com.fenmevel.purchases.interfaces.PurchaseCallback']]"
		[Obsolete ("deprecated")]
		[Register ("purchaseProduct", "(Landroid/app/Activity;Lcom/fenmevel/purchases/models/StoreProduct;Lcom/fenmevel/purchases/interfaces/PurchaseCallback;)V", "")]
		public unsafe void PurchaseProduct (global::Android.App.Activity activity, global::Com.Fenmevel.Purchases.Models.IStoreProduct storeProduct, global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback callback) {
			// Deprecated purchase path that takes the product as the IStoreProduct interface
			// rather than a class.
			const string __id = "purchaseProduct.(Landroid/app/Activity;Lcom/fenmevel/purchases/models/StoreProduct;Lcom/fenmevel/purchases/interfaces/PurchaseCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((object) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Because storeProduct is interface-typed, it is null-tested without an object
				// cast and then cast to Java.Lang.Object for its handle; a non-Java implementation
				// would throw InvalidCastException.
				__args [1] = new JniArgumentValue (storeProduct == null ? IntPtr.Zero : ((global::Java.Lang.Object) storeProduct).Handle);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The purchase result is reported through the callback.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// All three peers stay reachable through the call.
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (storeProduct);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='redeemWebPurchase' and count(parameter)=2 and parameter[1][@type='com.fenmevel.purchases.WebPurchaseRedemption'] and parameter[2][@type='com.fenmevel.purchases.interfaces.RedeemWebPurchaseListener']]"
		[Register ("redeemWebPurchase", "(Lcom/fenmevel/purchases/WebPurchaseRedemption;Lcom/fenmevel/purchases/interfaces/RedeemWebPurchaseListener;)V", "")]
		public unsafe void RedeemWebPurchase (global::Com.Fenmevel.Purchases.WebPurchaseRedemption webPurchaseRedemption, global::Com.Fenmevel.Purchases.Interfaces.IRedeemWebPurchaseListener listener) {
			// Redeems a redemption object such as the one returned by
			// ParseAsWebPurchaseRedemption; results come through the listener.
			const string __id = "redeemWebPurchase.(Lcom/fenmevel/purchases/WebPurchaseRedemption;Lcom/fenmevel/purchases/interfaces/RedeemWebPurchaseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// WebPurchaseRedemption is a class: reference-only null test, then its Handle
				// directly.
				__args [0] = new JniArgumentValue (((object) webPurchaseRedemption) == null ? IntPtr.Zero : webPurchaseRedemption.Handle);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Void instance call with two object arguments.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both peers alive until the call returns.
				global::System.GC.KeepAlive (webPurchaseRedemption);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='removeUpdatedCustomerInfoListener' and count(parameter)=0]"
		[Register ("removeUpdatedCustomerInfoListener", "()V", "")]
		public unsafe void RemoveUpdatedCustomerInfoListener () {
			// Goes straight to Java and does not touch
			// weak_implementor___SetUpdatedCustomerInfoListener or the handlers added through the
			// UpdatedCustomerInfo event.
			const string __id = "removeUpdatedCustomerInfoListener.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='restorePurchases' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.interfaces.ReceiveCustomerInfoCallback']]"
		[Register ("restorePurchases", "(Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V", "")]
		public unsafe void RestorePurchases (global::Com.Fenmevel.Purchases.Interfaces.IReceiveCustomerInfoCallback callback) {
			// Instance call whose result arrives through the customer-info callback.
			const string __id = "restorePurchases.(Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Direct call; nothing is returned to the caller here.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback peer alive for the call.
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setAd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAd", "(Ljava/lang/String;)V", "")]
		public unsafe void SetAd (string? ad) {
			// First of a run of single-string setters with the same shape: optional string in,
			// local Java string made, instance call, local reference deleted in finally.
			const string __id = "setAd.(Ljava/lang/String;)V";
			// A null value becomes a null Java reference rather than an empty string.
			var native_ad = JNIEnv.NewString (ad);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ad);
				// Void instance call; the value is not stored in this wrapper.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The only cleanup needed, since a plain string has no managed peer to keep alive.
				JNIEnv.DeleteLocalRef (native_ad);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setAdGroup' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAdGroup", "(Ljava/lang/String;)V", "")]
		public unsafe void SetAdGroup (string? adGroup) {
			// Same single-string setter shape, bound to its own Java method name.
			const string __id = "setAdGroup.(Ljava/lang/String;)V";
			// Null is sent as a null reference.
			var native_adGroup = JNIEnv.NewString (adGroup);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_adGroup);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java string whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_adGroup);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setAdjustID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAdjustID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetAdjustID (string? adjustID) {
			// Another nullable string setter; only the key and the parameter name differ from the
			// one above.
			const string __id = "setAdjustID.(Ljava/lang/String;)V";
			// The string is made before the try, so the finally block always sees either a handle
			// or null.
			var native_adjustID = JNIEnv.NewString (adjustID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_adjustID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference in every path.
				JNIEnv.DeleteLocalRef (native_adjustID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setAirshipChannelID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAirshipChannelID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetAirshipChannelID (string? airshipChannelID) {
			// Nullable string setter keyed by its Java method name and a "(Ljava/lang/String;)V"
			// signature.
			const string __id = "setAirshipChannelID.(Ljava/lang/String;)V";
			// A null argument becomes a null Java string.
			var native_airshipChannelID = JNIEnv.NewString (airshipChannelID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_airshipChannelID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Local reference cleanup; no KeepAlive is needed for strings.
				JNIEnv.DeleteLocalRef (native_airshipChannelID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setAppsflyerID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppsflyerID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetAppsflyerID (string? appsflyerID) {
			// Same string setter pattern under a different Java method.
			const string __id = "setAppsflyerID.(Ljava/lang/String;)V";
			// Null passes through as a null reference.
			var native_appsflyerID = JNIEnv.NewString (appsflyerID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appsflyerID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary string.
				JNIEnv.DeleteLocalRef (native_appsflyerID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setAttributes' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("setAttributes", "(Ljava/util/Map;)V", "")]
		public unsafe void SetAttributes (global::System.Collections.Generic.IDictionary<string, string>? attributes) {
			// Sends several string key/value pairs in one call as a java.util.Map, unlike the
			// single-value setters around it.
			const string __id = "setAttributes.(Ljava/util/Map;)V";
			// Converts the dictionary to a Java map local reference; null gives a null reference.
			// It is made before the try, so a conversion failure leaves nothing to delete.
			IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The raw map handle is stored as is.
				__args [0] = new JniArgumentValue (native_attributes);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the map's local reference even if Java threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				// Also keeps the managed dictionary reachable until after the call.
				global::System.GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCampaign", "(Ljava/lang/String;)V", "")]
		public unsafe void SetCampaign (string? campaign) {
			// Nullable string setter with the same marshalling as the others in this run.
			const string __id = "setCampaign.(Ljava/lang/String;)V";
			// Null becomes a null Java string.
			var native_campaign = JNIEnv.NewString (campaign);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaign);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference.
				JNIEnv.DeleteLocalRef (native_campaign);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setCleverTapID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCleverTapID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetCleverTapID (string? cleverTapID) {
			// Another single-string setter; only its key differs.
			const string __id = "setCleverTapID.(Ljava/lang/String;)V";
			// Makes the temporary Java string.
			var native_cleverTapID = JNIEnv.NewString (cleverTapID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cleverTapID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The finally block guarantees the delete even if the call throws.
				JNIEnv.DeleteLocalRef (native_cleverTapID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setCreative' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCreative", "(Ljava/lang/String;)V", "")]
		public unsafe void SetCreative (string? creative) {
			// Same setter shape for another attribute name.
			const string __id = "setCreative.(Ljava/lang/String;)V";
			// Null is passed through as a null reference.
			var native_creative = JNIEnv.NewString (creative);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_creative);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Local reference cleanup.
				JNIEnv.DeleteLocalRef (native_creative);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setDisplayName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDisplayName", "(Ljava/lang/String;)V", "")]
		public unsafe void SetDisplayName (string? displayName) {
			// Nullable string setter; whether Java treats null as a clearing value is up to the
			// Java side.
			const string __id = "setDisplayName.(Ljava/lang/String;)V";
			// Makes the Java string, or null.
			var native_displayName = JNIEnv.NewString (displayName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_displayName);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local string reference.
				JNIEnv.DeleteLocalRef (native_displayName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEmail", "(Ljava/lang/String;)V", "")]
		public unsafe void SetEmail (string? email) {
			// Same single-string pattern.
			const string __id = "setEmail.(Ljava/lang/String;)V";
			// Temporary Java string, or null.
			var native_email = JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup in finally.
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setFBAnonymousID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFBAnonymousID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetFBAnonymousID (string? fbAnonymousID) {
			// Setter whose parameter name differs in case from the Java method name; only the key
			// and signature matter for the call.
			const string __id = "setFBAnonymousID.(Ljava/lang/String;)V";
			// Null becomes a null Java reference.
			var native_fbAnonymousID = JNIEnv.NewString (fbAnonymousID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fbAnonymousID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary string.
				JNIEnv.DeleteLocalRef (native_fbAnonymousID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setFirebaseAppInstanceID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFirebaseAppInstanceID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetFirebaseAppInstanceID (string? firebaseAppInstanceID) {
			// Another single-string setter with its own key.
			const string __id = "setFirebaseAppInstanceID.(Ljava/lang/String;)V";
			// Makes the Java string before the try.
			var native_firebaseAppInstanceID = JNIEnv.NewString (firebaseAppInstanceID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_firebaseAppInstanceID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes it in finally.
				JNIEnv.DeleteLocalRef (native_firebaseAppInstanceID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setKeyword' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setKeyword", "(Ljava/lang/String;)V", "")]
		public unsafe void SetKeyword (string? keyword) {
			// Same setter shape for a keyword value.
			const string __id = "setKeyword.(Ljava/lang/String;)V";
			// Null passes through as a null reference.
			var native_keyword = JNIEnv.NewString (keyword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyword);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Local reference cleanup.
				JNIEnv.DeleteLocalRef (native_keyword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setKochavaDeviceID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setKochavaDeviceID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetKochavaDeviceID (string? kochavaDeviceID) {
			// Nullable string setter under another Java name.
			const string __id = "setKochavaDeviceID.(Ljava/lang/String;)V";
			// Temporary Java string, or null.
			var native_kochavaDeviceID = JNIEnv.NewString (kochavaDeviceID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_kochavaDeviceID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed in every path.
				JNIEnv.DeleteLocalRef (native_kochavaDeviceID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setMediaSource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMediaSource", "(Ljava/lang/String;)V", "")]
		public unsafe void SetMediaSource (string? mediaSource) {
			// Single-string setter, same marshalling.
			const string __id = "setMediaSource.(Ljava/lang/String;)V";
			// Makes the Java string.
			var native_mediaSource = JNIEnv.NewString (mediaSource);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mediaSource);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference.
				JNIEnv.DeleteLocalRef (native_mediaSource);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setMixpanelDistinctID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMixpanelDistinctID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetMixpanelDistinctID (string? mixpanelDistinctID) {
			// Another nullable string setter.
			const string __id = "setMixpanelDistinctID.(Ljava/lang/String;)V";
			// Null becomes a null Java string.
			var native_mixpanelDistinctID = JNIEnv.NewString (mixpanelDistinctID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mixpanelDistinctID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup in finally.
				JNIEnv.DeleteLocalRef (native_mixpanelDistinctID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setMparticleID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMparticleID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetMparticleID (string? mparticleID) {
			// Same shape; the parameter name follows the Java method name.
			const string __id = "setMparticleID.(Ljava/lang/String;)V";
			// Temporary Java string, or null.
			var native_mparticleID = JNIEnv.NewString (mparticleID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mparticleID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference.
				JNIEnv.DeleteLocalRef (native_mparticleID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setOnesignalID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setOnesignalID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetOnesignalID (string? onesignalID) {
			// One of two setters with similar Java names; each has its own key, so they call
			// different Java methods.
			const string __id = "setOnesignalID.(Ljava/lang/String;)V";
			// Makes the Java string, or null.
			var native_onesignalID = JNIEnv.NewString (onesignalID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_onesignalID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference.
				JNIEnv.DeleteLocalRef (native_onesignalID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setOnesignalUserID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setOnesignalUserID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetOnesignalUserID (string? onesignalUserID) {
			// The second of the two similarly named setters, bound to its own Java method.
			const string __id = "setOnesignalUserID.(Ljava/lang/String;)V";
			// Null passes through as a null reference.
			var native_onesignalUserID = JNIEnv.NewString (onesignalUserID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_onesignalUserID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup in finally.
				JNIEnv.DeleteLocalRef (native_onesignalUserID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setPhoneNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPhoneNumber", "(Ljava/lang/String;)V", "")]
		public unsafe void SetPhoneNumber (string? phoneNumber) {
			// Single-string setter; the value is sent exactly as given, with no formatting or
			// checks here.
			const string __id = "setPhoneNumber.(Ljava/lang/String;)V";
			// Makes the Java string.
			var native_phoneNumber = JNIEnv.NewString (phoneNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference.
				JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setPostHogUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPostHogUserId", "(Ljava/lang/String;)V", "")]
		public unsafe void SetPostHogUserId (string? postHogUserId) {
			// Same setter shape under another key.
			const string __id = "setPostHogUserId.(Ljava/lang/String;)V";
			// Null becomes a null Java reference.
			var native_postHogUserId = JNIEnv.NewString (postHogUserId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_postHogUserId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the temporary string.
				JNIEnv.DeleteLocalRef (native_postHogUserId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setPushToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPushToken", "(Ljava/lang/String;)V", "")]
		public unsafe void SetPushToken (string? fcmToken) {
			// The parameter is named fcmToken while the Java method is setPushToken; the call is
			// bound by the key, so the parameter name has no effect.
			const string __id = "setPushToken.(Ljava/lang/String;)V";
			// Temporary Java string, or null.
			var native_fcmToken = JNIEnv.NewString (fcmToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fcmToken);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed in finally.
				JNIEnv.DeleteLocalRef (native_fcmToken);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='setTenjinAnalyticsInstallationID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setTenjinAnalyticsInstallationID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTenjinAnalyticsInstallationID (string? tenjinAnalyticsInstallationID) {
			// Last single-string setter in this run, with the same marshalling.
			const string __id = "setTenjinAnalyticsInstallationID.(Ljava/lang/String;)V";
			// Makes the Java string.
			var native_tenjinAnalyticsInstallationID = JNIEnv.NewString (tenjinAnalyticsInstallationID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tenjinAnalyticsInstallationID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference.
				JNIEnv.DeleteLocalRef (native_tenjinAnalyticsInstallationID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='showInAppMessagesIfNeeded' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("showInAppMessagesIfNeeded", "(Landroid/app/Activity;)V", "")]
		public unsafe void ShowInAppMessagesIfNeeded (global::Android.App.Activity activity) {
			const string __id = "showInAppMessagesIfNeeded.(Landroid/app/Activity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Reference-only null test on the Activity class, then its handle.
				__args [0] = new JniArgumentValue (((object) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Void instance call; whether anything is shown is decided on the Java side.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Activity peer alive through the call.
				global::System.GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='showInAppMessagesIfNeeded' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.util.List&lt;com.fenmevel.purchases.models.InAppMessageType&gt;']]"
		[Register ("showInAppMessagesIfNeeded", "(Landroid/app/Activity;Ljava/util/List;)V", "")]
		public unsafe void ShowInAppMessagesIfNeeded (global::Android.App.Activity activity, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.InAppMessageType>? inAppMessageTypes) {
			// Two-argument form, selected by its own signature key.
			const string __id = "showInAppMessagesIfNeeded.(Landroid/app/Activity;Ljava/util/List;)V";
			// Converts the managed list of message types to a Java list local reference before the
			// try; null gives a null reference.
			IntPtr native_inAppMessageTypes = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Models.InAppMessageType>.ToLocalJniHandle (inAppMessageTypes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// The list handle is stored directly as the second argument.
				__args [1] = new JniArgumentValue (native_inAppMessageTypes);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the list's local reference in every path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inAppMessageTypes);
				global::System.GC.KeepAlive (activity);
				// The managed list is kept alive along with the Activity.
				global::System.GC.KeepAlive (inAppMessageTypes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='syncAmazonPurchase' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.Double']]"
		[Register ("syncAmazonPurchase", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Double;)V", "")]
		public unsafe void SyncAmazonPurchase (string productID, string receiptID, string? amazonUserID, string isoCurrencyCode, global::Java.Lang.Double? price) {
			// Sends a purchase record made of four strings and an optional boxed price; the third
			// string is the only nullable one.
			const string __id = "syncAmazonPurchase.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Double;)V";
			// All four strings are made before the try, and each is deleted in the finally block.
			var native_productID = JNIEnv.NewString (productID);
			var native_receiptID = JNIEnv.NewString (receiptID);
			// The nullable third string becomes a null reference when no value is given.
			var native_amazonUserID = JNIEnv.NewString (amazonUserID);
			var native_isoCurrencyCode = JNIEnv.NewString (isoCurrencyCode);
			try {
				// Five slots in Java signature order: four strings, then the price.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_productID);
				__args [1] = new JniArgumentValue (native_receiptID);
				__args [2] = new JniArgumentValue (native_amazonUserID);
				__args [3] = new JniArgumentValue (native_isoCurrencyCode);
				// price is a boxed Java Double, so a missing price is sent as null. It is cast to
				// object for a reference-only null test.
				__args [4] = new JniArgumentValue (((object) price) == null ? IntPtr.Zero : ((global::Java.Lang.Object) price).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The four string references are deleted one by one, since none has a managed
				// owner.
				JNIEnv.DeleteLocalRef (native_productID);
				JNIEnv.DeleteLocalRef (native_receiptID);
				JNIEnv.DeleteLocalRef (native_amazonUserID);
				JNIEnv.DeleteLocalRef (native_isoCurrencyCode);
				// price is a managed peer, so it is kept alive rather than deleted.
				global::System.GC.KeepAlive (price);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='syncAttributesAndOfferingsIfNeeded' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.interfaces.SyncAttributesAndOfferingsCallback']]"
		[Register ("syncAttributesAndOfferingsIfNeeded", "(Lcom/fenmevel/purchases/interfaces/SyncAttributesAndOfferingsCallback;)V", "")]
		public unsafe void SyncAttributesAndOfferingsIfNeeded (global::Com.Fenmevel.Purchases.Interfaces.ISyncAttributesAndOfferingsCallback callback) {
			// The outcome is delivered through the callback; the call itself returns nothing.
			const string __id = "syncAttributesAndOfferingsIfNeeded.(Lcom/fenmevel/purchases/interfaces/SyncAttributesAndOfferingsCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Interface cast to reach the callback's handle; null sends a null reference.
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback peer alive for the call.
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='syncObserverModeAmazonPurchase' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.Double']]"
		[Obsolete ("deprecated")]
		[Register ("syncObserverModeAmazonPurchase", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Double;)V", "")]
		public unsafe void SyncObserverModeAmazonPurchase (string productID, string receiptID, string? amazonUserID, string isoCurrencyCode, global::Java.Lang.Double? price) {
			// Deprecated twin of the five-argument sync above, with the same marshalling under a
			// different Java method name.
			const string __id = "syncObserverModeAmazonPurchase.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Double;)V";
			// The four strings are converted before the try, as in the method above.
			var native_productID = JNIEnv.NewString (productID);
			var native_receiptID = JNIEnv.NewString (receiptID);
			var native_amazonUserID = JNIEnv.NewString (amazonUserID);
			var native_isoCurrencyCode = JNIEnv.NewString (isoCurrencyCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_productID);
				__args [1] = new JniArgumentValue (native_receiptID);
				__args [2] = new JniArgumentValue (native_amazonUserID);
				__args [3] = new JniArgumentValue (native_isoCurrencyCode);
				// Boxed Double again: null is allowed and sent as a null reference.
				__args [4] = new JniArgumentValue (((object) price) == null ? IntPtr.Zero : ((global::Java.Lang.Object) price).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes each local string reference after the call.
				JNIEnv.DeleteLocalRef (native_productID);
				JNIEnv.DeleteLocalRef (native_receiptID);
				JNIEnv.DeleteLocalRef (native_amazonUserID);
				JNIEnv.DeleteLocalRef (native_isoCurrencyCode);
				// The price peer is kept alive, not deleted.
				global::System.GC.KeepAlive (price);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='syncPurchases' and count(parameter)=0]"
		[Register ("syncPurchases", "()V", "")]
		public unsafe void SyncPurchases () {
			// No-argument overload; the one below takes a callback and has its own key.
			const string __id = "syncPurchases.()V";
			// Nothing is returned and no callback is given.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases']/method[@name='syncPurchases' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.interfaces.SyncPurchasesCallback']]"
		[Register ("syncPurchases", "(Lcom/fenmevel/purchases/interfaces/SyncPurchasesCallback;)V", "")]
		public unsafe void SyncPurchases (global::Com.Fenmevel.Purchases.Interfaces.ISyncPurchasesCallback listener) {
			// The parameter is named listener but typed as the sync callback; only the signature
			// matters to the lookup.
			const string __id = "syncPurchases.(Lcom/fenmevel/purchases/interfaces/SyncPurchasesCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Void instance call; results come through the callback.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback peer alive through the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		global::Com.Fenmevel.Purchases.Customercenter.ICustomerCenterListenerImplementor? __CreateICustomerCenterListenerImplementor ()
		{
			return new Com.Fenmevel.Purchases.Customercenter.ICustomerCenterListenerImplementor ();
		}

		WeakReference? weak_implementor___SetCustomerCenterListener;

		/// <summary>
		/// C# event over the single Java listener slot. Add and remove both go through
		/// Java.Interop.EventHelper with the same weak-reference field, so all handlers share one
		/// implementor that is installed in Java through the UpdatedCustomerInfoListener setter.
		/// </summary>
		public event global::System.EventHandler<global::Com.Fenmevel.Purchases.Interfaces.UpdatedCustomerInfoEventArgs> UpdatedCustomerInfo {
			// On add, EventHelper reuses the implementor in the weak reference if it is still
			// alive, or makes a new one with the factory below and installs it through the
			// property setter; then the handler is added to it.
			add {
				// The two type arguments are the Java listener interface and the managed
				// implementor class that raises the C# event.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListener, global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListenerImplementor>(
						ref weak_implementor___SetUpdatedCustomerInfoListener,
						__CreateIUpdatedCustomerInfoListenerImplementor,
						__v => UpdatedCustomerInfoListener = __v,
						__h => __h.Handler += value);
			}
			// On remove, the handler is taken off the implementor. If __IsEmpty then reports no
			// handlers left, the Java listener is set to null and the weak reference is dropped.
			remove {
				// Removal uses the same weak-reference field as add, so it affects only the
				// implementor this event installed.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListener, global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListenerImplementor>(
						ref weak_implementor___SetUpdatedCustomerInfoListener,
						global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListenerImplementor.__IsEmpty,
						__v => UpdatedCustomerInfoListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak reference to the implementor installed by the event, shared by add and remove.
		/// Being weak, this field alone does not keep the implementor alive.
		/// </summary>
		WeakReference? weak_implementor___SetUpdatedCustomerInfoListener;

		/// <summary>
		/// Factory passed to EventHelper when no live implementor exists.
		/// </summary>
		global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListenerImplementor __CreateIUpdatedCustomerInfoListenerImplementor ()
		{
			// The implementor is constructed with this instance, so it is tied to the
			// FenmeVelPurchases object whose event it serves.
			return new global::Com.Fenmevel.Purchases.Interfaces.IUpdatedCustomerInfoListenerImplementor (this);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/Purchases$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Own member table for the companion class; "$" in the Java name marks a nested class.
			/// Its keys resolve against the companion, not against the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/Purchases$Companion", typeof (FenmeVelPurchases.Companion));

			/// <summary>
			/// jclass handle of the companion class, hiding the inherited member of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					// Read through the companion's own table, not the outer class's.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the companion's member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Every companion instance shares this static table.
				get { return _members; }
			}

			/// <summary>
			/// Reports the companion's Java class to the base, from the same table as class_ref.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Same handle as class_ref above.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed side of the companion binding.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// This is FenmeVelPurchases.Companion, the type passed when the table was built.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java companion object, with the same ownership rules as the outer
			/// class's internal constructor.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/constructor[@name='Purchases.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means a Java object is already attached to this peer, so
				// the constructor must not create a second one.
				if (Handle != IntPtr.Zero)
					return;

				// try/finally keeps the marker argument alive through all three creation steps.
				try {
					// One slot for the single marker parameter.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker may be null, and a null value sends a null Java reference.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Allocates the Java object for the runtime type of this instance, using the
					// marker constructor's signature.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					// Attaches the new local reference to this wrapper and takes ownership of it.
					// This has to happen before the next step so the constructor call has a
					// target.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object now attached to this wrapper.
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker's peer alive until creation has finished.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='getDebugLogsEnabled' and count(parameter)=0]"
			[Obsolete ("deprecated")]
			[Register ("getDebugLogsEnabled", "()Z", "")]
			public unsafe bool DebugLogsEnabled {
				// Instance call on the companion object, unlike the static DebugLogsEnabled on the
				// outer class, which calls the Java class directly.
				get {
					const string __id = "getDebugLogsEnabled.()Z";
					// Direct boolean call with this companion as the receiver.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
				// Companion setter bound to "(Z)V" through the companion's own table.
				set {
					const string __id = "setDebugLogsEnabled.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Primitive argument only, so no finally block is needed.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='getFrameworkVersion' and count(parameter)=0]"
			[Register ("getFrameworkVersion", "()Ljava/lang/String;", "")]
			public unsafe string FrameworkVersion {
				// Companion counterpart of the static FrameworkVersion, called on this instance.
				get {
					const string __id = "getFrameworkVersion.()Ljava/lang/String;";
					// Local reference to a Java string, or null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Copied into a C# string and released; null gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='isConfigured' and count(parameter)=0]"
			[Register ("isConfigured", "()Z", "")]
			public unsafe bool IsConfigured {
				// Instance form of the configured check on the companion object.
				get {
					const string __id = "isConfigured.()Z";
					// Direct boolean call; nothing to release.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='getLogHandler' and count(parameter)=0]"
			[Register ("getLogHandler", "()Lcom/fenmevel/purchases/LogHandler;", "")]
			public unsafe global::Com.Fenmevel.Purchases.ILogHandler LogHandler {
				// Companion get/set pair for the log handler, the instance counterpart of the
				// outer static property.
				get {
					const string __id = "getLogHandler.()Lcom/fenmevel/purchases/LogHandler;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wrapped as ILogHandler, or null.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.ILogHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "setLogHandler.(Lcom/fenmevel/purchases/LogHandler;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Interface-typed value cast to Java.Lang.Object for its handle; a
						// non-Java implementation throws InvalidCastException.
						__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						// Instance void call on the companion.
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps the handler peer alive until the call returns.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='getLogLevel' and count(parameter)=0]"
			[Register ("getLogLevel", "()Lcom/fenmevel/purchases/LogLevel;", "")]
			public unsafe global::Com.Fenmevel.Purchases.LogLevel LogLevel {
				// Companion log level, read and written as a LogLevel object.
				get {
					const string __id = "getLogLevel.()Lcom/fenmevel/purchases/LogLevel;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wrapped with TransferLocalRef, so no delete follows.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "setLogLevel.(Lcom/fenmevel/purchases/LogLevel;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Reference-only null test through the object cast, as on the outer class.
						__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps the level wrapper alive through the call.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='getPlatformInfo' and count(parameter)=0]"
			[Register ("getPlatformInfo", "()Lcom/fenmevel/purchases/common/PlatformInfo;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Common.PlatformInfo PlatformInfo {
				// Companion counterpart of the static PlatformInfo property.
				get {
					const string __id = "getPlatformInfo.()Lcom/fenmevel/purchases/common/PlatformInfo;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Null comes back as null despite the declared type.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Common.PlatformInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "setPlatformInfo.(Lcom/fenmevel/purchases/common/PlatformInfo;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Class-typed value: Handle read directly once the null test passes.
						__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps the value alive for the call.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='getProxyURL' and count(parameter)=0]"
			[Register ("getProxyURL", "()Ljava/net/URL;", "")]
			public unsafe global::Java.Net.URL ProxyURL {
				// Companion proxy URL, exposed as a Java URL object.
				get {
					const string __id = "getProxyURL.()Ljava/net/URL;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wrapped as Java.Net.URL, or null.
					return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "setProxyURL.(Ljava/net/URL;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Reference-only null test, then the URL's handle.
						__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps the URL peer alive through the call.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='getSharedInstance' and count(parameter)=0]"
			[Register ("getSharedInstance", "()Lcom/fenmevel/purchases/Purchases;", "")]
			public unsafe global::Com.Fenmevel.Purchases.FenmeVelPurchases SharedInstance {
				// Reads the shared Purchases object through the companion rather than through the
				// outer static getter.
				get {
					const string __id = "getSharedInstance.()Lcom/fenmevel/purchases/Purchases;";
					// Instance object call on the companion; the local reference goes straight to
					// GetObject.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// May return an existing FenmeVelPurchases wrapper for the same Java object;
					// null stays null.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.FenmeVelPurchases> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='canMakePayments' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.fenmevel.purchases.interfaces.Callback']]"
			[Register ("canMakePayments", "(Landroid/content/Context;Lcom/fenmevel/purchases/interfaces/Callback;)V", "")]
			public unsafe void CanMakePayments (global::Android.Content.Context context, global::Com.Fenmevel.Purchases.Interfaces.ICallback callback) {
				// Companion form of the two-argument payments check, keyed by the same name and
				// signature as the outer static version but called on this instance.
				const string __id = "canMakePayments.(Landroid/content/Context;Lcom/fenmevel/purchases/interfaces/Callback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// Reference-only null test on Context before its handle is read.
					__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Interface cast for the callback.
					__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					// Instance void call; any answer comes through the callback.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Both peers are kept alive in the finally block.
					global::System.GC.KeepAlive (context);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='canMakePayments' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;com.fenmevel.purchases.models.BillingFeature&gt;'] and parameter[3][@type='com.fenmevel.purchases.interfaces.Callback']]"
			[Register ("canMakePayments", "(Landroid/content/Context;Ljava/util/List;Lcom/fenmevel/purchases/interfaces/Callback;)V", "")]
			public unsafe void CanMakePayments (global::Android.Content.Context context, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.BillingFeature>? features, global::Com.Fenmevel.Purchases.Interfaces.ICallback callback) {
				// Companion form of the three-argument check with a features list.
				const string __id = "canMakePayments.(Landroid/content/Context;Ljava/util/List;Lcom/fenmevel/purchases/interfaces/Callback;)V";
				// Java list local reference made before the try; null gives a null reference.
				IntPtr native_features = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Models.BillingFeature>.ToLocalJniHandle (features);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Raw list handle stored directly.
					__args [1] = new JniArgumentValue (native_features);
					__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					// Instance void call with three arguments in signature order.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the list's local reference in every path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
					global::System.GC.KeepAlive (context);
					// The managed list is kept alive along with the context and callback.
					global::System.GC.KeepAlive (features);
					global::System.GC.KeepAlive (callback);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='configure' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.PurchasesConfiguration']]"
			[Register ("configure", "(Lcom/fenmevel/purchases/PurchasesConfiguration;)Lcom/fenmevel/purchases/Purchases;", "")]
			public unsafe global::Com.Fenmevel.Purchases.FenmeVelPurchases Configure (global::Com.Fenmevel.Purchases.PurchasesConfiguration configuration) {
				// Companion form of Configure; it returns the same wrapper type as the outer
				// static Configure.
				const string __id = "configure.(Lcom/fenmevel/purchases/PurchasesConfiguration;)Lcom/fenmevel/purchases/Purchases;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Reference-only null test on the configuration, then its handle.
					__args [0] = new JniArgumentValue (((object) configuration) == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
					// Instance object call with this companion as receiver.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Wrapped inside the try so the configuration stays alive until the result has
					// been taken.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.FenmeVelPurchases> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs after the return value is computed.
					global::System.GC.KeepAlive (configuration);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='getImageLoader' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("getImageLoader", "(Landroid/content/Context;)Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object GetImageLoader (global::Android.Content.Context context) {
				// Only on the companion. It returns an untyped Java object, so callers must cast
				// or convert it themselves.
				const string __id = "getImageLoader.(Landroid/content/Context;)Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Reference-only null test on the Context.
					__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Instance object call; the result's local reference goes to GetObject.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Wrapped as plain Java.Lang.Object, since the Java return type is
					// java.lang.Object; null stays null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Context peer alive through the call and the wrap.
					global::System.GC.KeepAlive (context);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='parseAsWebPurchaseRedemption' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
			[Register ("parseAsWebPurchaseRedemption", "(Landroid/content/Intent;)Lcom/fenmevel/purchases/WebPurchaseRedemption;", "")]
			public unsafe global::Com.Fenmevel.Purchases.WebPurchaseRedemption? ParseAsWebPurchaseRedemption (global::Android.Content.Intent intent) {
				// Companion form of the Intent parse; the nullable return allows a null result.
				const string __id = "parseAsWebPurchaseRedemption.(Landroid/content/Intent;)Lcom/fenmevel/purchases/WebPurchaseRedemption;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Object-cast null test on the Intent.
					__args [0] = new JniArgumentValue (((object) intent) == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
					// Instance call on the companion rather than a static call on the outer class.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Null, or a WebPurchaseRedemption wrapper that takes over the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.WebPurchaseRedemption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Intent alive until wrapping is done.
					global::System.GC.KeepAlive (intent);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='Companion']/method[@name='parseAsWebPurchaseRedemption' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("parseAsWebPurchaseRedemption", "(Ljava/lang/String;)Lcom/fenmevel/purchases/WebPurchaseRedemption;", "")]
			public unsafe global::Com.Fenmevel.Purchases.WebPurchaseRedemption? ParseAsWebPurchaseRedemption (string @string) {
				// String overload of the companion parse; @string avoids the keyword.
				const string __id = "parseAsWebPurchaseRedemption.(Ljava/lang/String;)Lcom/fenmevel/purchases/WebPurchaseRedemption;";
				// Null becomes a null Java reference.
				var native_string = JNIEnv.NewString (@string);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_string);
					// The result is taken while the local string is still valid.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.WebPurchaseRedemption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the local string after the result has been wrapped.
					JNIEnv.DeleteLocalRef (native_string);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases']/class[@name='Purchases' and count(TypeParameters/TypeParameter)=0]/nested-class[@name='WhenMappings']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/Purchases$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {

			/// <summary>
			/// Member table for the WhenMappings nested class. The class exposes no callable
			/// members, only the peer plumbing needed to wrap instances Java hands back.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/Purchases$WhenMappings", typeof (FenmeVelPurchases.WhenMappings));

			/// <summary>
			/// jclass handle of this nested class, hiding the inherited member of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					// Read through this class's own table.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class this nested class's table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Shared static table.
				get { return _members; }
			}

			/// <summary>
			/// Reports this nested Java class to the base.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Same handle as class_ref.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed side of this nested binding.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// FenmeVelPurchases.WhenMappings, the type given when the table was built.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor wraps an existing Java object; with no public constructor,
			/// instances can come only from wrapping references that Java returns.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
