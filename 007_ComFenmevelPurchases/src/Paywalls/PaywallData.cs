#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData", DoNotGenerateAcw=true)]
	public sealed partial class PaywallData : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class that PaywallData binds, read from the static _members
		/// table. The new modifier hides the class_ref inherited from Java.Lang.Object, so code
		/// inside this class refers to PaywallData's Java class and not to java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same static member table, which it uses to look up
		/// members on this instance. The two attributes only keep the property out of debugger
		/// views and mark it as advanced for editors; they do not change what it returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type that this
		/// wrapper binds, both read from _members. Because PaywallData is sealed, no managed
		/// subclass can exist, so they always describe PaywallData itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(PaywallData) passed in when _members was created.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example a reference that GetObject is
		/// turning into a wrapper. No Java object is created here. The transfer value says whether
		/// this wrapper takes over the incoming reference and frees it later, or leaves it with the
		/// caller.
		/// </summary>
		internal PaywallData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/constructor[@name='PaywallData' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration'] and parameter[3][@type='java.net.URL'] and parameter[4][@type='int'] and parameter[5][@type='java.util.Map'] and parameter[6][@type='java.util.Map'] and parameter[7][@type='java.util.List'] and parameter[8][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;Ljava/net/URL;ILjava/util/Map;Ljava/util/Map;Ljava/util/List;Ljava/lang/String;)V", "")]
		public unsafe PaywallData (string? templateName, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration? config, global::Java.Net.URL? assetBaseURL, int revision, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>? localization, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>?>? localizationByTier, global::System.Collections.Generic.IList<string>? zeroDecimalPlaceCountries, string? defaultLocale) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call above passed IntPtr.Zero, so Handle is normally still zero at this
			// point. If the runtime has already bound a Java object to this wrapper, the
			// constructor returns here so that a second Java instance is not created for the same
			// managed object.
			if (Handle != IntPtr.Zero)
				return;

			// Each managed string and collection becomes a new Java local reference before the try
			// block. Each one must stay valid until the Java constructor has returned, and each is
			// deleted in the finally block below whether or not construction succeeds.
			IntPtr native_templateName = global::Android.Runtime.JNIEnv.NewString (templateName);
			// localization becomes a java.util.Map from string keys to LocalizedConfiguration
			// values. The next line converts localizationByTier, whose values are themselves such
			// maps, so both levels of nesting are turned into Java objects.
			IntPtr native_localization = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>.ToLocalJniHandle (localization);
			IntPtr native_localizationByTier = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>?>.ToLocalJniHandle (localizationByTier);
			// zeroDecimalPlaceCountries becomes a java.util.List of strings, and the next line
			// makes defaultLocale a Java string. Together with the lines above, this gives five
			// temporaries for the finally block to release.
			IntPtr native_zeroDecimalPlaceCountries = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (zeroDecimalPlaceCountries);
			IntPtr native_defaultLocale = global::Android.Runtime.JNIEnv.NewString (defaultLocale);
			try {
				// JNI descriptor of the eight-argument Java constructor. The slots in __args must
				// follow it exactly: String, Configuration, URL, int, Map, Map, List, String. If a
				// slot is moved without changing the descriptor, a value of the wrong Java type is
				// passed.
				const string __id = "(Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;Ljava/net/URL;ILjava/util/Map;Ljava/util/Map;Ljava/util/List;Ljava/lang/String;)V";
				// The argument buffer lives on the stack and is valid only during this call. Its
				// eight slots match the descriptor, and it needs no cleanup afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (native_templateName);
				// Wrapper arguments pass their current handle, or a null Java reference when the
				// managed argument is null. No new local reference is made for them, so in the
				// finally block they only need GC.KeepAlive and no DeleteLocalRef.
				__args [1] = new JniArgumentValue (((object) config) == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [2] = new JniArgumentValue (((object) assetBaseURL) == null ? IntPtr.Zero : ((global::Java.Lang.Object) assetBaseURL).Handle);
				// revision is passed as a Java int by value, so every Int32 value, negative ones
				// included, reaches Java unchanged.
				__args [3] = new JniArgumentValue (revision);
				__args [4] = new JniArgumentValue (native_localization);
				__args [5] = new JniArgumentValue (native_localizationByTier);
				__args [6] = new JniArgumentValue (native_zeroDecimalPlaceCountries);
				__args [7] = new JniArgumentValue (native_defaultLocale);
				// Looks up the constructor by its descriptor and creates the Java object for the
				// runtime type of this wrapper. The result is a local reference that the next line
				// takes over.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// SetHandle takes over that local reference (TransferLocalRef) and binds this
				// wrapper to the new Java object. This happens before FinishCreateInstance runs,
				// so the pairing already exists during the last step of construction.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Finishes the two-step creation with the same descriptor and arguments. The
				// temporary references in __args are still valid here because the finally block
				// has not run yet.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs both when construction succeeds and when the Java constructor throws. The
				// temporary strings, maps and list are therefore always freed and never stay in
				// the limited JNI local-reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_templateName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_localization);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_localizationByTier);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_zeroDecimalPlaceCountries);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultLocale);
				// KeepAlive keeps each managed argument reachable until this point. Without it, a
				// wrapper whose Handle was already copied into __args could be collected during
				// the call, and its Java reference could be released while the constructor is
				// still using it.
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (assetBaseURL);
				global::System.GC.KeepAlive (localization);
				global::System.GC.KeepAlive (localizationByTier);
				global::System.GC.KeepAlive (zeroDecimalPlaceCountries);
			}
		}

		/// <summary>
		/// _members names the Java class by its JNI path and pairs it with typeof(PaywallData).
		/// Every constructor, getter and method of this class finds its Java member through this
		/// table, using the name-and-descriptor strings in __id.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData", typeof (PaywallData));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Companion']"
		[Register ("com/fenmevel/purchases/paywalls/PaywallData$Companion", DoNotGenerateAcw = true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// JNI handle of the PaywallData$Companion Java class, which is Kotlin's holder class
			/// for PaywallData's companion object. It is read from this nested class's own _members
			/// table, not from the outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the companion's own member table, so lookups made on a
			/// Companion instance go to the $Companion class and not to PaywallData.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass for the companion wrapper returns the $Companion class handle stored
			/// in its _members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// ThresholdType returns typeof(Companion). Because this class is sealed, no subclass
			/// can report a different type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing companion object reference. The transfer value decides whether
			/// this wrapper frees the incoming reference.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Binds the synthetic Kotlin constructor whose only parameter is a
			/// DefaultConstructorMarker. The marker type only serves to give this constructor its
			/// own JNI signature. A null marker is sent as a null Java reference.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: no Java object is created when one is
				// already bound to this wrapper.
				if (Handle != IntPtr.Zero)
					return;

				try {
					const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker is passed by its handle, or as a null reference when it is null.
					// Nothing is converted here, so there are no local references to delete later.
					__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Creates the companion object, binds it to this wrapper with SetHandle, then
					// completes construction, always in that order.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the marker wrapper reachable until the Java call has returned, so the
					// handle placed in __args stays valid.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Separate member table for the $Companion class. Every __id string in this nested
			/// class is resolved against that class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Companion", typeof (Companion));

		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='getAssetBaseURL' and count(parameter)=0]"
		[Register ("getAssetBaseURL", "()Ljava/net/URL;", "")]
		public unsafe global::Java.Net.URL AssetBaseURL {
			// Calls getAssetBaseURL on this exact Java class without virtual dispatch. GetObject
			// takes over the returned local reference and returns the wrapper already bound to
			// that URL object if there is one, or else a new wrapper. The trailing ! only silences
			// the compiler's nullable warning and does no check at run time, so a null from Java
			// still reaches the caller as null.
			get {
				const string __id = "getAssetBaseURL.()Ljava/net/URL;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='getConfig' and count(parameter)=0]"
		[Register ("getConfig", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration? Config {
			// The result is declared nullable: a null from getConfig becomes null here, and a
			// non-null result is wrapped as PaywallData.Configuration through the same GetObject
			// path as AssetBaseURL.
			get {
				const string __id = "getConfig.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='getDefaultLocale' and count(parameter)=0]"
		[Register ("getDefaultLocale", "()Ljava/lang/String;", "")]
		public unsafe string? DefaultLocale {
			// GetString copies the Java string into a new managed string and, because of
			// TransferLocalRef, deletes the local reference afterwards. Later changes to the Java
			// object do not affect the string the caller already holds.
			get {
				const string __id = "getDefaultLocale.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='getRevision' and count(parameter)=0]"
		[Register ("getRevision", "()I", "")]
		public unsafe int Revision {
			// Returns a primitive int, so unlike the object results there is no reference to take
			// over or free. InvokeNonvirtualInt32Method returns the value directly.
			get {
				const string __id = "getRevision.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='getTemplateName' and count(parameter)=0]"
		[Register ("getTemplateName", "()Ljava/lang/String;", "")]
		public unsafe string? TemplateName {
			get {
				// Reads getTemplateName through the same string path as DefaultLocale: it copies
				// the text into a managed string and frees the local reference.
				const string __id = "getTemplateName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='getTieredLocalizedConfiguration' and count(parameter)=0]"
		[Register ("getTieredLocalizedConfiguration", "()Lkotlin/Pair;", "")]
		public unsafe global::Kotlin.Pair TieredLocalizedConfiguration {
			// Wraps the kotlin.Pair that getTieredLocalizedConfiguration returns. The descriptor
			// fixes only the Pair type, not the types of its two elements. As with AssetBaseURL,
			// the ! adds no run-time null check.
			get {
				const string __id = "getTieredLocalizedConfiguration.()Lkotlin/Pair;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Kotlin.Pair> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='getZeroDecimalPlaceCountries' and count(parameter)=0]"
		[Register ("getZeroDecimalPlaceCountries", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<string?>? ZeroDecimalPlaceCountries {
			// FromJniHandle wraps the returned java.util.List as an IList of strings and takes
			// over the local reference. Reading elements goes back through that Java list rather
			// than through a managed copy made here.
			get {
				const string __id = "getZeroDecimalPlaceCountries.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Under the Kotlin data-class convention, componentN returns the Nth
			// primary-constructor property. component1 has the String type of the first
			// constructor parameter, templateName, so it gives the same value as TemplateName.
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration? Component2 ()
		{
			// component2 matches the second constructor parameter, config. Its result is wrapped
			// as a Configuration in the same way Config wraps its result.
			const string __id = "component2.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/net/URL;", "")]
		public unsafe global::Java.Net.URL? Component3 ()
		{
			// component3 matches assetBaseURL. Its result is declared nullable and, unlike the
			// AssetBaseURL property, carries no !.
			const string __id = "component3.()Ljava/net/URL;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()I", "")]
		public unsafe int Component4 ()
		{
			// component4 matches revision, the only primitive among the eight constructor values,
			// and returns it as a plain int.
			const string __id = "component4.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='component7' and count(parameter)=0]"
		[Register ("component7", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<string?>? Component7 ()
		{
			// component7 matches zeroDecimalPlaceCountries, the List in seventh position. Its
			// result is wrapped as an IList of strings in the same way as the
			// ZeroDecimalPlaceCountries property.
			const string __id = "component7.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='component8' and count(parameter)=0]"
		[Register ("component8", "()Ljava/lang/String;", "")]
		public unsafe string? Component8 ()
		{
			// component8 matches defaultLocale, the last of the eight constructor values, and
			// copies it into a managed string.
			const string __id = "component8.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='configForLocale' and count(parameter)=1 and parameter[1][@type='java.util.Locale']]"
		[Register ("configForLocale", "(Ljava/util/Locale;)Lcom/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration? ConfigForLocale (global::Java.Util.Locale requiredLocale)
		{
			// Passes requiredLocale to the Java configForLocale and wraps the
			// LocalizedConfiguration it returns. The Locale goes by its existing handle, or as a
			// null reference when null. A null result from Java arrives here as null.
			const string __id = "configForLocale.(Ljava/util/Locale;)Lcom/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) requiredLocale) == null ? IntPtr.Zero : ((global::Java.Lang.Object) requiredLocale).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps requiredLocale reachable until the call has returned, so the handle copied
				// into __args stays valid throughout.
				global::System.GC.KeepAlive (requiredLocale);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='copy' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration'] and parameter[3][@type='java.net.URL'] and parameter[4][@type='int'] and parameter[5][@type='java.util.Map'] and parameter[6][@type='java.util.Map'] and parameter[7][@type='java.util.List'] and parameter[8][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;Ljava/net/URL;ILjava/util/Map;Ljava/util/Map;Ljava/util/List;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData? Copy (string? templateName, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration? config, global::Java.Net.URL? assetBaseURL, int revision, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>? localization, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>?>? localizationByTier, global::System.Collections.Generic.IList<string>? zeroDecimalPlaceCountries, string? defaultLocale)
		{
			// Calls the Java copy method with all eight values and wraps the new PaywallData it
			// returns. Default arguments cannot be used across JNI, so every value must be
			// supplied. To change one field, pass the current values for the others; for example,
			// to move revision from 3 to 4, pass TemplateName, Config, AssetBaseURL and Revision +
			// 1, followed by the remaining values.
			const string __id = "copy.(Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;Ljava/net/URL;ILjava/util/Map;Ljava/util/Map;Ljava/util/List;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData;";
			// Uses the same conversions as the constructor: strings, maps and the list become
			// local references that the finally block frees, while wrapper arguments go by handle.
			IntPtr native_templateName = global::Android.Runtime.JNIEnv.NewString (templateName);
			IntPtr native_localization = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>.ToLocalJniHandle (localization);
			IntPtr native_localizationByTier = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>?>.ToLocalJniHandle (localizationByTier);
			IntPtr native_zeroDecimalPlaceCountries = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (zeroDecimalPlaceCountries);
			IntPtr native_defaultLocale = global::Android.Runtime.JNIEnv.NewString (defaultLocale);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (native_templateName);
				__args [1] = new JniArgumentValue (((object) config) == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [2] = new JniArgumentValue (((object) assetBaseURL) == null ? IntPtr.Zero : ((global::Java.Lang.Object) assetBaseURL).Handle);
				__args [3] = new JniArgumentValue (revision);
				__args [4] = new JniArgumentValue (native_localization);
				__args [5] = new JniArgumentValue (native_localizationByTier);
				__args [6] = new JniArgumentValue (native_zeroDecimalPlaceCountries);
				__args [7] = new JniArgumentValue (native_defaultLocale);
				// Unlike in the constructor, this is an ordinary method call on an existing
				// object. This wrapper keeps its own handle, and the copy comes back as a separate
				// Java object.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject takes over the returned local reference, so the new PaywallData gets
				// its own wrapper that is separate from this one.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Same cleanup as in the constructor, run whether copy returns normally or throws.
				// The five temporaries are deleted and the five managed arguments are kept alive
				// until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_templateName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_localization);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_localizationByTier);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_zeroDecimalPlaceCountries);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultLocale);
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (assetBaseURL);
				global::System.GC.KeepAlive (localization);
				global::System.GC.KeepAlive (localizationByTier);
				global::System.GC.KeepAlive (zeroDecimalPlaceCountries);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='getLocalizedConfiguration' and count(parameter)=0]"
		[Register ("getLocalizedConfiguration", "()Lkotlin/Pair;", "")]
		public unsafe global::Kotlin.Pair? GetLocalizedConfiguration ()
		{
			// Calls the Java getLocalizedConfiguration and wraps the kotlin.Pair it returns. The
			// result is declared nullable, unlike the TieredLocalizedConfiguration property.
			const string __id = "getLocalizedConfiguration.()Lkotlin/Pair;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Kotlin.Pair> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='localizedConfiguration' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("localizedConfiguration", "(Ljava/util/List;)Lkotlin/Pair;", "")]
		public unsafe global::Kotlin.Pair? InvokeLocalizedConfiguration (global::System.Collections.Generic.IList<global::Java.Util.Locale?>? locales)
		{
			// The C# name is InvokeLocalizedConfiguration, but it binds the Java method
			// localizedConfiguration, which takes a list of locales and returns a kotlin.Pair
			// according to its descriptor.
			const string __id = "localizedConfiguration.(Ljava/util/List;)Lkotlin/Pair;";
			// locales becomes a java.util.List of Locale objects as a local reference. The finally
			// block deletes that reference and keeps the managed list alive until the call has
			// returned.
			IntPtr native_locales = global::Android.Runtime.JavaList<global::Java.Util.Locale?>.ToLocalJniHandle (locales);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_locales);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Kotlin.Pair> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_locales);
				global::System.GC.KeepAlive (locales);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData']/method[@name='tieredConfigForLocale' and count(parameter)=1 and parameter[1][@type='java.util.Locale']]"
		[Register ("tieredConfigForLocale", "(Ljava/util/Locale;)Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>? TieredConfigForLocale (global::Java.Util.Locale requiredLocale)
		{
			// Passes requiredLocale to the Java tieredConfigForLocale, which returns a
			// java.util.Map according to its descriptor.
			const string __id = "tieredConfigForLocale.(Ljava/util/Locale;)Ljava/util/Map;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) requiredLocale) == null ? IntPtr.Zero : ((global::Java.Lang.Object) requiredLocale).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned Map as an IDictionary from string keys to
				// LocalizedConfiguration values and takes over the local reference.
				return global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration?>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (requiredLocale);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration", DoNotGenerateAcw=true)]
		public sealed partial class Configuration : global::Java.Lang.Object {
			/// <summary>
			/// JNI handle of PaywallData$Configuration, the nested Java class bound by this
			/// wrapper. It is read from Configuration's own _members table, not from PaywallData's.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for Configuration that the base class uses, so lookups go to the
			/// $Configuration class and not to the outer PaywallData.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass returns the $Configuration class handle. Because the wrapper is
			/// sealed, it always names that class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// ThresholdType returns typeof(Configuration) from _members.ManagedPeerType.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Configuration reference. GetObject uses this path when a getter
			/// such as Config or Component2 returns one.
			/// </summary>
			internal Configuration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration']/constructor[@name='PaywallData.Configuration' and count(parameter)=13 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.Images'] and parameter[4][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.Images'] and parameter[5][@type='java.util.Map'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='java.net.URL'] and parameter[9][@type='java.net.URL'] and parameter[10][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.ColorInformation'] and parameter[11][@type='java.util.Map'] and parameter[12][@type='java.util.List'] and parameter[13][@type='java.lang.String']]"
			[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Ljava/util/Map;ZZLjava/net/URL;Ljava/net/URL;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;Ljava/util/Map;Ljava/util/List;Ljava/lang/String;)V", "")]
			public unsafe Configuration (global::System.Collections.Generic.IList<string?>? packageIds, string? defaultPackage, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images? imagesWebp, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images? legacyImages, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images?>? imagesByTier, bool blurredBackgroundImage, bool displayRestorePurchases, global::Java.Net.URL? termsOfServiceURL, global::Java.Net.URL? privacyURL, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation? colors, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation?>? colorsByTier, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier?>? tiers, string? defaultTier) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java object is already bound, in the same way as every
				// public constructor in this file.
				if (Handle != IntPtr.Zero)
					return;

				// Six temporaries are created here: the package id list, the defaultPackage and
				// defaultTier strings, two maps and the tier list. Each one is deleted in finally
				// whatever the outcome.
				IntPtr native_packageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (packageIds);
				IntPtr native_defaultPackage = global::Android.Runtime.JNIEnv.NewString (defaultPackage);
				// imagesByTier and colorsByTier become java.util.Map objects with string keys,
				// whose values are Images and ColorInformation wrappers respectively.
				IntPtr native_imagesByTier = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images?>.ToLocalJniHandle (imagesByTier);
				IntPtr native_colorsByTier = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation?>.ToLocalJniHandle (colorsByTier);
				IntPtr native_tiers = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier>.ToLocalJniHandle (tiers);
				IntPtr native_defaultTier = global::Android.Runtime.JNIEnv.NewString (defaultTier);
				try {
					// Descriptor of the 13-argument constructor: List, String, Images, Images,
					// Map, two booleans, URL, URL, ColorInformation, Map, List, String. The 13
					// slots in __args below follow exactly this order.
					const string __id = "(Ljava/util/List;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Ljava/util/Map;ZZLjava/net/URL;Ljava/net/URL;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;Ljava/util/Map;Ljava/util/List;Ljava/lang/String;)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [13];
					__args [0] = new JniArgumentValue (native_packageIds);
					__args [1] = new JniArgumentValue (native_defaultPackage);
					// imagesWebp and legacyImages fill two separate Images slots, the third and
					// fourth. Both have the same Java type, so passing them in swapped order would
					// still match the descriptor and would not be detected.
					__args [2] = new JniArgumentValue (((object) imagesWebp) == null ? IntPtr.Zero : ((global::Java.Lang.Object) imagesWebp).Handle);
					__args [3] = new JniArgumentValue (((object) legacyImages) == null ? IntPtr.Zero : ((global::Java.Lang.Object) legacyImages).Handle);
					__args [4] = new JniArgumentValue (native_imagesByTier);
					// blurredBackgroundImage and displayRestorePurchases are passed as Java
					// booleans in slots six and seven, zero-based indices 5 and 6.
					__args [5] = new JniArgumentValue (blurredBackgroundImage);
					__args [6] = new JniArgumentValue (displayRestorePurchases);
					// The two URLs and colors go by handle, or as null references when null. No
					// local references are created for them.
					__args [7] = new JniArgumentValue (((object) termsOfServiceURL) == null ? IntPtr.Zero : ((global::Java.Lang.Object) termsOfServiceURL).Handle);
					__args [8] = new JniArgumentValue (((object) privacyURL) == null ? IntPtr.Zero : ((global::Java.Lang.Object) privacyURL).Handle);
					__args [9] = new JniArgumentValue (((object) colors) == null ? IntPtr.Zero : ((global::Java.Lang.Object) colors).Handle);
					__args [10] = new JniArgumentValue (native_colorsByTier);
					__args [11] = new JniArgumentValue (native_tiers);
					__args [12] = new JniArgumentValue (native_defaultTier);
					// Create, bind with SetHandle, then finish, in the same order as the other
					// constructors.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Only the six converted temporaries are deleted. The wrapper arguments were
					// never copied into new references, so they have nothing to delete.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_packageIds);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultPackage);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_imagesByTier);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_colorsByTier);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tiers);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultTier);
					// Keeps nine managed arguments alive until the Java constructor has returned:
					// the three collections and all six wrappers that were passed by handle.
					global::System.GC.KeepAlive (packageIds);
					global::System.GC.KeepAlive (imagesWebp);
					global::System.GC.KeepAlive (legacyImages);
					global::System.GC.KeepAlive (imagesByTier);
					global::System.GC.KeepAlive (termsOfServiceURL);
					global::System.GC.KeepAlive (privacyURL);
					global::System.GC.KeepAlive (colors);
					global::System.GC.KeepAlive (colorsByTier);
					global::System.GC.KeepAlive (tiers);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration']/constructor[@name='PaywallData.Configuration' and count(parameter)=11 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.Images'] and parameter[4][@type='java.util.Map'] and parameter[5][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.ColorInformation'] and parameter[6][@type='java.util.Map'] and parameter[7][@type='java.util.List'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean'] and parameter[10][@type='java.net.URL'] and parameter[11][@type='java.net.URL']]"
			[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Ljava/util/Map;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;Ljava/util/Map;Ljava/util/List;ZZLjava/net/URL;Ljava/net/URL;)V", "")]
			public unsafe Configuration (global::System.Collections.Generic.IList<string?>? packageIds, string? defaultPackage, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images? images, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images?>? imagesByTier, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation? colors, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation?>? colorsByTier, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier?>? tiers, bool blurredBackgroundImage, bool displayRestorePurchases, global::Java.Net.URL? termsOfServiceURL, global::Java.Net.URL? privacyURL) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Second Configuration constructor, with 11 values: it has a single images slot
				// and no defaultTier. Its order differs from the 13-argument constructor: the
				// maps, colors and tiers come before the two booleans, and the URLs come last.
				// Check the descriptor before moving any argument.
				if (Handle != IntPtr.Zero)
					return;

				IntPtr native_packageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (packageIds);
				IntPtr native_defaultPackage = global::Android.Runtime.JNIEnv.NewString (defaultPackage);
				IntPtr native_imagesByTier = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images?>.ToLocalJniHandle (imagesByTier);
				IntPtr native_colorsByTier = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation?>.ToLocalJniHandle (colorsByTier);
				IntPtr native_tiers = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier>.ToLocalJniHandle (tiers);
				try {
					// Descriptor: List, String, Images, Map, ColorInformation, Map, List, two
					// booleans, URL, URL. The 11 slots below follow this order.
					const string __id = "(Ljava/util/List;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Ljava/util/Map;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;Ljava/util/Map;Ljava/util/List;ZZLjava/net/URL;Ljava/net/URL;)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [11];
					__args [0] = new JniArgumentValue (native_packageIds);
					__args [1] = new JniArgumentValue (native_defaultPackage);
					// images fills slot three. imagesByTier, colors, colorsByTier and tiers then
					// take slots four to seven.
					__args [2] = new JniArgumentValue (((object) images) == null ? IntPtr.Zero : ((global::Java.Lang.Object) images).Handle);
					__args [3] = new JniArgumentValue (native_imagesByTier);
					__args [4] = new JniArgumentValue (((object) colors) == null ? IntPtr.Zero : ((global::Java.Lang.Object) colors).Handle);
					__args [5] = new JniArgumentValue (native_colorsByTier);
					__args [6] = new JniArgumentValue (native_tiers);
					// In this constructor the booleans are in slots eight and nine, not six and
					// seven as in the 13-argument constructor.
					__args [7] = new JniArgumentValue (blurredBackgroundImage);
					__args [8] = new JniArgumentValue (displayRestorePurchases);
					__args [9] = new JniArgumentValue (((object) termsOfServiceURL) == null ? IntPtr.Zero : ((global::Java.Lang.Object) termsOfServiceURL).Handle);
					__args [10] = new JniArgumentValue (((object) privacyURL) == null ? IntPtr.Zero : ((global::Java.Lang.Object) privacyURL).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Five temporaries are deleted. This constructor created no defaultTier
					// string, so that slot has nothing to free.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_packageIds);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultPackage);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_imagesByTier);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_colorsByTier);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tiers);
					// Keeps the eight managed arguments reachable until the Java constructor has
					// returned.
					global::System.GC.KeepAlive (packageIds);
					global::System.GC.KeepAlive (images);
					global::System.GC.KeepAlive (imagesByTier);
					global::System.GC.KeepAlive (colors);
					global::System.GC.KeepAlive (colorsByTier);
					global::System.GC.KeepAlive (tiers);
					global::System.GC.KeepAlive (termsOfServiceURL);
					global::System.GC.KeepAlive (privacyURL);
				}
			}

			/// <summary>
			/// Java boolean getter. InvokeNonvirtualBooleanMethod returns a C# bool directly, so
			/// there is no reference to take over.
			/// </summary>
			[Register ("getBlurredBackgroundImage", "()Z", "")]
			public unsafe bool BlurredBackgroundImage {
				get {
					const string __id = "getBlurredBackgroundImage.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Wraps the returned java.util.Map as an IDictionary from string keys to
			/// ColorInformation values and takes over the local reference.
			/// </summary>
			[Register ("getColorsByTier", "()Ljava/util/Map;", "")]
			public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation?>? ColorsByTier {
				get {
					const string __id = "getColorsByTier.()Ljava/util/Map;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads getDefaultPackage as a managed string. GetString frees the Java string's local
			/// reference after copying it.
			/// </summary>
			[Register ("getDefaultPackage", "()Ljava/lang/String;", "")]
			public unsafe string? DefaultPackage {
				get {
					const string __id = "getDefaultPackage.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads getDefaultTier in the same way. The 11-argument constructor takes no
			/// defaultTier, so for objects built that way the value is whatever the Java
			/// constructor set.
			/// </summary>
			[Register ("getDefaultTier", "()Ljava/lang/String;", "")]
			public unsafe string? DefaultTier {
				get {
					const string __id = "getDefaultTier.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Second boolean getter, matching the displayRestorePurchases constructor argument.
			/// Like BlurredBackgroundImage, it needs no reference handling.
			/// </summary>
			[Register ("getDisplayRestorePurchases", "()Z", "")]
			public unsafe bool DisplayRestorePurchases {
				get {
					const string __id = "getDisplayRestorePurchases.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Wraps the Map from getImagesByTier as an IDictionary from string keys to Images
			/// values.
			/// </summary>
			[Register ("getImagesByTier", "()Ljava/util/Map;", "")]
			public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images?>? ImagesByTier {
				get {
					const string __id = "getImagesByTier.()Ljava/util/Map;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Wraps the list from getPackageIds as an IList of strings that refers back to the
			/// Java list.
			/// </summary>
			[Register ("getPackageIds", "()Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<string?>? PackageIds {
				get {
					const string __id = "getPackageIds.()Ljava/util/List;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Returns the wrapper for the privacy URL, or null when Java returns null. It matches
			/// the privacyURL constructor argument.
			/// </summary>
			[Register ("getPrivacyURL", "()Ljava/net/URL;", "")]
			public unsafe global::Java.Net.URL? PrivacyURL {
				get {
					const string __id = "getPrivacyURL.()Ljava/net/URL;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Returns the wrapper for the terms-of-service URL, or null. It matches the
			/// termsOfServiceURL constructor argument.
			/// </summary>
			[Register ("getTermsOfServiceURL", "()Ljava/net/URL;", "")]
			public unsafe global::Java.Net.URL? TermsOfServiceURL {
				get {
					const string __id = "getTermsOfServiceURL.()Ljava/net/URL;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Wraps the list from getTiers as an IList of Tier wrappers. Each element is wrapped
			/// through the Tier class.
			/// </summary>
			[Register ("getTiers", "()Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier?>? Tiers {
				get {
					const string __id = "getTiers.()Ljava/util/List;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Kotlin gives one componentN per primary-constructor property. component13 exists,
			/// and the return types of these components follow the 13-argument constructor, so that
			/// constructor is the primary one. component1 is therefore packageIds.
			/// </summary>
			[Register ("component1", "()Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<string?>? Component1 ()
			{
				const string __id = "component1.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component10 matches colors, the ColorInformation in tenth position of the primary
			/// constructor.
			/// </summary>
			[Register ("component10", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation? Component10 ()
			{
				const string __id = "component10.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component11 matches colorsByTier, the second Map in the primary constructor.
			/// </summary>
			[Register ("component11", "()Ljava/util/Map;", "")]
			public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation?>? Component11 ()
			{
				const string __id = "component11.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component12 matches tiers, the list of Tier wrappers.
			/// </summary>
			[Register ("component12", "()Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier?>? Component12 ()
			{
				const string __id = "component12.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component13 matches defaultTier, the last primary-constructor value, and copies it
			/// into a managed string.
			/// </summary>
			[Register ("component13", "()Ljava/lang/String;", "")]
			public unsafe string? Component13 ()
			{
				const string __id = "component13.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component2 matches defaultPackage, the only String before the booleans.
			/// </summary>
			[Register ("component2", "()Ljava/lang/String;", "")]
			public unsafe string? Component2 ()
			{
				const string __id = "component2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component5 matches imagesByTier, the first Map in the primary constructor.
			/// </summary>
			[Register ("component5", "()Ljava/util/Map;", "")]
			public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images?>? Component5 ()
			{
				const string __id = "component5.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component6 matches blurredBackgroundImage, the first of the two booleans.
			/// </summary>
			[Register ("component6", "()Z", "")]
			public unsafe bool Component6 ()
			{
				const string __id = "component6.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}

			/// <summary>
			/// component7 matches displayRestorePurchases, the second boolean.
			/// </summary>
			[Register ("component7", "()Z", "")]
			public unsafe bool Component7 ()
			{
				const string __id = "component7.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}

			/// <summary>
			/// component8 matches termsOfServiceURL, the first of the two URLs.
			/// </summary>
			[Register ("component8", "()Ljava/net/URL;", "")]
			public unsafe global::Java.Net.URL? Component8 ()
			{
				const string __id = "component8.()Ljava/net/URL;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// component9 matches privacyURL, the second URL.
			/// </summary>
			[Register ("component9", "()Ljava/net/URL;", "")]
			public unsafe global::Java.Net.URL? Component9 ()
			{
				const string __id = "component9.()Ljava/net/URL;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// copy takes the 13 values in the primary constructor's order, not in the 11-argument
			/// constructor's order. Every value must be given, and the result is a new
			/// Configuration with its own wrapper.
			/// </summary>
			[Register ("copy", "(Ljava/util/List;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Ljava/util/Map;ZZLjava/net/URL;Ljava/net/URL;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;Ljava/util/Map;Ljava/util/List;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration? Copy (global::System.Collections.Generic.IList<string?>? packageIds, string? defaultPackage, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images? imagesWebp, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images? legacyImages, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images?>? imagesByTier, bool blurredBackgroundImage, bool displayRestorePurchases, global::Java.Net.URL? termsOfServiceURL, global::Java.Net.URL? privacyURL, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation? colors, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation?>? colorsByTier, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier?>? tiers, string? defaultTier)
			{
				const string __id = "copy.(Ljava/util/List;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;Ljava/util/Map;ZZLjava/net/URL;Ljava/net/URL;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;Ljava/util/Map;Ljava/util/List;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration;";
				// The temporaries and handles are prepared exactly as in the 13-argument
				// constructor, and the finally block releases them.
				IntPtr native_packageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (packageIds);
				IntPtr native_defaultPackage = global::Android.Runtime.JNIEnv.NewString (defaultPackage);
				IntPtr native_imagesByTier = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images?>.ToLocalJniHandle (imagesByTier);
				IntPtr native_colorsByTier = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation?>.ToLocalJniHandle (colorsByTier);
				IntPtr native_tiers = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier>.ToLocalJniHandle (tiers);
				IntPtr native_defaultTier = global::Android.Runtime.JNIEnv.NewString (defaultTier);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [13];
					__args [0] = new JniArgumentValue (native_packageIds);
					__args [1] = new JniArgumentValue (native_defaultPackage);
					__args [2] = new JniArgumentValue (((object) imagesWebp) == null ? IntPtr.Zero : ((global::Java.Lang.Object) imagesWebp).Handle);
					__args [3] = new JniArgumentValue (((object) legacyImages) == null ? IntPtr.Zero : ((global::Java.Lang.Object) legacyImages).Handle);
					__args [4] = new JniArgumentValue (native_imagesByTier);
					__args [5] = new JniArgumentValue (blurredBackgroundImage);
					__args [6] = new JniArgumentValue (displayRestorePurchases);
					__args [7] = new JniArgumentValue (((object) termsOfServiceURL) == null ? IntPtr.Zero : ((global::Java.Lang.Object) termsOfServiceURL).Handle);
					__args [8] = new JniArgumentValue (((object) privacyURL) == null ? IntPtr.Zero : ((global::Java.Lang.Object) privacyURL).Handle);
					__args [9] = new JniArgumentValue (((object) colors) == null ? IntPtr.Zero : ((global::Java.Lang.Object) colors).Handle);
					__args [10] = new JniArgumentValue (native_colorsByTier);
					__args [11] = new JniArgumentValue (native_tiers);
					__args [12] = new JniArgumentValue (native_defaultTier);
					// Calls copy on this Configuration. The receiver keeps its values, and the
					// copy comes back as a new local reference.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the six temporaries and keeps the nine managed arguments alive, both
					// on success and on failure.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_packageIds);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultPackage);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_imagesByTier);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_colorsByTier);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tiers);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultTier);
					global::System.GC.KeepAlive (packageIds);
					global::System.GC.KeepAlive (imagesWebp);
					global::System.GC.KeepAlive (legacyImages);
					global::System.GC.KeepAlive (imagesByTier);
					global::System.GC.KeepAlive (termsOfServiceURL);
					global::System.GC.KeepAlive (privacyURL);
					global::System.GC.KeepAlive (colors);
					global::System.GC.KeepAlive (colorsByTier);
					global::System.GC.KeepAlive (tiers);
				}
			}

			/// <summary>
			/// getColors is an ordinary Java method; no component or constructor parameter of this
			/// class has that name. Its ColorInformation result may be null.
			/// </summary>
			[Register ("getColors", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation? GetColors ()
			{
				const string __id = "getColors.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// getImages is also an ordinary Java method and not a component. Its Images result may
			/// be null.
			/// </summary>
			[Register ("getImages", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images? GetImages ()
			{
				const string __id = "getImages.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Member table for PaywallData$Configuration. Every __id in this class resolves
			/// through it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration", typeof (Configuration));

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.ColorInformation']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation", DoNotGenerateAcw=true)]
			public sealed partial class ColorInformation : global::Java.Lang.Object {
				/// <summary>
				/// JNI handle of PaywallData$Configuration$ColorInformation, which pairs a light
				/// Colors with a dark Colors.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class the ColorInformation member table, so lookups target the
				/// $ColorInformation class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass returns the ColorInformation class handle from _members.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// ThresholdType returns typeof(ColorInformation). The class is sealed, so no
				/// subclass can change it.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing ColorInformation reference, such as one returned by GetColors
				/// or Component10.
				/// </summary>
				internal ColorInformation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.ColorInformation']/constructor[@name='PaywallData.Configuration.ColorInformation' and count(parameter)=2 and parameter[1][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.Colors'] and parameter[2][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.Colors']]"
				[global::Android.Runtime.Register (".ctor", "(Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;)V", "")]
				public unsafe ColorInformation (global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors? light, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors? dark) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when a Java object is already bound to this wrapper.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// Two-argument descriptor: the light Colors, then the dark Colors. Both
						// have the same type, so the descriptor cannot detect them being swapped.
						const string __id = "(Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;)V";
						JniArgumentValue* __args = stackalloc JniArgumentValue [2];
						// light and dark go by handle, or as null references when null. Nothing is
						// converted, so the finally block only has KeepAlive calls.
						__args [0] = new JniArgumentValue (((object) light) == null ? IntPtr.Zero : ((global::Java.Lang.Object) light).Handle);
						__args [1] = new JniArgumentValue (((object) dark) == null ? IntPtr.Zero : ((global::Java.Lang.Object) dark).Handle);
						// Create, bind, finish. SetHandle takes over the local reference before
						// the final step.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps both Colors wrappers reachable until the Java constructor has
						// returned.
						global::System.GC.KeepAlive (light);
						global::System.GC.KeepAlive (dark);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.ColorInformation']/method[@name='getDark' and count(parameter)=0]"
				[Register ("getDark", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors Dark {
					get {
						// Wraps the Colors object returned by getDark. It is declared non-null,
						// but the ! adds no run-time check.
						const string __id = "getDark.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.ColorInformation']/method[@name='getLight' and count(parameter)=0]"
				[Register ("getLight", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors Light {
					get {
						// Wraps the result of getLight in the same way as Dark. It matches the
						// constructor's first argument.
						const string __id = "getLight.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.ColorInformation']/method[@name='component1' and count(parameter)=0]"
				[Register ("component1", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors Component1 ()
				{
					// component1 matches light, the first constructor value.
					const string __id = "component1.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.ColorInformation']/method[@name='component2' and count(parameter)=0]"
				[Register ("component2", "()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors Component2 ()
				{
					// component2 matches dark, the second constructor value.
					const string __id = "component2.()Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.ColorInformation']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.Colors'] and parameter[2][@type='com.fenmevel.purchases.paywalls.PaywallData.Configuration.Colors']]"
				[Register ("copy", "(Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation Copy (global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors? light, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors? dark)
				{
					// Returns a new ColorInformation built from the two given Colors. The receiver
					// keeps its own light and dark values.
					const string __id = "copy.(Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation;";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [2];
						__args [0] = new JniArgumentValue (((object) light) == null ? IntPtr.Zero : ((global::Java.Lang.Object) light).Handle);
						__args [1] = new JniArgumentValue (((object) dark) == null ? IntPtr.Zero : ((global::Java.Lang.Object) dark).Handle);
						// Both arguments go by handle, so there are no temporaries to free, only
						// the two KeepAlive calls.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.ColorInformation> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					} finally {
						global::System.GC.KeepAlive (light);
						global::System.GC.KeepAlive (dark);
					}
				}

				/// <summary>
				/// Member table for ColorInformation, used by its constructor and every getter.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation", typeof (ColorInformation));
				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.ColorInformation.Companion']"
				[Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation$Companion", DoNotGenerateAcw = true)]
				public sealed class Companion : global::Java.Lang.Object {
					/// <summary>
					/// JNI handle of ColorInformation$Companion, read from that companion's own
					/// member table.
					/// </summary>
					internal static new IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						// Companion member table for the base class, pointing at
						// $ColorInformation$Companion.
						get { return _members; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						// ThresholdClass returns the ColorInformation$Companion class handle.
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing ColorInformation$Companion reference. The transfer value
					/// decides who frees it.
					/// </summary>
					internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Synthetic Kotlin constructor that takes only the marker, following the same
					/// pattern as PaywallData's companion.
					/// </summary>
					[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						if (Handle != IntPtr.Zero)
							return;

						try {
							const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// The marker goes by handle, or as a null reference when null.
							__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
							SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
						} finally {
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}

					/// <summary>
					/// Member table for ColorInformation$Companion.
					/// </summary>
					static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$ColorInformation$Companion", typeof (Companion));

				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors", DoNotGenerateAcw=true)]
			public sealed partial class Colors : global::Java.Lang.Object {
				/// <summary>
				/// JNI handle of PaywallData$Configuration$Colors, which holds fifteen PaywallColor
				/// values.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class the Colors member table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass returns the $Colors class handle.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Colors reference, such as those returned by Light and Dark.
				/// </summary>
				internal Colors (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/constructor[@name='PaywallData.Configuration.Colors' and count(parameter)=15 and parameter[1][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[2][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[3][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[4][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[5][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[6][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[7][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[8][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[9][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[10][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[11][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[12][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[13][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[14][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[15][@type='com.fenmevel.purchases.paywalls.PaywallColor']]"
				[global::Android.Runtime.Register (".ctor", "(Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;)V", "")]
				public unsafe Colors (global::Com.Fenmevel.Purchases.Paywalls.PaywallColor background, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor text1, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor text2, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor text3, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor callToActionBackground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor callToActionForeground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor callToActionSecondaryBackground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor accent1, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor accent2, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor accent3, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor closeButton, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor tierControlBackground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor tierControlForeground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor tierControlSelectedBackground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor tierControlSelectedForeground) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when a Java object is already bound.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// All fifteen parameters have the same type, PaywallColor, so the
						// descriptor cannot catch two colors passed in swapped positions. Only the
						// slot order below decides which color is which.
						const string __id = "(Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;)V";
						// Fifteen stack slots, one per color, in parameter order from background
						// to tierControlSelectedForeground.
						JniArgumentValue* __args = stackalloc JniArgumentValue [15];
						// Each color goes by its handle. The null check still sends a null
						// reference if null is passed despite the non-nullable parameter type.
						__args [0] = new JniArgumentValue (((object) background) == null ? IntPtr.Zero : ((global::Java.Lang.Object) background).Handle);
						__args [1] = new JniArgumentValue (((object) text1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) text1).Handle);
						__args [2] = new JniArgumentValue (((object) text2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) text2).Handle);
						__args [3] = new JniArgumentValue (((object) text3) == null ? IntPtr.Zero : ((global::Java.Lang.Object) text3).Handle);
						__args [4] = new JniArgumentValue (((object) callToActionBackground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) callToActionBackground).Handle);
						__args [5] = new JniArgumentValue (((object) callToActionForeground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) callToActionForeground).Handle);
						__args [6] = new JniArgumentValue (((object) callToActionSecondaryBackground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) callToActionSecondaryBackground).Handle);
						__args [7] = new JniArgumentValue (((object) accent1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) accent1).Handle);
						__args [8] = new JniArgumentValue (((object) accent2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) accent2).Handle);
						__args [9] = new JniArgumentValue (((object) accent3) == null ? IntPtr.Zero : ((global::Java.Lang.Object) accent3).Handle);
						__args [10] = new JniArgumentValue (((object) closeButton) == null ? IntPtr.Zero : ((global::Java.Lang.Object) closeButton).Handle);
						__args [11] = new JniArgumentValue (((object) tierControlBackground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) tierControlBackground).Handle);
						__args [12] = new JniArgumentValue (((object) tierControlForeground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) tierControlForeground).Handle);
						__args [13] = new JniArgumentValue (((object) tierControlSelectedBackground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) tierControlSelectedBackground).Handle);
						__args [14] = new JniArgumentValue (((object) tierControlSelectedForeground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) tierControlSelectedForeground).Handle);
						// Create, bind, finish. No colors were converted, so afterwards only
						// KeepAlive runs.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps all fifteen PaywallColor wrappers reachable until the Java
						// constructor has returned.
						global::System.GC.KeepAlive (background);
						global::System.GC.KeepAlive (text1);
						global::System.GC.KeepAlive (text2);
						global::System.GC.KeepAlive (text3);
						global::System.GC.KeepAlive (callToActionBackground);
						global::System.GC.KeepAlive (callToActionForeground);
						global::System.GC.KeepAlive (callToActionSecondaryBackground);
						global::System.GC.KeepAlive (accent1);
						global::System.GC.KeepAlive (accent2);
						global::System.GC.KeepAlive (accent3);
						global::System.GC.KeepAlive (closeButton);
						global::System.GC.KeepAlive (tierControlBackground);
						global::System.GC.KeepAlive (tierControlForeground);
						global::System.GC.KeepAlive (tierControlSelectedBackground);
						global::System.GC.KeepAlive (tierControlSelectedForeground);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getAccent1' and count(parameter)=0]"
				[Register ("getAccent1", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Accent1 {
					get {
						// Wraps the result of getAccent1, which matches accent1, the eighth
						// constructor value. Every getter here returns a PaywallColor declared
						// non-null, and the ! adds no run-time check.
						const string __id = "getAccent1.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getAccent2' and count(parameter)=0]"
				[Register ("getAccent2", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Accent2 {
					get {
						// getAccent2 matches accent2, the ninth constructor value.
						const string __id = "getAccent2.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getAccent3' and count(parameter)=0]"
				[Register ("getAccent3", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Accent3 {
					get {
						// getAccent3 matches accent3, the tenth constructor value.
						const string __id = "getAccent3.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getBackground' and count(parameter)=0]"
				[Register ("getBackground", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Background {
					get {
						// getBackground matches background, the first constructor value.
						const string __id = "getBackground.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getCallToActionBackground' and count(parameter)=0]"
				[Register ("getCallToActionBackground", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor CallToActionBackground {
					get {
						// getCallToActionBackground matches the fifth constructor value.
						const string __id = "getCallToActionBackground.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getCallToActionForeground' and count(parameter)=0]"
				[Register ("getCallToActionForeground", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor CallToActionForeground {
					get {
						// getCallToActionForeground matches the sixth constructor value.
						const string __id = "getCallToActionForeground.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getCallToActionSecondaryBackground' and count(parameter)=0]"
				[Register ("getCallToActionSecondaryBackground", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor CallToActionSecondaryBackground {
					get {
						// getCallToActionSecondaryBackground matches the seventh constructor
						// value.
						const string __id = "getCallToActionSecondaryBackground.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getCloseButton' and count(parameter)=0]"
				[Register ("getCloseButton", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor CloseButton {
					get {
						// getCloseButton matches closeButton, the eleventh constructor value.
						const string __id = "getCloseButton.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getText1' and count(parameter)=0]"
				[Register ("getText1", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Text1 {
					get {
						// getText1 matches text1, the second constructor value.
						const string __id = "getText1.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getText2' and count(parameter)=0]"
				[Register ("getText2", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Text2 {
					get {
						// getText2 matches text2, the third constructor value.
						const string __id = "getText2.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getText3' and count(parameter)=0]"
				[Register ("getText3", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Text3 {
					get {
						// getText3 matches text3, the fourth constructor value.
						const string __id = "getText3.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getTierControlBackground' and count(parameter)=0]"
				[Register ("getTierControlBackground", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor TierControlBackground {
					get {
						// getTierControlBackground matches the twelfth constructor value.
						const string __id = "getTierControlBackground.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getTierControlForeground' and count(parameter)=0]"
				[Register ("getTierControlForeground", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor TierControlForeground {
					get {
						// getTierControlForeground matches the thirteenth constructor value.
						const string __id = "getTierControlForeground.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getTierControlSelectedBackground' and count(parameter)=0]"
				[Register ("getTierControlSelectedBackground", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor TierControlSelectedBackground {
					get {
						// getTierControlSelectedBackground matches the fourteenth constructor
						// value.
						const string __id = "getTierControlSelectedBackground.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='getTierControlSelectedForeground' and count(parameter)=0]"
				[Register ("getTierControlSelectedForeground", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor TierControlSelectedForeground {
					get {
						// getTierControlSelectedForeground matches the fifteenth and last
						// constructor value.
						const string __id = "getTierControlSelectedForeground.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component1' and count(parameter)=0]"
				[Register ("component1", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component1 ()
				{
					// Under the data-class rule, component1 matches the first constructor
					// parameter, background, and returns the same object as Background.
					const string __id = "component1.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component10' and count(parameter)=0]"
				[Register ("component10", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component10 ()
				{
					// component10 matches accent3. Its C# name sorts after component1, but its
					// position is tenth.
					const string __id = "component10.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component11' and count(parameter)=0]"
				[Register ("component11", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component11 ()
				{
					// component11 matches closeButton.
					const string __id = "component11.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component12' and count(parameter)=0]"
				[Register ("component12", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component12 ()
				{
					// component12 matches tierControlBackground.
					const string __id = "component12.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component13' and count(parameter)=0]"
				[Register ("component13", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component13 ()
				{
					// component13 matches tierControlForeground.
					const string __id = "component13.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component14' and count(parameter)=0]"
				[Register ("component14", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component14 ()
				{
					// component14 matches tierControlSelectedBackground.
					const string __id = "component14.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component15' and count(parameter)=0]"
				[Register ("component15", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component15 ()
				{
					// component15 matches tierControlSelectedForeground, the last constructor
					// parameter.
					const string __id = "component15.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component2' and count(parameter)=0]"
				[Register ("component2", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component2 ()
				{
					// component2 matches text1.
					const string __id = "component2.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component3' and count(parameter)=0]"
				[Register ("component3", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component3 ()
				{
					// component3 matches text2.
					const string __id = "component3.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component4' and count(parameter)=0]"
				[Register ("component4", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component4 ()
				{
					// component4 matches text3.
					const string __id = "component4.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component5' and count(parameter)=0]"
				[Register ("component5", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component5 ()
				{
					// component5 matches callToActionBackground.
					const string __id = "component5.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component6' and count(parameter)=0]"
				[Register ("component6", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component6 ()
				{
					// component6 matches callToActionForeground.
					const string __id = "component6.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component7' and count(parameter)=0]"
				[Register ("component7", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component7 ()
				{
					// component7 matches callToActionSecondaryBackground.
					const string __id = "component7.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component8' and count(parameter)=0]"
				[Register ("component8", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component8 ()
				{
					// component8 matches accent1.
					const string __id = "component8.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='component9' and count(parameter)=0]"
				[Register ("component9", "()Lcom/fenmevel/purchases/paywalls/PaywallColor;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallColor Component9 ()
				{
					// component9 matches accent2.
					const string __id = "component9.()Lcom/fenmevel/purchases/paywalls/PaywallColor;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallColor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors']/method[@name='copy' and count(parameter)=15 and parameter[1][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[2][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[3][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[4][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[5][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[6][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[7][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[8][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[9][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[10][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[11][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[12][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[13][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[14][@type='com.fenmevel.purchases.paywalls.PaywallColor'] and parameter[15][@type='com.fenmevel.purchases.paywalls.PaywallColor']]"
				[Register ("copy", "(Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors Copy (global::Com.Fenmevel.Purchases.Paywalls.PaywallColor background, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor text1, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor text2, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor text3, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor callToActionBackground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor callToActionForeground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor callToActionSecondaryBackground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor accent1, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor accent2, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor accent3, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor closeButton, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor tierControlBackground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor tierControlForeground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor tierControlSelectedBackground, global::Com.Fenmevel.Purchases.Paywalls.PaywallColor tierControlSelectedForeground)
				{
					// copy takes all fifteen colors in constructor order and returns a new Colors.
					// For example, to change only closeButton, pass Background through Accent3
					// unchanged, the new color eleventh, then the four tier-control getters.
					const string __id = "copy.(Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;Lcom/fenmevel/purchases/paywalls/PaywallColor;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors;";
					try {
						// Fifteen slots in the same order as the constructor.
						JniArgumentValue* __args = stackalloc JniArgumentValue [15];
						__args [0] = new JniArgumentValue (((object) background) == null ? IntPtr.Zero : ((global::Java.Lang.Object) background).Handle);
						__args [1] = new JniArgumentValue (((object) text1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) text1).Handle);
						__args [2] = new JniArgumentValue (((object) text2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) text2).Handle);
						__args [3] = new JniArgumentValue (((object) text3) == null ? IntPtr.Zero : ((global::Java.Lang.Object) text3).Handle);
						__args [4] = new JniArgumentValue (((object) callToActionBackground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) callToActionBackground).Handle);
						__args [5] = new JniArgumentValue (((object) callToActionForeground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) callToActionForeground).Handle);
						__args [6] = new JniArgumentValue (((object) callToActionSecondaryBackground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) callToActionSecondaryBackground).Handle);
						__args [7] = new JniArgumentValue (((object) accent1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) accent1).Handle);
						__args [8] = new JniArgumentValue (((object) accent2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) accent2).Handle);
						__args [9] = new JniArgumentValue (((object) accent3) == null ? IntPtr.Zero : ((global::Java.Lang.Object) accent3).Handle);
						__args [10] = new JniArgumentValue (((object) closeButton) == null ? IntPtr.Zero : ((global::Java.Lang.Object) closeButton).Handle);
						__args [11] = new JniArgumentValue (((object) tierControlBackground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) tierControlBackground).Handle);
						__args [12] = new JniArgumentValue (((object) tierControlForeground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) tierControlForeground).Handle);
						__args [13] = new JniArgumentValue (((object) tierControlSelectedBackground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) tierControlSelectedBackground).Handle);
						__args [14] = new JniArgumentValue (((object) tierControlSelectedForeground) == null ? IntPtr.Zero : ((global::Java.Lang.Object) tierControlSelectedForeground).Handle);
						// Calls copy on this Colors. The receiver keeps its values, and the result
						// comes back as a new local reference.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Colors> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
					} finally {
						// Keeps every color argument reachable until copy has returned.
						global::System.GC.KeepAlive (background);
						global::System.GC.KeepAlive (text1);
						global::System.GC.KeepAlive (text2);
						global::System.GC.KeepAlive (text3);
						global::System.GC.KeepAlive (callToActionBackground);
						global::System.GC.KeepAlive (callToActionForeground);
						global::System.GC.KeepAlive (callToActionSecondaryBackground);
						global::System.GC.KeepAlive (accent1);
						global::System.GC.KeepAlive (accent2);
						global::System.GC.KeepAlive (accent3);
						global::System.GC.KeepAlive (closeButton);
						global::System.GC.KeepAlive (tierControlBackground);
						global::System.GC.KeepAlive (tierControlForeground);
						global::System.GC.KeepAlive (tierControlSelectedBackground);
						global::System.GC.KeepAlive (tierControlSelectedForeground);
					}
				}

				/// <summary>
				/// Member table for Colors, used by its constructor, getters, components and copy.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors", typeof (Colors));
				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Colors.Companion']"
				[Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors$Companion", DoNotGenerateAcw = true)]
				public sealed class Companion : global::Java.Lang.Object {
					/// <summary>
					/// JNI handle of Colors$Companion.
					/// </summary>
					internal static new IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						// Companion member table for the base class.
						get { return _members; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing Colors$Companion reference.
					/// </summary>
					internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Synthetic constructor that takes only the Kotlin marker.
					/// </summary>
					[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						if (Handle != IntPtr.Zero)
							return;

						try {
							const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// The marker goes by handle, or as a null reference when null.
							__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
							SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
						} finally {
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}

					/// <summary>
					/// Member table for Colors$Companion.
					/// </summary>
					static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Colors$Companion", typeof (Companion));

				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Companion']"
			[Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Companion", DoNotGenerateAcw = true)]
			public sealed class Companion : global::Java.Lang.Object {
				/// <summary>
				/// JNI handle of Configuration$Companion, read from that class's own member table.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Configuration companion member table for the base class.
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Configuration$Companion reference.
				/// </summary>
				internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Synthetic Kotlin constructor that takes only the marker.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					try {
						const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The marker goes by handle, or as a null reference when null.
						__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}

				/// <summary>
				/// Member table for Configuration$Companion.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Companion", typeof (Companion));

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Images", DoNotGenerateAcw=true)]
			public sealed partial class Images : global::Java.Lang.Object {
				/// <summary>
				/// JNI handle of PaywallData$Configuration$Images, which holds three strings:
				/// header, background and icon.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class the Images member table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass returns the $Images class handle.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Images reference, such as one from GetImages or a value in
				/// ImagesByTier.
				/// </summary>
				internal Images (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/constructor[@name='PaywallData.Configuration.Images' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public unsafe Images () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Parameterless constructor, with the same already-bound guard as the others.
					if (Handle != IntPtr.Zero)
						return;

					// The descriptor has no arguments, so both creation steps receive null in
					// place of an argument array.
					const string __id = "()V";
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					// Binds this wrapper to the new object before finishing, as the other
					// constructors do.
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/constructor[@name='PaywallData.Configuration.Images' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
				[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
				public unsafe Images (string? header, string? background, string? icon) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Three-string constructor, with the same guard against a second Java object.
					if (Handle != IntPtr.Zero)
						return;

					// Each string becomes a Java string local reference, and the finally block
					// deletes all three.
					IntPtr native_header = global::Android.Runtime.JNIEnv.NewString (header);
					IntPtr native_background = global::Android.Runtime.JNIEnv.NewString (background);
					IntPtr native_icon = global::Android.Runtime.JNIEnv.NewString (icon);
					try {
						// Three String slots: header, background, icon. They share one type, so
						// the descriptor cannot catch two of them being swapped.
						const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
						JniArgumentValue* __args = stackalloc JniArgumentValue [3];
						__args [0] = new JniArgumentValue (native_header);
						__args [1] = new JniArgumentValue (native_background);
						__args [2] = new JniArgumentValue (native_icon);
						// Create, bind, finish.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Only the three strings are deleted. Every argument was a plain string
						// whose contents were copied into a new Java string, so no KeepAlive is
						// needed.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_header);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_background);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_icon);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/method[@name='getBackground' and count(parameter)=0]"
				[Register ("getBackground", "()Ljava/lang/String;", "")]
				public unsafe string? Background {
					get {
						// getBackground matches background, the second constructor value, and
						// copies it into a managed string.
						const string __id = "getBackground.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/method[@name='getHeader' and count(parameter)=0]"
				[Register ("getHeader", "()Ljava/lang/String;", "")]
				public unsafe string? Header {
					get {
						// getHeader matches header, the first constructor value.
						const string __id = "getHeader.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/method[@name='getIcon' and count(parameter)=0]"
				[Register ("getIcon", "()Ljava/lang/String;", "")]
				public unsafe string? Icon {
					get {
						// getIcon matches icon, the third constructor value.
						const string __id = "getIcon.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/method[@name='component1' and count(parameter)=0]"
				[Register ("component1", "()Ljava/lang/String;", "")]
				public unsafe string? Component1 ()
				{
					// component1 matches header.
					const string __id = "component1.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/method[@name='component2' and count(parameter)=0]"
				[Register ("component2", "()Ljava/lang/String;", "")]
				public unsafe string? Component2 ()
				{
					// component2 matches background.
					const string __id = "component2.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/method[@name='component3' and count(parameter)=0]"
				[Register ("component3", "()Ljava/lang/String;", "")]
				public unsafe string? Component3 ()
				{
					// component3 matches icon.
					const string __id = "component3.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
				[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images? Copy (string? header, string? background, string? icon)
				{
					// Returns a new Images built from the three strings. The receiver keeps its
					// own values.
					const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Images;";
					// Converts the strings as the constructor does and frees them in finally.
					IntPtr native_header = global::Android.Runtime.JNIEnv.NewString (header);
					IntPtr native_background = global::Android.Runtime.JNIEnv.NewString (background);
					IntPtr native_icon = global::Android.Runtime.JNIEnv.NewString (icon);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [3];
						__args [0] = new JniArgumentValue (native_header);
						__args [1] = new JniArgumentValue (native_background);
						__args [2] = new JniArgumentValue (native_icon);
						// Ordinary method call on this object. The result comes back as a separate
						// object with its own wrapper.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Images> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_header);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_background);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_icon);
					}
				}

				/// <summary>
				/// Member table for Images.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Images", typeof (Images));
				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Images.Companion']"
				[Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Images$Companion", DoNotGenerateAcw = true)]
				public sealed class Companion : global::Java.Lang.Object {
					internal static new IntPtr class_ref {
						get {
							// JNI handle of Images$Companion.
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get { return _members; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing Images$Companion reference.
					/// </summary>
					internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Synthetic constructor that takes only the Kotlin marker.
					/// </summary>
					[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						if (Handle != IntPtr.Zero)
							return;

						try {
							const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// The marker goes by handle, or as a null reference when null.
							__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
							SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
						} finally {
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}

					/// <summary>
					/// Member table for Images$Companion.
					/// </summary>
					static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Images$Companion", typeof (Companion));

				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Tier", DoNotGenerateAcw=true)]
			public sealed partial class Tier : global::Java.Lang.Object {
				/// <summary>
				/// JNI handle of PaywallData$Configuration$Tier, which holds an id, a list of
				/// package ids and a default package id.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class the Tier member table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Tier reference, such as an element of Configuration.Tiers.
				/// </summary>
				internal Tier (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']/constructor[@name='PaywallData.Configuration.Tier' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List'] and parameter[3][@type='java.lang.String']]"
				[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;)V", "")]
				public unsafe Tier (string? id, global::System.Collections.Generic.IList<string?>? packageIds, string? defaultPackageId) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Guard against creating a second Java object for this wrapper.
					if (Handle != IntPtr.Zero)
						return;

					// id and defaultPackageId become Java strings and packageIds a java.util.List.
					// The finally block deletes all three.
					IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
					IntPtr native_packageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (packageIds);
					IntPtr native_defaultPackageId = global::Android.Runtime.JNIEnv.NewString (defaultPackageId);
					try {
						// Descriptor: String, List, String, matching the slots below.
						const string __id = "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;)V";
						JniArgumentValue* __args = stackalloc JniArgumentValue [3];
						__args [0] = new JniArgumentValue (native_id);
						__args [1] = new JniArgumentValue (native_packageIds);
						__args [2] = new JniArgumentValue (native_defaultPackageId);
						// Create, bind, finish.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Deletes the three temporaries, on success or failure.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_packageIds);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultPackageId);
						// Keeps the managed packageIds list reachable until the call returns. The
						// two strings need no KeepAlive because their contents were copied into
						// Java strings.
						global::System.GC.KeepAlive (packageIds);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']/method[@name='getDefaultPackageId' and count(parameter)=0]"
				[Register ("getDefaultPackageId", "()Ljava/lang/String;", "")]
				public unsafe string? DefaultPackageId {
					get {
						// getDefaultPackageId matches the third constructor value and is copied
						// into a managed string.
						const string __id = "getDefaultPackageId.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']/method[@name='getId' and count(parameter)=0]"
				[Register ("getId", "()Ljava/lang/String;", "")]
				public unsafe string? Id {
					get {
						// getId matches id, the first constructor value.
						const string __id = "getId.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']/method[@name='getPackageIds' and count(parameter)=0]"
				[Register ("getPackageIds", "()Ljava/util/List;", "")]
				public unsafe global::System.Collections.Generic.IList<string?>? PackageIds {
					get {
						// Wraps the list from getPackageIds as an IList of strings.
						const string __id = "getPackageIds.()Ljava/util/List;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']/method[@name='component1' and count(parameter)=0]"
				[Register ("component1", "()Ljava/lang/String;", "")]
				public unsafe string? Component1 ()
				{
					// component1 matches id.
					const string __id = "component1.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']/method[@name='component2' and count(parameter)=0]"
				[Register ("component2", "()Ljava/util/List;", "")]
				public unsafe global::System.Collections.Generic.IList<string?>? Component2 ()
				{
					// component2 matches packageIds and is wrapped as an IList of strings.
					const string __id = "component2.()Ljava/util/List;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']/method[@name='component3' and count(parameter)=0]"
				[Register ("component3", "()Ljava/lang/String;", "")]
				public unsafe string? Component3 ()
				{
					// component3 matches defaultPackageId.
					const string __id = "component3.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List'] and parameter[3][@type='java.lang.String']]"
				[Register ("copy", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Tier;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier? Copy (string? id, global::System.Collections.Generic.IList<string?>? packageIds, string? defaultPackageId)
				{
					// Returns a new Tier built from the three given values.
					const string __id = "copy.(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$Configuration$Tier;";
					// Same conversions as the constructor, freed in finally.
					IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
					IntPtr native_packageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (packageIds);
					IntPtr native_defaultPackageId = global::Android.Runtime.JNIEnv.NewString (defaultPackageId);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [3];
						__args [0] = new JniArgumentValue (native_id);
						__args [1] = new JniArgumentValue (native_packageIds);
						__args [2] = new JniArgumentValue (native_defaultPackageId);
						// Calls copy on this Tier. The receiver is not changed.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.Configuration.Tier> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_packageIds);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultPackageId);
						// Keeps packageIds alive until copy has returned.
						global::System.GC.KeepAlive (packageIds);
					}
				}

				/// <summary>
				/// Member table for Tier.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Tier", typeof (Tier));
				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.Configuration.Tier.Companion']"
				[Register ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Tier$Companion", DoNotGenerateAcw = true)]
				public sealed class Companion : global::Java.Lang.Object {
					internal static new IntPtr class_ref {
						get {
							// JNI handle of Tier$Companion.
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get { return _members; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing Tier$Companion reference.
					/// </summary>
					internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Synthetic constructor that takes only the Kotlin marker.
					/// </summary>
					[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						if (Handle != IntPtr.Zero)
							return;

						try {
							const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// The marker goes by handle, or as a null reference when null.
							__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
							SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
						} finally {
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}

					/// <summary>
					/// Member table for Tier$Companion.
					/// </summary>
					static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$Configuration$Tier$Companion", typeof (Companion));

				}

			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']"
		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration", DoNotGenerateAcw=true)]
		public sealed partial class LocalizedConfiguration : global::Java.Lang.Object {
			/// <summary>
			/// JNI handle of PaywallData$LocalizedConfiguration, which holds nine strings, a
			/// feature list, a tier name and a map of offer overrides.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the LocalizedConfiguration member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing LocalizedConfiguration reference, such as one returned by
			/// ConfigForLocale or found in the map from TieredConfigForLocale.
			/// </summary>
			internal LocalizedConfiguration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/constructor[@name='PaywallData.LocalizedConfiguration' and count(parameter)=12 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='java.util.List'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='java.util.Map']]"
			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;)V", "")]
			public unsafe LocalizedConfiguration (string? title, string? subtitle, string? callToAction, string? callToActionWithIntroOffer, string? callToActionWithMultipleIntroOffers, string? offerDetails, string? offerDetailsWithIntroOffer, string? offerDetailsWithMultipleIntroOffers, string? offerName, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature?>? features, string? tierName, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride?>? offerOverrides) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Guard against a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				// Ten strings become Java string local references, and the features list and
				// offerOverrides map are converted too. The finally block deletes all twelve.
				IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
				IntPtr native_subtitle = global::Android.Runtime.JNIEnv.NewString (subtitle);
				IntPtr native_callToAction = global::Android.Runtime.JNIEnv.NewString (callToAction);
				IntPtr native_callToActionWithIntroOffer = global::Android.Runtime.JNIEnv.NewString (callToActionWithIntroOffer);
				IntPtr native_callToActionWithMultipleIntroOffers = global::Android.Runtime.JNIEnv.NewString (callToActionWithMultipleIntroOffers);
				IntPtr native_offerDetails = global::Android.Runtime.JNIEnv.NewString (offerDetails);
				IntPtr native_offerDetailsWithIntroOffer = global::Android.Runtime.JNIEnv.NewString (offerDetailsWithIntroOffer);
				IntPtr native_offerDetailsWithMultipleIntroOffers = global::Android.Runtime.JNIEnv.NewString (offerDetailsWithMultipleIntroOffers);
				IntPtr native_offerName = global::Android.Runtime.JNIEnv.NewString (offerName);
				// features becomes a java.util.List of Feature wrappers.
				IntPtr native_features = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature>.ToLocalJniHandle (features);
				IntPtr native_tierName = global::Android.Runtime.JNIEnv.NewString (tierName);
				// offerOverrides becomes a java.util.Map from string keys to OfferOverride
				// wrappers.
				IntPtr native_offerOverrides = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride>.ToLocalJniHandle (offerOverrides);
				try {
					// Descriptor: nine Strings, then List, String, Map. Nine consecutive String
					// slots mean the descriptor cannot catch two texts passed in swapped order.
					const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;)V";
					// Twelve slots in parameter order.
					JniArgumentValue* __args = stackalloc JniArgumentValue [12];
					__args [0] = new JniArgumentValue (native_title);
					__args [1] = new JniArgumentValue (native_subtitle);
					__args [2] = new JniArgumentValue (native_callToAction);
					__args [3] = new JniArgumentValue (native_callToActionWithIntroOffer);
					__args [4] = new JniArgumentValue (native_callToActionWithMultipleIntroOffers);
					__args [5] = new JniArgumentValue (native_offerDetails);
					__args [6] = new JniArgumentValue (native_offerDetailsWithIntroOffer);
					__args [7] = new JniArgumentValue (native_offerDetailsWithMultipleIntroOffers);
					__args [8] = new JniArgumentValue (native_offerName);
					__args [9] = new JniArgumentValue (native_features);
					// tierName is slot eleven, between the features list and the overrides map.
					__args [10] = new JniArgumentValue (native_tierName);
					__args [11] = new JniArgumentValue (native_offerOverrides);
					// Create, bind, finish.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Frees all twelve temporaries on success or failure.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subtitle);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callToAction);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callToActionWithIntroOffer);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callToActionWithMultipleIntroOffers);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetails);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetailsWithIntroOffer);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetailsWithMultipleIntroOffers);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerName);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tierName);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerOverrides);
					// Only the two managed collections need KeepAlive, because the strings were
					// copied into Java.
					global::System.GC.KeepAlive (features);
					global::System.GC.KeepAlive (offerOverrides);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getCallToAction' and count(parameter)=0]"
			[Register ("getCallToAction", "()Ljava/lang/String;", "")]
			public unsafe string? CallToAction {
				get {
					// getCallToAction matches the third constructor value and is copied into a
					// managed string.
					const string __id = "getCallToAction.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getCallToActionWithIntroOffer' and count(parameter)=0]"
			[Register ("getCallToActionWithIntroOffer", "()Ljava/lang/String;", "")]
			public unsafe string? CallToActionWithIntroOffer {
				get {
					// getCallToActionWithIntroOffer matches the fourth constructor value.
					const string __id = "getCallToActionWithIntroOffer.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getCallToActionWithMultipleIntroOffers' and count(parameter)=0]"
			[Register ("getCallToActionWithMultipleIntroOffers", "()Ljava/lang/String;", "")]
			public unsafe string? CallToActionWithMultipleIntroOffers {
				get {
					// getCallToActionWithMultipleIntroOffers matches the fifth constructor value.
					const string __id = "getCallToActionWithMultipleIntroOffers.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getFeatures' and count(parameter)=0]"
			[Register ("getFeatures", "()Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature?>? Features {
				get {
					// Wraps the list from getFeatures as an IList of Feature.
					const string __id = "getFeatures.()Ljava/util/List;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getOfferDetails' and count(parameter)=0]"
			[Register ("getOfferDetails", "()Ljava/lang/String;", "")]
			public unsafe string? OfferDetails {
				get {
					// getOfferDetails matches the sixth constructor value.
					const string __id = "getOfferDetails.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getOfferDetailsWithIntroOffer' and count(parameter)=0]"
			[Register ("getOfferDetailsWithIntroOffer", "()Ljava/lang/String;", "")]
			public unsafe string? OfferDetailsWithIntroOffer {
				get {
					// getOfferDetailsWithIntroOffer matches the seventh constructor value.
					const string __id = "getOfferDetailsWithIntroOffer.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getOfferDetailsWithMultipleIntroOffers' and count(parameter)=0]"
			[Register ("getOfferDetailsWithMultipleIntroOffers", "()Ljava/lang/String;", "")]
			public unsafe string? OfferDetailsWithMultipleIntroOffers {
				get {
					// getOfferDetailsWithMultipleIntroOffers matches the eighth constructor value.
					const string __id = "getOfferDetailsWithMultipleIntroOffers.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getOfferName' and count(parameter)=0]"
			[Register ("getOfferName", "()Ljava/lang/String;", "")]
			public unsafe string? OfferName {
				get {
					// getOfferName matches the ninth constructor value.
					const string __id = "getOfferName.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getOfferOverrides' and count(parameter)=0]"
			[Register ("getOfferOverrides", "()Ljava/util/Map;", "")]
			public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride?>? OfferOverrides {
				get {
					// Wraps the Map from getOfferOverrides as an IDictionary from string keys to
					// OfferOverride values.
					const string __id = "getOfferOverrides.()Ljava/util/Map;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getSubtitle' and count(parameter)=0]"
			[Register ("getSubtitle", "()Ljava/lang/String;", "")]
			public unsafe string? Subtitle {
				get {
					// getSubtitle matches the second constructor value.
					const string __id = "getSubtitle.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getTierName' and count(parameter)=0]"
			[Register ("getTierName", "()Ljava/lang/String;", "")]
			public unsafe string? TierName {
				get {
					// getTierName matches the eleventh constructor value.
					const string __id = "getTierName.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "")]
			public unsafe string? Title {
				get {
					// getTitle matches title, the first constructor value.
					const string __id = "getTitle.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component1' and count(parameter)=0]"
			[Register ("component1", "()Ljava/lang/String;", "")]
			public unsafe string? Component1 ()
			{
				// component1 matches title.
				const string __id = "component1.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component10' and count(parameter)=0]"
			[Register ("component10", "()Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature?>? Component10 ()
			{
				// component10 matches features.
				const string __id = "component10.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component11' and count(parameter)=0]"
			[Register ("component11", "()Ljava/lang/String;", "")]
			public unsafe string? Component11 ()
			{
				// component11 matches tierName.
				const string __id = "component11.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component12' and count(parameter)=0]"
			[Register ("component12", "()Ljava/util/Map;", "")]
			public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride?>? Component12 ()
			{
				// component12 matches offerOverrides.
				const string __id = "component12.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component2' and count(parameter)=0]"
			[Register ("component2", "()Ljava/lang/String;", "")]
			public unsafe string? Component2 ()
			{
				// component2 matches subtitle.
				const string __id = "component2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component3' and count(parameter)=0]"
			[Register ("component3", "()Ljava/lang/String;", "")]
			public unsafe string? Component3 ()
			{
				// component3 matches callToAction.
				const string __id = "component3.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component4' and count(parameter)=0]"
			[Register ("component4", "()Ljava/lang/String;", "")]
			public unsafe string? Component4 ()
			{
				// component4 matches callToActionWithIntroOffer.
				const string __id = "component4.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component5' and count(parameter)=0]"
			[Register ("component5", "()Ljava/lang/String;", "")]
			public unsafe string? Component5 ()
			{
				// component5 matches callToActionWithMultipleIntroOffers.
				const string __id = "component5.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component6' and count(parameter)=0]"
			[Register ("component6", "()Ljava/lang/String;", "")]
			public unsafe string? Component6 ()
			{
				// component6 matches offerDetails.
				const string __id = "component6.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component7' and count(parameter)=0]"
			[Register ("component7", "()Ljava/lang/String;", "")]
			public unsafe string? Component7 ()
			{
				// component7 matches offerDetailsWithIntroOffer.
				const string __id = "component7.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component8' and count(parameter)=0]"
			[Register ("component8", "()Ljava/lang/String;", "")]
			public unsafe string? Component8 ()
			{
				// component8 matches offerDetailsWithMultipleIntroOffers.
				const string __id = "component8.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='component9' and count(parameter)=0]"
			[Register ("component9", "()Ljava/lang/String;", "")]
			public unsafe string? Component9 ()
			{
				// component9 matches offerName.
				const string __id = "component9.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration']/method[@name='copy' and count(parameter)=12 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='java.util.List'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='java.util.Map']]"
			[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;)Lcom/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration;", "")]
			public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration? Copy (string? title, string? subtitle, string? callToAction, string? callToActionWithIntroOffer, string? callToActionWithMultipleIntroOffers, string? offerDetails, string? offerDetailsWithIntroOffer, string? offerDetailsWithMultipleIntroOffers, string? offerName, global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature?>? features, string? tierName, global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride?>? offerOverrides)
			{
				// copy takes all twelve values in constructor order and returns a new
				// LocalizedConfiguration.
				const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;)Lcom/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration;";
				// Same conversions as the constructor: ten strings, a list and a map, all freed in
				// finally.
				IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
				IntPtr native_subtitle = global::Android.Runtime.JNIEnv.NewString (subtitle);
				IntPtr native_callToAction = global::Android.Runtime.JNIEnv.NewString (callToAction);
				IntPtr native_callToActionWithIntroOffer = global::Android.Runtime.JNIEnv.NewString (callToActionWithIntroOffer);
				IntPtr native_callToActionWithMultipleIntroOffers = global::Android.Runtime.JNIEnv.NewString (callToActionWithMultipleIntroOffers);
				IntPtr native_offerDetails = global::Android.Runtime.JNIEnv.NewString (offerDetails);
				IntPtr native_offerDetailsWithIntroOffer = global::Android.Runtime.JNIEnv.NewString (offerDetailsWithIntroOffer);
				IntPtr native_offerDetailsWithMultipleIntroOffers = global::Android.Runtime.JNIEnv.NewString (offerDetailsWithMultipleIntroOffers);
				IntPtr native_offerName = global::Android.Runtime.JNIEnv.NewString (offerName);
				IntPtr native_features = global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature>.ToLocalJniHandle (features);
				IntPtr native_tierName = global::Android.Runtime.JNIEnv.NewString (tierName);
				IntPtr native_offerOverrides = global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride>.ToLocalJniHandle (offerOverrides);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [12];
					__args [0] = new JniArgumentValue (native_title);
					__args [1] = new JniArgumentValue (native_subtitle);
					__args [2] = new JniArgumentValue (native_callToAction);
					__args [3] = new JniArgumentValue (native_callToActionWithIntroOffer);
					__args [4] = new JniArgumentValue (native_callToActionWithMultipleIntroOffers);
					__args [5] = new JniArgumentValue (native_offerDetails);
					__args [6] = new JniArgumentValue (native_offerDetailsWithIntroOffer);
					__args [7] = new JniArgumentValue (native_offerDetailsWithMultipleIntroOffers);
					__args [8] = new JniArgumentValue (native_offerName);
					__args [9] = new JniArgumentValue (native_features);
					__args [10] = new JniArgumentValue (native_tierName);
					__args [11] = new JniArgumentValue (native_offerOverrides);
					// Calls copy on this object. The receiver is not changed.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the twelve temporaries on success or failure.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subtitle);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callToAction);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callToActionWithIntroOffer);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callToActionWithMultipleIntroOffers);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetails);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetailsWithIntroOffer);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetailsWithMultipleIntroOffers);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerName);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tierName);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerOverrides);
					// Keeps the two managed collections alive until copy has returned.
					global::System.GC.KeepAlive (features);
					global::System.GC.KeepAlive (offerOverrides);
				}
			}

			/// <summary>
			/// Member table for LocalizedConfiguration.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration", typeof (LocalizedConfiguration));
			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Companion']"
			[Register ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$Companion", DoNotGenerateAcw = true)]
			public sealed class Companion : global::Java.Lang.Object {
				internal static new IntPtr class_ref {
					get {
						// JNI handle of LocalizedConfiguration$Companion.
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing LocalizedConfiguration$Companion reference.
				/// </summary>
				internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Synthetic constructor that takes only the Kotlin marker.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					try {
						const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The marker goes by handle, or as a null reference when null.
						__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}

				/// <summary>
				/// Member table for LocalizedConfiguration$Companion.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$Companion", typeof (Companion));

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$Feature", DoNotGenerateAcw=true)]
			public sealed partial class Feature : global::Java.Lang.Object {
				/// <summary>
				/// JNI handle of LocalizedConfiguration$Feature, which holds three strings: title,
				/// content and iconID.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class the Feature member table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Feature reference, such as an element of
				/// LocalizedConfiguration.Features.
				/// </summary>
				internal Feature (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']/constructor[@name='PaywallData.LocalizedConfiguration.Feature' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
				[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
				public unsafe Feature (string? title, string? content, string? iconID) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Guard against a second Java object.
					if (Handle != IntPtr.Zero)
						return;

					// Each of the three strings becomes a Java string local reference, deleted in
					// finally.
					IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
					IntPtr native_content = global::Android.Runtime.JNIEnv.NewString (content);
					IntPtr native_iconID = global::Android.Runtime.JNIEnv.NewString (iconID);
					try {
						// Three String slots: title, content, iconID.
						const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
						JniArgumentValue* __args = stackalloc JniArgumentValue [3];
						__args [0] = new JniArgumentValue (native_title);
						__args [1] = new JniArgumentValue (native_content);
						__args [2] = new JniArgumentValue (native_iconID);
						// Create, bind, finish.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Deletes the three strings. No wrappers were passed, so no KeepAlive is
						// needed.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_content);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iconID);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']/method[@name='getContent' and count(parameter)=0]"
				[Register ("getContent", "()Ljava/lang/String;", "")]
				public unsafe string? Content {
					get {
						// getContent matches content, the second constructor value.
						const string __id = "getContent.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']/method[@name='getIconID' and count(parameter)=0]"
				[Register ("getIconID", "()Ljava/lang/String;", "")]
				public unsafe string? IconID {
					get {
						// getIconID matches iconID, the third constructor value.
						const string __id = "getIconID.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']/method[@name='getTitle' and count(parameter)=0]"
				[Register ("getTitle", "()Ljava/lang/String;", "")]
				public unsafe string? Title {
					get {
						// getTitle matches title, the first constructor value.
						const string __id = "getTitle.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']/method[@name='component1' and count(parameter)=0]"
				[Register ("component1", "()Ljava/lang/String;", "")]
				public unsafe string? Component1 ()
				{
					// component1 matches title.
					const string __id = "component1.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']/method[@name='component2' and count(parameter)=0]"
				[Register ("component2", "()Ljava/lang/String;", "")]
				public unsafe string? Component2 ()
				{
					// component2 matches content.
					const string __id = "component2.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']/method[@name='component3' and count(parameter)=0]"
				[Register ("component3", "()Ljava/lang/String;", "")]
				public unsafe string? Component3 ()
				{
					// component3 matches iconID.
					const string __id = "component3.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
				[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$Feature;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature? Copy (string? title, string? content, string? iconID)
				{
					// Returns a new Feature built from the three strings.
					const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$Feature;";
					// Same conversions as the constructor, freed in finally.
					IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
					IntPtr native_content = global::Android.Runtime.JNIEnv.NewString (content);
					IntPtr native_iconID = global::Android.Runtime.JNIEnv.NewString (iconID);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [3];
						__args [0] = new JniArgumentValue (native_title);
						__args [1] = new JniArgumentValue (native_content);
						__args [2] = new JniArgumentValue (native_iconID);
						// Calls copy on this Feature. The receiver is not changed.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.Feature> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_content);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iconID);
					}
				}

				/// <summary>
				/// Member table for Feature.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$Feature", typeof (Feature));
				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.Feature.Companion']"
				[Register ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$Feature$Companion", DoNotGenerateAcw = true)]
				public sealed class Companion : global::Java.Lang.Object {
					internal static new IntPtr class_ref {
						get {
							// JNI handle of Feature$Companion.
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get { return _members; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing Feature$Companion reference.
					/// </summary>
					internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Synthetic constructor that takes only the Kotlin marker.
					/// </summary>
					[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						if (Handle != IntPtr.Zero)
							return;

						try {
							const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// The marker goes by handle, or as a null reference when null.
							__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
							SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
						} finally {
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}

					/// <summary>
					/// Member table for Feature$Companion.
					/// </summary>
					static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$Feature$Companion", typeof (Companion));

				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']"
			[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$OfferOverride", DoNotGenerateAcw=true)]
			public sealed partial class OfferOverride : global::Java.Lang.Object {
				/// <summary>
				/// JNI handle of LocalizedConfiguration$OfferOverride, which holds five strings
				/// ending with offerBadge.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class the OfferOverride member table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing OfferOverride reference, such as a value from
				/// LocalizedConfiguration.OfferOverrides.
				/// </summary>
				internal OfferOverride (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/constructor[@name='PaywallData.LocalizedConfiguration.OfferOverride' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
				[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
				public unsafe OfferOverride (string? offerName, string? offerDetails, string? offerDetailsWithIntroOffer, string? offerDetailsWithMultipleIntroOffers, string? offerBadge) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
				{
					// Guard against a second Java object.
					if (Handle != IntPtr.Zero)
						return;

					// Each of the five strings becomes a Java string local reference, deleted in
					// finally.
					IntPtr native_offerName = global::Android.Runtime.JNIEnv.NewString (offerName);
					IntPtr native_offerDetails = global::Android.Runtime.JNIEnv.NewString (offerDetails);
					IntPtr native_offerDetailsWithIntroOffer = global::Android.Runtime.JNIEnv.NewString (offerDetailsWithIntroOffer);
					IntPtr native_offerDetailsWithMultipleIntroOffers = global::Android.Runtime.JNIEnv.NewString (offerDetailsWithMultipleIntroOffers);
					IntPtr native_offerBadge = global::Android.Runtime.JNIEnv.NewString (offerBadge);
					try {
						// Five String slots of the same type, so the descriptor cannot catch two
						// of them being swapped.
						const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
						JniArgumentValue* __args = stackalloc JniArgumentValue [5];
						__args [0] = new JniArgumentValue (native_offerName);
						__args [1] = new JniArgumentValue (native_offerDetails);
						__args [2] = new JniArgumentValue (native_offerDetailsWithIntroOffer);
						__args [3] = new JniArgumentValue (native_offerDetailsWithMultipleIntroOffers);
						__args [4] = new JniArgumentValue (native_offerBadge);
						// Create, bind, finish.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Deletes the five strings. No wrappers were passed, so no KeepAlive is
						// needed.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerName);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetails);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetailsWithIntroOffer);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetailsWithMultipleIntroOffers);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerBadge);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='getOfferBadge' and count(parameter)=0]"
				[Register ("getOfferBadge", "()Ljava/lang/String;", "")]
				public unsafe string? OfferBadge {
					get {
						// getOfferBadge matches offerBadge, the fifth constructor value.
						const string __id = "getOfferBadge.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='getOfferDetails' and count(parameter)=0]"
				[Register ("getOfferDetails", "()Ljava/lang/String;", "")]
				public unsafe string? OfferDetails {
					get {
						// getOfferDetails matches the second constructor value.
						const string __id = "getOfferDetails.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='getOfferDetailsWithIntroOffer' and count(parameter)=0]"
				[Register ("getOfferDetailsWithIntroOffer", "()Ljava/lang/String;", "")]
				public unsafe string? OfferDetailsWithIntroOffer {
					get {
						// getOfferDetailsWithIntroOffer matches the third constructor value.
						const string __id = "getOfferDetailsWithIntroOffer.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='getOfferDetailsWithMultipleIntroOffers' and count(parameter)=0]"
				[Register ("getOfferDetailsWithMultipleIntroOffers", "()Ljava/lang/String;", "")]
				public unsafe string? OfferDetailsWithMultipleIntroOffers {
					get {
						// getOfferDetailsWithMultipleIntroOffers matches the fourth constructor
						// value.
						const string __id = "getOfferDetailsWithMultipleIntroOffers.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='getOfferName' and count(parameter)=0]"
				[Register ("getOfferName", "()Ljava/lang/String;", "")]
				public unsafe string? OfferName {
					get {
						// getOfferName matches offerName, the first constructor value.
						const string __id = "getOfferName.()Ljava/lang/String;";
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='component1' and count(parameter)=0]"
				[Register ("component1", "()Ljava/lang/String;", "")]
				public unsafe string? Component1 ()
				{
					// component1 matches offerName.
					const string __id = "component1.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='component2' and count(parameter)=0]"
				[Register ("component2", "()Ljava/lang/String;", "")]
				public unsafe string? Component2 ()
				{
					// component2 matches offerDetails.
					const string __id = "component2.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='component3' and count(parameter)=0]"
				[Register ("component3", "()Ljava/lang/String;", "")]
				public unsafe string? Component3 ()
				{
					// component3 matches offerDetailsWithIntroOffer.
					const string __id = "component3.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='component4' and count(parameter)=0]"
				[Register ("component4", "()Ljava/lang/String;", "")]
				public unsafe string? Component4 ()
				{
					// component4 matches offerDetailsWithMultipleIntroOffers.
					const string __id = "component4.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='component5' and count(parameter)=0]"
				[Register ("component5", "()Ljava/lang/String;", "")]
				public unsafe string? Component5 ()
				{
					// component5 matches offerBadge.
					const string __id = "component5.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
				[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$OfferOverride;", "")]
				public unsafe global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride? Copy (string? offerName, string? offerDetails, string? offerDetailsWithIntroOffer, string? offerDetailsWithMultipleIntroOffers, string? offerBadge)
				{
					// Returns a new OfferOverride built from the five given strings.
					const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$OfferOverride;";
					// Same conversions as the constructor, freed in finally.
					IntPtr native_offerName = global::Android.Runtime.JNIEnv.NewString (offerName);
					IntPtr native_offerDetails = global::Android.Runtime.JNIEnv.NewString (offerDetails);
					IntPtr native_offerDetailsWithIntroOffer = global::Android.Runtime.JNIEnv.NewString (offerDetailsWithIntroOffer);
					IntPtr native_offerDetailsWithMultipleIntroOffers = global::Android.Runtime.JNIEnv.NewString (offerDetailsWithMultipleIntroOffers);
					IntPtr native_offerBadge = global::Android.Runtime.JNIEnv.NewString (offerBadge);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [5];
						__args [0] = new JniArgumentValue (native_offerName);
						__args [1] = new JniArgumentValue (native_offerDetails);
						__args [2] = new JniArgumentValue (native_offerDetailsWithIntroOffer);
						__args [3] = new JniArgumentValue (native_offerDetailsWithMultipleIntroOffers);
						__args [4] = new JniArgumentValue (native_offerBadge);
						// Calls copy on this OfferOverride. The receiver is not changed.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.PaywallData.LocalizedConfiguration.OfferOverride> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerName);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetails);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetailsWithIntroOffer);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerDetailsWithMultipleIntroOffers);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerBadge);
					}
				}

				/// <summary>
				/// Member table for OfferOverride.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$OfferOverride", typeof (OfferOverride));
				// Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls']/class[@name='PaywallData.LocalizedConfiguration.OfferOverride.Companion']"
				[Register ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$OfferOverride$Companion", DoNotGenerateAcw = true)]
				public sealed class Companion : global::Java.Lang.Object {
					internal static new IntPtr class_ref {
						get {
							// JNI handle of OfferOverride$Companion.
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get { return _members; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing OfferOverride$Companion reference.
					/// </summary>
					internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

					/// <summary>
					/// Synthetic constructor that takes only the Kotlin marker.
					/// </summary>
					[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
					public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
					{
						if (Handle != IntPtr.Zero)
							return;

						try {
							const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							// The marker goes by handle, or as a null reference when null.
							__args [0] = new JniArgumentValue (((object) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
							var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
							SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
							_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
						} finally {
							global::System.GC.KeepAlive (_constructor_marker);
						}
					}

					/// <summary>
					/// Member table for OfferOverride$Companion.
					/// </summary>
					static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/fenmevel/purchases/paywalls/PaywallData$LocalizedConfiguration$OfferOverride$Companion", typeof (Companion));

				}

			}

		}

	}
}
#pragma warning restore 1591
