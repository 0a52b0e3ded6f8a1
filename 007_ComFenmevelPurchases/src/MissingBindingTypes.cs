// Binding types that the generated files and the app name but no file defines. Written in the
// generated style, with only the members that are called.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

/// <summary>
/// Delegate shapes for native calls into .NET. Each takes the JNI environment pointer and a class
/// pointer, then the arguments. In the names, P is such a pointer, L an object reference, Z a
/// boolean and V a void return, so PPLZ_V takes one reference and one bool.
/// </summary>
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// The bool parameter carries the JNI boolean by value; the other two shapes carry only references.
/// </summary>
delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);

namespace Com.Fenmevel.Purchases {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/AmazonLWAConsentStatus", DoNotGenerateAcw=true)]
	public sealed partial class AmazonLWAConsentStatus : global::Java.Lang.Enum {
		/// <summary>
		/// Handle constructor only: values of this enum arrive as references from Java and are
		/// wrapped here.
		/// </summary>
		internal AmazonLWAConsentStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/CacheFetchPolicy", DoNotGenerateAcw=true)]
	public sealed partial class CacheFetchPolicy : global::Java.Lang.Enum {
		/// <summary>
		/// Peer table for the Java class in the string. Every field and method lookup below
		/// resolves against that class, so the string must equal the Register name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/CacheFetchPolicy", typeof (CacheFetchPolicy));

