/*
 * Wraps a Java customer-center configuration object, with its nested Appearance and color types,
 * so managed code can build instances and read their fields across JNI. Each managed wrapper holds
 * a handle to a Java peer. Constructors create the Java object through a static JniPeerMembers
 * table and adopt its local reference. Getters call the matching Java method nonvirtually and wrap
 * the returned reference as a managed object, a map-backed dictionary or a string. Object
 * arguments are passed by their existing Handle, with null sent as a zero handle, and the wrappers
 * are kept alive until the call returns.
 */
using Android.Runtime;
using Com.Fenmevel.Purchases.Paywalls;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Fenmevel.Purchases.Customercenter {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']"
	[global::Android.Runtime.Register ("com/revenuecat/purchases/customercenter/CustomerCenterConfigData", DoNotGenerateAcw=true)]
	public sealed partial class CustomerCenterConfigData : global::Java.Lang.Object {

		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name and to this managed type. Every
		/// call below looks up its Java method here by an id of the form "name.signature". If a
		/// Java method is renamed or its signature changes, the matching string here must change
		/// with it, or the lookup fails when the member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/revenuecat/purchases/customercenter/CustomerCenterConfigData", typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData));

		/// <summary>
		/// Raw JNI class reference taken from _members. The `new` modifier hides the base
		/// Java.Lang.Object member of the same name, so code that names this type gets this class
		/// and not the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members to the Java.Lang.Object base, so the base class's own JNI work
		/// resolves against this Java class instead of java.lang.Object.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper was bound to. Both values come from the same _members table.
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
		/// Wraps a reference that already exists on the Java side instead of creating a new object.
		/// The transfer argument says whether this wrapper takes ownership of the reference, as
		/// with TransferLocalRef, or only uses it, as with DoNotTransfer.
		/// </summary>
		internal CustomerCenterConfigData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/constructor[@name='CustomerCenterConfigData' and count(parameter)=5 and parameter[1][@type='java.util.Map&lt;com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Screen.ScreenType, com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Screen&gt;'] and parameter[2][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Appearance'] and parameter[3][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Localization'] and parameter[4][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Support'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/util/Map;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;Ljava/lang/String;)V", "")]
		public unsafe CustomerCenterConfigData (global::System.Collections.Generic.IDictionary<CustomerCenterConfigData.Screen.ScreenType, CustomerCenterConfigData.Screen>? screens, CustomerCenterConfigData.Appearance? appearance, CustomerCenterConfigData.Localization? localization, CustomerCenterConfigData.Support? support, string? lastPublishedAppVersion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call above leaves Handle at zero, so execution normally continues. The
			// guard returns early when a handle has already been attached, which stops a second
			// Java instance being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a new local JNI reference to a java.util.Map from the dictionary, and a Java
			// string from the version text. Both local references are owned by this method and are
			// deleted in the finally block below.
			global::System.IntPtr native_screens = global::Android.Runtime.JavaDictionary<CustomerCenterConfigData.Screen.ScreenType, CustomerCenterConfigData.Screen>.ToLocalJniHandle (screens);
			IntPtr native_lastPublishedAppVersion = JNIEnv.NewString (lastPublishedAppVersion);
			try {
				// The stack-allocated slots are filled in the order of the Java signature: map,
				// Appearance, Localization, Support, String. JNI passes arguments by position, so
				// changing this order without changing the signature string passes values to the
				// wrong parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_screens);
				// A null wrapper is sent as a zero handle, which Java receives as null. A non-null
				// wrapper passes its existing handle without making a new reference, so there is
				// nothing extra to delete for it afterwards.
				__args [1] = new JniArgumentValue ((appearance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appearance).Handle);
				__args [2] = new JniArgumentValue ((localization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localization).Handle);
				__args [3] = new JniArgumentValue ((support == null) ? IntPtr.Zero : ((global::Java.Lang.Object) support).Handle);
				__args [4] = new JniArgumentValue (native_lastPublishedAppVersion);
				// Creates the Java object with this constructor signature. SetHandle then adopts
				// the returned local reference as this wrapper's own handle, and
				// FinishCreateInstance completes construction with the same arguments. The handle
				// must be set before the finish step runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;Ljava/lang/String;)V", this, __args);
			} finally {
				// Only the two local references made above are deleted, because the other argument
				// handles still belong to their wrappers. This runs even when construction throws,
				// so a failed construction does not leak local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_screens);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastPublishedAppVersion);
				// Keeps each managed wrapper reachable until the JNI call has returned. Their raw
				// handles sit in __args, and without this a collection during the call could
				// finalize a wrapper and release a handle Java is still using. The version string
				// needs no KeepAlive because only its Java copy is passed.
				GC.KeepAlive (screens);
				GC.KeepAlive (appearance);
				GC.KeepAlive (localization);
				GC.KeepAlive (support);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<CustomerCenterConfigData.Screen.ScreenType, CustomerCenterConfigData.Screen>? Component1 ()
		{
			// The id pairs the Java method name with its JNI signature, and _members uses it to
			// find and cache the method.
			const string __id = "component1.()Ljava/util/Map;";
			try {
				// Calls this exact Java class's method nonvirtually, so a Java override is
				// bypassed. The null argument pointer matches a method that takes no parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// With TransferLocalRef, the dictionary wrapper takes over the returned local
				// reference, so nothing is deleted here. The dictionary is backed by the Java map
				// rather than by a managed copy.
				return global::Android.Runtime.JavaDictionary<CustomerCenterConfigData.Screen.ScreenType, CustomerCenterConfigData.Screen>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance? Component2 ()
		{
			// Same pattern as Component1, but the result is an Appearance wrapper.
			const string __id = "component2.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject with TransferLocalRef consumes the local reference. It returns a
				// managed wrapper for the Java object, and a zero handle comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization? Component3 ()
		{
			// Same call-and-wrap pattern, returning the Localization wrapper type.
			const string __id = "component3.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Support? Component4 ()
		{
			// Same call-and-wrap pattern, returning the Support wrapper type.
			const string __id = "component4.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Support> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			// The Java method returns a java.lang.String, which is converted to a managed string
			// below.
			const string __id = "component5.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string. With TransferLocalRef it
				// also releases the returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='java.util.Map&lt;com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Screen.ScreenType, com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Screen&gt;'] and parameter[2][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Appearance'] and parameter[3][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Localization'] and parameter[4][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Support'] and parameter[5][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/util/Map;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;Ljava/lang/String;)Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData? Copy (global::System.Collections.Generic.IDictionary<CustomerCenterConfigData.Screen.ScreenType, CustomerCenterConfigData.Screen>? screens, CustomerCenterConfigData.Appearance? appearance, CustomerCenterConfigData.Localization? localization, CustomerCenterConfigData.Support? support, string? lastPublishedAppVersion)
		{
			// Marshals its five arguments exactly as the public constructor does. The difference
			// is that it calls an instance method on this object and wraps the Java object that
			// method returns, instead of creating one itself.
			const string __id = "copy.(Ljava/util/Map;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;Ljava/lang/String;)Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData;";
			// These local references belong to this call, and the finally block deletes them
			// whether the Java call returns or throws.
			global::System.IntPtr native_screens = global::Android.Runtime.JavaDictionary<CustomerCenterConfigData.Screen.ScreenType, CustomerCenterConfigData.Screen>.ToLocalJniHandle (screens);
			IntPtr native_lastPublishedAppVersion = JNIEnv.NewString (lastPublishedAppVersion);
			try {
				// Slot order must follow the copy signature: map, Appearance, Localization,
				// Support, String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_screens);
				// Null wrappers go across as zero handles, and non-null wrappers lend their
				// existing handles without creating new references.
				__args [1] = new JniArgumentValue ((appearance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appearance).Handle);
				__args [2] = new JniArgumentValue ((localization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localization).Handle);
				__args [3] = new JniArgumentValue ((support == null) ? IntPtr.Zero : ((global::Java.Lang.Object) support).Handle);
				__args [4] = new JniArgumentValue (native_lastPublishedAppVersion);
				// Nonvirtual call with the five marshalled arguments. The result is a local
				// reference to a CustomerCenterConfigData object.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned local reference is consumed by GetObject, which yields a managed
				// wrapper or null for a Java null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only the map and string references created above, then keeps the argument
				// wrappers alive until after the call, so the raw handles stayed valid while Java
				// used them.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_screens);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastPublishedAppVersion);
				GC.KeepAlive (screens);
				GC.KeepAlive (appearance);
				GC.KeepAlive (localization);
				GC.KeepAlive (support);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='getAppearance' and count(parameter)=0]"
		[Register ("getAppearance", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance? GetAppearance ()
		{
			// Reads the Appearance object through the Java getter. The result has the same wrapper
			// type as Component2.
			const string __id = "getAppearance.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;";
			try {
				// Takes no arguments, so the argument pointer is null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='getLastPublishedAppVersion' and count(parameter)=0]"
		public unsafe string LastPublishedAppVersion {
			[Register ("getLastPublishedAppVersion", "()Ljava/lang/String;", "")]
			get {
				// Exposed as a read-only property rather than a method, but the Java getter is
				// still called on each read, so no value is cached on the managed side.
				const string __id = "getLastPublishedAppVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString copies the text and releases the local reference that the call
					// returned.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='getLocalization' and count(parameter)=0]"
		[Register ("getLocalization", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization? GetLocalization ()
		{
			// Reads the Localization object via getLocalization and wraps it with GetObject, which
			// takes over the local reference.
			const string __id = "getLocalization.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Localization;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Localization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='getManagementScreen' and count(parameter)=0]"
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Screen? ManagementScreen {
			[Register ("getManagementScreen", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Screen;", "")]
			get {
				// Each read calls getManagementScreen on the Java object. The Screen wrapper is
				// built from the returned reference, and a Java null becomes null.
				const string __id = "getManagementScreen.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Screen;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Screen> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='getNoActiveScreen' and count(parameter)=0]"
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Screen? NoActiveScreen {
			[Register ("getNoActiveScreen", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Screen;", "")]
			get {
				// Same as ManagementScreen, but calls getNoActiveScreen. Both properties return
				// the same Screen wrapper type.
				const string __id = "getNoActiveScreen.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Screen;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Screen> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='getScreens' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IDictionary<CustomerCenterConfigData.Screen.ScreenType, CustomerCenterConfigData.Screen>? Screens {
			[Register ("getScreens", "()Ljava/util/Map;", "")]
			get {
				// Each read calls getScreens and wraps the result as an IDictionary keyed by
				// Screen.ScreenType.
				const string __id = "getScreens.()Ljava/util/Map;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The dictionary wrapper owns the returned local reference, and lookups or
					// edits through it act on the Java map.
					return global::Android.Runtime.JavaDictionary<CustomerCenterConfigData.Screen.ScreenType, CustomerCenterConfigData.Screen>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance']"
		[global::Android.Runtime.Register ("com/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance", DoNotGenerateAcw=true)]
		public sealed partial class Appearance : global::Java.Lang.Object {

			/// <summary>
			/// Appearance has its own peer-member table, bound to the nested Java class by its
			/// `$`-separated JNI name. Its constructors and getters resolve through this table, not
			/// through the outer class's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance", typeof (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance));

			/// <summary>
			/// Class reference for the nested Java class, taken from Appearance's own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands Appearance's table to the base class so base JNI work targets the nested Java
			/// class.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the nested Java class and its managed type from the same table, as the outer
			/// class does for itself.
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
			/// Wraps an existing Java Appearance reference. The transfer flag decides whether this
			/// wrapper owns that reference.
			/// </summary>
			internal Appearance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance']/constructor[@name='CustomerCenterConfigData.Appearance' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Appearance () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is zero after the base call, so the guard only returns if a handle was
				// already attached. This avoids creating a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Parameterless constructor: with no argument slots, the pointer is null and
					// there is nothing to free or keep alive afterwards. SetHandle adopts the new
					// local reference before FinishCreateInstance runs.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance']/constructor[@name='CustomerCenterConfigData.Appearance' and count(parameter)=2 and parameter[1][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Appearance.ColorInformation'] and parameter[2][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Appearance.ColorInformation']]"
			[Register (".ctor", "(Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;)V", "")]
			public unsafe Appearance (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation? light, global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation? dark) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early-return guard as the parameterless constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Two slots, light then dark, in the order of the Java signature. Swapping
					// them would swap the two color sets on the Java side.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null color set is sent as a zero handle, which Java receives as null.
					// Otherwise the wrapper's existing handle is lent without making a new
					// reference.
					__args [0] = new JniArgumentValue ((light == null) ? IntPtr.Zero : ((global::Java.Lang.Object) light).Handle);
					__args [1] = new JniArgumentValue ((dark == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dark).Handle);
					// Creates the Java object with the two-argument signature, adopts its local
					// reference, then finishes construction. This is the same three-step order as
					// the outer constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;)V", this, __args);
				} finally {
					// Keeps both wrappers reachable until construction returns, because only their
					// raw handles were placed in __args.
					GC.KeepAlive (light);
					GC.KeepAlive (dark);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance']/method[@name='component1' and count(parameter)=0]"
			[Register ("component1", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation? Component1 ()
			{
				// Calls component1 nonvirtually and wraps the returned ColorInformation reference,
				// with a zero handle coming back as null.
				const string __id = "component1.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance']/method[@name='component2' and count(parameter)=0]"
			[Register ("component2", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation? Component2 ()
			{
				// Calls component2 nonvirtually and wraps the result in the same way as
				// Component1.
				const string __id = "component2.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Appearance.ColorInformation'] and parameter[2][@type='com.revenuecat.purchases.customercenter.CustomerCenterConfigData.Appearance.ColorInformation']]"
			[Register ("copy", "(Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;)Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance? Copy (global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation? light, global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation? dark)
			{
				// Calls copy on this Appearance with new light and dark values. The Java object it
				// returns is wrapped as an Appearance.
				const string __id = "copy.(Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;)Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// Arguments are marshalled as in the two-argument constructor: null becomes a
					// zero handle, and non-null wrappers lend their handles.
					__args [0] = new JniArgumentValue ((light == null) ? IntPtr.Zero : ((global::Java.Lang.Object) light).Handle);
					__args [1] = new JniArgumentValue ((dark == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dark).Handle);
					// Nonvirtual call with both arguments. The result is a local reference that
					// GetObject consumes on the next line.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the argument wrappers alive until the Java call has returned, so their
					// handles were still valid while Java read them.
					GC.KeepAlive (light);
					GC.KeepAlive (dark);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance']/method[@name='getDark' and count(parameter)=0]"
			public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation? Dark {
				[Register ("getDark", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;", "")]
				get {
					// Each read calls getDark on the Java object, so nothing is cached and every
					// read crosses JNI.
					const string __id = "getDark.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;";
					try {
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance']/method[@name='getLight' and count(parameter)=0]"
			public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation? Light {
				// Each read calls getLight in the same way as Dark, and wraps the result as a
				// ColorInformation.
				[Register ("getLight", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;", "")]
				get {
					const string __id = "getLight.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation;";
					try {
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Appearance.ColorInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance.ColorInformation']"
			[global::Android.Runtime.Register ("com/revenuecat/purchases/customercenter/CustomerCenterConfigData$Appearance$ColorInformation", DoNotGenerateAcw=true)]
			public sealed partial class ColorInformation : global::Java.Lang.Object {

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

				internal ColorInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance.ColorInformation']/constructor[@name='CustomerCenterConfigData.Appearance.ColorInformation' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe ColorInformation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					try {
						var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance.ColorInformation']/constructor[@name='CustomerCenterConfigData.Appearance.ColorInformation' and count(parameter)=5 and parameter[1][@type='com.revenuecat.purchases.paywalls.PaywallColor'] and parameter[2][@type='com.revenuecat.purchases.paywalls.PaywallColor'] and parameter[3][@type='com.revenuecat.purchases.paywalls.PaywallColor'] and parameter[4][@type='com.revenuecat.purchases.paywalls.PaywallColor'] and parameter[5][@type='com.revenuecat.purchases.paywalls.PaywallColor']]"
				[Register (".ctor", "(Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;)V", "")]
				public unsafe ColorInformation (global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? accentColor, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? textColor, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? backgroundColor, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? buttonTextColor, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? buttonBackgroundColor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Handle is zero after the base call, so the guard only stops construction
					// when a handle is already attached.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// Five slots, filled in the order accent, text, background, button text,
						// button background. This must match the five PaywallColor parameters of
						// the signature string position by position.
						JniArgumentValue* __args = stackalloc JniArgumentValue [5];
						// Each null color is sent as a zero handle, which Java receives as null.
						// Non-null colors lend their existing handles, so no references are
						// created or deleted here.
						__args [0] = new JniArgumentValue ((accentColor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accentColor).Handle);
						__args [1] = new JniArgumentValue ((textColor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) textColor).Handle);
						__args [2] = new JniArgumentValue ((backgroundColor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) backgroundColor).Handle);
						__args [3] = new JniArgumentValue ((buttonTextColor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttonTextColor).Handle);
						__args [4] = new JniArgumentValue ((buttonBackgroundColor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttonBackgroundColor).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;)V", this.GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;Lcom/revenuecat/purchases/paywalls/PaywallColor;)V", this, __args);
					} finally {
						// Keeps all five color wrappers reachable until construction returns,
						// since only their raw handles were passed.
						GC.KeepAlive (accentColor);
						GC.KeepAlive (textColor);
						GC.KeepAlive (backgroundColor);
						GC.KeepAlive (buttonTextColor);
						GC.KeepAlive (buttonBackgroundColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance.ColorInformation']/method[@name='getAccentColor' and count(parameter)=0]"
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? AccentColor {
					[Register ("getAccentColor", "()Lcom/revenuecat/purchases/paywalls/PaywallColor;", "")]
					get {
						const string __id = "getAccentColor.()Lcom/revenuecat/purchases/paywalls/PaywallColor;";
						try {
							var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
							return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance.ColorInformation']/method[@name='getBackgroundColor' and count(parameter)=0]"
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? BackgroundColor {
					[Register ("getBackgroundColor", "()Lcom/revenuecat/purchases/paywalls/PaywallColor;", "")]
					get {
						const string __id = "getBackgroundColor.()Lcom/revenuecat/purchases/paywalls/PaywallColor;";
						try {
							var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
							return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance.ColorInformation']/method[@name='getButtonBackgroundColor' and count(parameter)=0]"
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? ButtonBackgroundColor {
					[Register ("getButtonBackgroundColor", "()Lcom/revenuecat/purchases/paywalls/PaywallColor;", "")]
					get {
						const string __id = "getButtonBackgroundColor.()Lcom/revenuecat/purchases/paywalls/PaywallColor;";
						try {
							var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
							return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance.ColorInformation']/method[@name='getButtonTextColor' and count(parameter)=0]"
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? ButtonTextColor {
					[Register ("getButtonTextColor", "()Lcom/revenuecat/purchases/paywalls/PaywallColor;", "")]
					get {
						const string __id = "getButtonTextColor.()Lcom/revenuecat/purchases/paywalls/PaywallColor;";
						try {
							var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
							return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData.Appearance.ColorInformation']/method[@name='getTextColor' and count(parameter)=0]"
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor? TextColor {
					[Register ("getTextColor", "()Lcom/revenuecat/purchases/paywalls/PaywallColor;", "")]
					get {
						const string __id = "getTextColor.()Lcom/revenuecat/purchases/paywalls/PaywallColor;";
						try {
							var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
							return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

			}

		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases.customercenter']/class[@name='CustomerCenterConfigData']/method[@name='getSupport' and count(parameter)=0]"
		[Register ("getSupport", "()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Support? GetSupport ()
		{
			// Reads the Support object through the Java getter and returns the same wrapper type
			// as Component4.
			const string __id = "getSupport.()Lcom/revenuecat/purchases/customercenter/CustomerCenterConfigData$Support;";
			try {
				// Nonvirtual call with no arguments, so the Java method of exactly this class
				// runs.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject consumes the returned local reference and gives a Support wrapper, or
				// null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.Support> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