		/// <summary>
		/// GetObject uses a constructor like this to build the .NET peer for a Java reference. The
		/// transfer argument says whether the peer takes over that reference.
		/// </summary>
		internal CacheFetchPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A Register carrying only a field name binds a static Java field rather than a method.
		/// </summary>
		[Register ("CACHED_OR_FETCHED")]
		public static global::Com.Fenmevel.Purchases.CacheFetchPolicy CachedOrFetched {
			get {
				// A field id is the name, a dot, and the field's type descriptor, here the enum's
				// own class.
				const string __id = "CACHED_OR_FETCHED.Lcom/fenmevel/purchases/CacheFetchPolicy;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Each read repeats the field lookup and wraps the reference anew; nothing is
				// cached. TransferLocalRef hands the local reference from GetObjectValue to the
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.CacheFetchPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FETCH_CURRENT")]
		public static global::Com.Fenmevel.Purchases.CacheFetchPolicy FetchCurrent {
			get {
				// Same read as CachedOrFetched under another name. A name absent from the Java
				// class makes the lookup fail on the first read.
				const string __id = "FETCH_CURRENT.Lcom/fenmevel/purchases/CacheFetchPolicy;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.CacheFetchPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/ColorAlias", DoNotGenerateAcw=true)]
	public sealed partial class ColorAlias : global::Java.Lang.Object {
		/// <summary>
		/// A class with no bound members: the app can hold and pass ColorAlias values but not query
		/// them.
		/// </summary>
		internal ColorAlias (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/CustomerInfo", DoNotGenerateAcw=true)]
	public sealed partial class CustomerInfo : global::Java.Lang.Object {
		/// <summary>
		/// The NonSubscriptionTransactions and AllPurchasedProductIds getters in the other
		/// declaration of this partial class also use this table. Their calls therefore resolve
		/// against the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/CustomerInfo", typeof (CustomerInfo));

		internal CustomerInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getEntitlements", "()Lcom/fenmevel/purchases/EntitlementInfos;", "")]
		public unsafe global::Com.Fenmevel.Purchases.EntitlementInfos Entitlements {
			get {
				const string __id = "getEntitlements.()Lcom/fenmevel/purchases/EntitlementInfos;";
				// The args are null because the signature takes no parameters. A nonvirtual call
				// runs getEntitlements as declared on CustomerInfo.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject yields null when Java returns null, so Entitlements may be null.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.EntitlementInfos> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/EntitlementInfo", DoNotGenerateAcw=true)]
	public sealed partial class EntitlementInfo : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/EntitlementInfo", typeof (EntitlementInfo));

		internal EntitlementInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("isActive", "()Z", "")]
		public unsafe bool IsActive {
			get {
				const string __id = "isActive.()Z";
				// A primitive boolean result, descriptor Z, comes back directly as a bool, with no
				// reference to wrap or release.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		[Register ("getProductIdentifier", "()Ljava/lang/String;", "")]
		public unsafe string ProductIdentifier {
			get {
				const string __id = "getProductIdentifier.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The descriptor after () is the Store class, so GetObject wraps the result as the Store
		/// enum declared below.
		/// </summary>
		[Register ("getStore", "()Lcom/fenmevel/purchases/Store;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Store Store {
			get {
				const string __id = "getStore.()Lcom/fenmevel/purchases/Store;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Store> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/EntitlementInfos", DoNotGenerateAcw=true)]
	public sealed partial class EntitlementInfos : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/EntitlementInfos", typeof (EntitlementInfos));

		internal EntitlementInfos (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("get", "(Ljava/lang/String;)Lcom/fenmevel/purchases/EntitlementInfo;", "")]
		public unsafe global::Com.Fenmevel.Purchases.EntitlementInfo Get (string s)
		{
			const string __id = "get.(Ljava/lang/String;)Lcom/fenmevel/purchases/EntitlementInfo;";
			// NewString makes a Java copy of s as a local reference. The finally block releases it
			// even when the call throws.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				// stackalloc keeps the single argument on the stack, which is why the method is
				// unsafe. The array lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The return value is computed before finally runs, so the Java string is still
				// alive during the call.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.EntitlementInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/FontAlias", DoNotGenerateAcw=true)]
	public sealed partial class FontAlias : global::Java.Lang.Object {
		internal FontAlias (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/LogHandler", "", "")]
	public partial interface ILogHandler : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/Offering", DoNotGenerateAcw=true)]
	public sealed partial class Offering : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/Offering", typeof (Offering));

		internal Offering (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getAnnual", "()Lcom/fenmevel/purchases/Package;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Package Annual {
			get {
				const string __id = "getAnnual.()Lcom/fenmevel/purchases/Package;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Package> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/Offerings", DoNotGenerateAcw=true)]
	public sealed partial class Offerings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/Offerings", typeof (Offerings));

		internal Offerings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Register names getAll with the signature ()Ljava/util/Map;, meaning no arguments and a
		/// Java map as the result.
		/// </summary>
		[Register ("getAll", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenmevel.Purchases.Offering> All {
			get {
				const string __id = "getAll.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// JavaDictionary wraps the returned java.util.Map. Lookups and enumeration go
				// through the wrapper rather than through a copy.
				return global::Android.Runtime.JavaDictionary<string, global::Com.Fenmevel.Purchases.Offering>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/Package", DoNotGenerateAcw=true)]
	public sealed partial class Package : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/Package", typeof (Package));

		internal Package (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getProduct", "()Lcom/fenmevel/purchases/models/StoreProduct;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Models.IStoreProduct Product {
			get {
				const string __id = "getProduct.()Lcom/fenmevel/purchases/models/StoreProduct;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The JNI return type is the StoreProduct class, but the property exposes
				// IStoreProduct, so GetObject wraps the reference through that interface type.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.IStoreProduct> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/PresentedOfferingContext", DoNotGenerateAcw=true)]
	public sealed partial class PresentedOfferingContext : global::Java.Lang.Object {
		internal PresentedOfferingContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/ProductType", DoNotGenerateAcw=true)]
	public sealed partial class ProductType : global::Java.Lang.Enum {
		internal ProductType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/PurchaseParams", DoNotGenerateAcw=true)]
	public sealed partial class PurchaseParams : global::Java.Lang.Object {
		/// <summary>
		/// Handle constructor only; a PurchaseParams is obtained from Builder.Build.
		/// </summary>
		internal PurchaseParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/fenmevel/purchases/PurchaseParams$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The $ in the JNI name marks Builder as a nested class of PurchaseParams.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/PurchaseParams$Builder", typeof (Builder));

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The Register name .ctor binds a Java constructor. Its signature lists the activity
			/// and the subscription option and ends in V, void, as constructors do.
			/// </summary>
			[Register (".ctor", "(Landroid/app/Activity;Lcom/fenmevel/purchases/models/SubscriptionOption;)V", "")]
			public unsafe Builder (global::Android.App.Activity activity, global::Com.Fenmevel.Purchases.Models.ISubscriptionOption subscriptionOption) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Landroid/app/Activity;Lcom/fenmevel/purchases/models/SubscriptionOption;)V";

				// The base call leaves Handle zero, so the body normally creates the Java object.
				// A handle already present means this wrapper is bound to an existing Java
				// instance, so no second one is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null argument becomes a null Java reference; otherwise only the raw handle
					// goes into the argument array.
					__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
					__args [1] = new JniArgumentValue ((subscriptionOption == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subscriptionOption).Handle);
					// Creation takes two steps. StartCreateInstance obtains the new Java object
					// for this runtime type, SetHandle binds it and takes ownership of the local
					// reference, and FinishCreateInstance then runs the constructor with the same
					// arguments. FinishCreateInstance receives this, so SetHandle must come first.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// The argument array holds only raw handles. KeepAlive keeps the managed
					// wrappers, and with them their Java references, reachable until the JNI calls
					// have returned.
					global::System.GC.KeepAlive (activity);
					global::System.GC.KeepAlive (subscriptionOption);
				}
			}

			/// <summary>
			/// Build sends no arguments and wraps the returned PurchaseParams reference, giving
			/// null if Java returns null.
			/// </summary>
			[Register ("build", "()Lcom/fenmevel/purchases/PurchaseParams;", "")]
			public unsafe global::Com.Fenmevel.Purchases.PurchaseParams Build ()
			{
				const string __id = "build.()Lcom/fenmevel/purchases/PurchaseParams;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchaseParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("googleReplacementMode", "(Lcom/fenmevel/purchases/models/GoogleReplacementMode;)Lcom/fenmevel/purchases/PurchaseParams$Builder;", "")]
			public unsafe global::Com.Fenmevel.Purchases.PurchaseParams.Builder GoogleReplacementMode (global::Com.Fenmevel.Purchases.Models.GoogleReplacementMode googleReplacementMode)
			{
				const string __id = "googleReplacementMode.(Lcom/fenmevel/purchases/models/GoogleReplacementMode;)Lcom/fenmevel/purchases/PurchaseParams$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((googleReplacementMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) googleReplacementMode).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Fluent setter: the Builder that Java returns is wrapped and returned, so
					// calls chain, e.g.
					// builder.OldProductId(id).GoogleReplacementMode(mode).Build().
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchaseParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only the handle of the mode goes to Java, so KeepAlive keeps its wrapper
					// alive through the call.
					global::System.GC.KeepAlive (googleReplacementMode);
				}
			}

			[Register ("oldProductId", "(Ljava/lang/String;)Lcom/fenmevel/purchases/PurchaseParams$Builder;", "")]
			public unsafe global::Com.Fenmevel.Purchases.PurchaseParams.Builder OldProductId (string oldProductId)
			{
				const string __id = "oldProductId.(Ljava/lang/String;)Lcom/fenmevel/purchases/PurchaseParams$Builder;";
				// The .NET string is copied into a Java string for the call, and that copy's local
				// reference is deleted in finally. If the Java side keeps the string, it holds its
				// own reference to it.
				IntPtr native_oldProductId = JNIEnv.NewString (oldProductId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_oldProductId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchaseParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_oldProductId);
				}
			}
		}
	}
	[global::Android.Runtime.Register ("com/fenmevel/purchases/PurchasesAreCompletedBy", DoNotGenerateAcw=true)]
	public sealed partial class PurchasesAreCompletedBy : global::Java.Lang.Enum {
		internal PurchasesAreCompletedBy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/PurchasesConfiguration", DoNotGenerateAcw=true)]
	public sealed partial class PurchasesConfiguration : global::Java.Lang.Object {
		internal PurchasesConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/fenmevel/purchases/PurchasesConfiguration$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/PurchasesConfiguration$Builder", typeof (Builder));

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
			public unsafe Builder (global::Android.Content.Context context, string apiKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";

				if (Handle != IntPtr.Zero)
					return;

				// apiKey becomes a new Java string before the try, so the finally block can always
				// delete it. The context needs only KeepAlive, because its reference belongs to
				// its own wrapper.
				IntPtr native_apiKey = JNIEnv.NewString (apiKey);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_apiKey);
					// Same order as PurchaseParams.Builder: create the instance, bind it with
					// SetHandle, then run the constructor.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_apiKey);
					global::System.GC.KeepAlive (context);
				}
			}

			[Register ("build", "()Lcom/fenmevel/purchases/PurchasesConfiguration;", "")]
			public unsafe global::Com.Fenmevel.Purchases.PurchasesConfiguration Build ()
			{
				const string __id = "build.()Lcom/fenmevel/purchases/PurchasesConfiguration;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchasesConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("showInAppMessagesAutomatically", "(Z)Lcom/fenmevel/purchases/PurchasesConfiguration$Builder;", "")]
			public unsafe global::Com.Fenmevel.Purchases.PurchasesConfiguration.Builder ShowInAppMessagesAutomatically (bool showInAppMessagesAutomatically)
			{
				const string __id = "showInAppMessagesAutomatically.(Z)Lcom/fenmevel/purchases/PurchasesConfiguration$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A bool is passed by value in the argument slot, so there is no reference to
					// release and the finally block is empty.
					__args [0] = new JniArgumentValue (showInAppMessagesAutomatically);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchasesConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
	[global::Android.Runtime.Register ("com/fenmevel/purchases/PurchasesError", DoNotGenerateAcw=true)]
	public sealed partial class PurchasesError : global::Java.Lang.Object {
		/// <summary>
		/// Only the handle constructor is declared here. The UnderlyingErrorMessage getter reads
		/// through _appCalledMembers, which is declared beside it in the other declaration of this
		/// partial class.
		/// </summary>
		internal PurchasesError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/Store", DoNotGenerateAcw=true)]
	public sealed partial class Store : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/Store", typeof (Store));

		internal Store (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("PLAY_STORE")]
		public static global::Com.Fenmevel.Purchases.Store PlayStore {
			get {
				const string __id = "PLAY_STORE.Lcom/fenmevel/purchases/Store;";
				// PLAY_STORE is read like the CacheFetchPolicy constants, with a static field
				// lookup on every access.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Store> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

namespace Com.Fenmevel.Purchases.Common {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/common/PlatformInfo", DoNotGenerateAcw=true)]
	public sealed partial class PlatformInfo : global::Java.Lang.Object {
		internal PlatformInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Fenmevel.Purchases.Common.Events {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/common/events/FeatureEvent", "", "")]
	public partial interface IFeatureEvent : global::Android.Runtime.IJavaObject {
	}
}

namespace Com.Fenmevel.Purchases.Interfaces {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/Callback", "", "")]
	public partial interface ICallback : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/RedeemWebPurchaseListener$Result", DoNotGenerateAcw=true)]
	public partial class RedeemWebPurchaseListenerResult : global::Java.Lang.Object {
		/// <summary>
		/// The Java nested type Result of RedeemWebPurchaseListener maps to a top-level .NET class.
		/// The class is open and its constructor protected, so subclasses can wrap handles too.
		/// </summary>
		protected RedeemWebPurchaseListenerResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Fenmevel.Purchases.Models {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/BillingFeature", DoNotGenerateAcw=true)]
	public sealed partial class BillingFeature : global::Java.Lang.Enum {
		internal BillingFeature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/GoogleReplacementMode", DoNotGenerateAcw=true)]
	public sealed partial class GoogleReplacementMode : global::Java.Lang.Enum {
		/// <summary>
		/// Values reach .NET only as Java handles. The Builder method of the same name passes such
		/// a value's handle back to Java.
		/// </summary>
		internal GoogleReplacementMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/InAppMessageType", DoNotGenerateAcw=true)]
	public sealed partial class InAppMessageType : global::Java.Lang.Enum {
		internal InAppMessageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/Period", DoNotGenerateAcw=true)]
	public sealed partial class Period : global::Java.Lang.Object {
		/// <summary>
		/// Period has no bound members; it is held and passed as an opaque Java object.
		/// </summary>
		internal Period (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/Price", DoNotGenerateAcw=true)]
	public sealed partial class Price : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/models/Price", typeof (Price));

		internal Price (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getAmountMicros", "()J", "")]
		public unsafe long AmountMicros {
			get {
				const string __id = "getAmountMicros.()J";
				// Descriptor J is a Java long, and the 64-bit result comes back directly without a
				// reference.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// Like every property in these wrappers, Formatted is read from Java on each access. Store
		/// the result when it is needed more than once.
		/// </summary>
		[Register ("getFormatted", "()Ljava/lang/String;", "")]
		public unsafe string Formatted {
			get {
				const string __id = "getFormatted.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/PricingPhase", DoNotGenerateAcw=true)]
	public sealed partial class PricingPhase : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/models/PricingPhase", typeof (PricingPhase));

		internal PricingPhase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getPrice", "()Lcom/fenmevel/purchases/models/Price;", "")]
		public unsafe global::Com.Fenmevel.Purchases.Models.Price Price {
			get {
				const string __id = "getPrice.()Lcom/fenmevel/purchases/models/Price;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Read a phase's price by chaining Price, then AmountMicros or Formatted. Each
				// step is a separate JNI call.
				return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.Price> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/StoreTransaction", DoNotGenerateAcw=true)]
	public sealed partial class StoreTransaction : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/models/StoreTransaction", typeof (StoreTransaction));

		internal StoreTransaction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getProductIds", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<string> ProductIds {
			get {
				const string __id = "getProductIds.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// JavaList<string> wraps the returned java.util.List, and element reads go through
				// that wrapper.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
