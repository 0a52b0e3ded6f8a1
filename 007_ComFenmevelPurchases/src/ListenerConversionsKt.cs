/*
 * Lets managed code call a set of static Java helper methods. Each helper takes the purchases
 * object first, then plain arguments, then Kotlin function objects that serve as the error and
 * success callbacks. Every wrapper follows the same path. It turns each argument into a JNI
 * handle, with a managed null becoming a Java null. It creates any temporary Java string or list
 * it needs, then invokes the static Java method through the shared _members table using a
 * name-and-signature key. Finally it releases the temporaries and keeps the managed arguments
 * alive until the call has returned. All wrappers return void, so any result can only come back
 * through the callback objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases;

// Metadata.xml XPath class reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']"
[global::Android.Runtime.Register("com/revenuecat/purchases/ListenerConversionsKt", DoNotGenerateAcw=true)]
public sealed partial class ListenerConversionsKt : global::Java.Lang.Object {
	/// <summary>
	/// Binds this managed type to the Java class named in the string. Every static call below is
	/// resolved through this single table by its __id key, so the class name here must match the
	/// one in the Register attribute.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/revenuecat/purchases/ListenerConversionsKt", typeof (ListenerConversionsKt));

	/// <summary>
	/// Raw handle of the Java class reference held by _members. It hides the base member of the
	/// same name, so code inside this type gets this class rather than the base one.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Hands the runtime this type's member table in place of the base one. Method and field
	/// lookups made through the peer then search this Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Tells the base Java.Lang.Object machinery which Java class marks the boundary of this peer
	/// type. It uses the same class handle as class_ref.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Managed counterpart of ThresholdClass. It returns the type registered with _members, which
	/// is ListenerConversionsKt itself.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java reference that already exists. The transfer value decides whether this peer
	/// takes over the reference or leaves ownership with the caller. No public constructor is
	/// shown, so only the methods below are meant to be used.
	/// </summary>
	internal ListenerConversionsKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='getAmazonLWAConsentStatusWith' and count(parameter)=3 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='kotlin.jvm.functions.Function1'] and parameter[3][@type='kotlin.jvm.functions.Function1']]"
	[Register ("getAmazonLWAConsentStatusWith", "(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void GetAmazonLWAConsentStatusWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases? obj, global::Kotlin.Jvm.Functions.IFunction1? onError, global::Kotlin.Jvm.Functions.IFunction1? onSuccess)
	{
		// The key is the Java method name, a dot, and its exact JNI signature. A single character
		// out of place makes the lookup fail when the call is made, not at build time.
		const string __id = "getAmazonLWAConsentStatusWith.(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		try {
			// Three argument slots live on the stack for this call only, filled in the same order
			// as the Java parameters. The pointer must not outlive the method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null purchases object is passed as IntPtr.Zero, which the Java method receives as
			// null. Any check against that happens on the Java side.
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// The callbacks are typed as interfaces but are cast to Java.Lang.Object to reach
			// their handles. An implementation that does not derive from Java.Lang.Object throws
			// InvalidCastException here, before any Java code runs.
			__args [1] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [2] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			// Runs the static Java method with the argument block. Any callback invocation is left
			// entirely to the Java side.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// Without these calls, a managed peer could become unreachable right after its handle
			// was read and be finalized while Java is still using it. Keeping each argument alive
			// until the finally block prevents that.
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='getCustomerInfoWith' and count(parameter)=4 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='com.revenuecat.purchases.CacheFetchPolicy'] and parameter[3][@type='kotlin.jvm.functions.Function1'] and parameter[4][@type='kotlin.jvm.functions.Function1']]"
	[Register ("getCustomerInfoWith", "(Lcom/revenuecat/purchases/Purchases;Lcom/revenuecat/purchases/CacheFetchPolicy;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void GetCustomerInfoWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::Com.Fenmevel.Purchases.CacheFetchPolicy fetchPolicy, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction1 onSuccess)
	{
		// Overload taking a fetch policy. Its signature has the extra CacheFetchPolicy parameter,
		// which is what separates it from the three-argument overload below, even though both
		// share the Java name getCustomerInfoWith.
		const string __id = "getCustomerInfoWith.(Lcom/revenuecat/purchases/Purchases;Lcom/revenuecat/purchases/CacheFetchPolicy;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// The fetch policy is a Java object passed by handle like the others. A null here
			// reaches Java as null rather than as any default policy.
			__args [1] = new JniArgumentValue ((fetchPolicy == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) fetchPolicy).Handle);
			__args [2] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [3] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (fetchPolicy);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='getCustomerInfoWith' and count(parameter)=3 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='kotlin.jvm.functions.Function1'] and parameter[3][@type='kotlin.jvm.functions.Function1']]"
	[Register ("getCustomerInfoWith", "(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void GetCustomerInfoWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction1 onSuccess)
	{
		// Resolves to the separate three-parameter Java overload with no policy argument. Changing
		// either signature string would make the two overloads point at the wrong method or at
		// none.
		const string __id = "getCustomerInfoWith.(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			__args [1] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [2] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='getNonSubscriptionSkusWith' and count(parameter)=4 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[3][@type='kotlin.jvm.functions.Function1'] and parameter[4][@type='kotlin.jvm.functions.Function1']]"
	[global::System.Obsolete (@"deprecated")]
	[Register ("getNonSubscriptionSkusWith", "(Lcom/revenuecat/purchases/Purchases;Ljava/util/List;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void GetNonSubscriptionSkusWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::System.Collections.Generic.IList<string?>? skus, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction1 onReceiveSkus)
	{
		// This method is marked obsolete, so callers get a compiler warning.
		const string __id = "getNonSubscriptionSkusWith.(Lcom/revenuecat/purchases/Purchases;Ljava/util/List;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		// Converts the managed string list into a Java list held as a local reference. This
		// happens before the try, so if the conversion throws there is no handle yet for the
		// finally block to delete.
		IntPtr native_skus = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (skus);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// Already a JNI handle, so it is passed as-is rather than through a cast and null
			// check like the object arguments.
			__args [1] = new JniArgumentValue (native_skus);
			__args [2] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [3] = new JniArgumentValue ((onReceiveSkus == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onReceiveSkus).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// Local references are a limited per-frame resource. Deleting the temporary list here,
			// even when the Java call throws, stops repeated calls from accumulating them.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_skus);
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (skus);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onReceiveSkus);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='getStorefrontCountryCodeWith' and count(parameter)=3 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='kotlin.jvm.functions.Function1'] and parameter[3][@type='kotlin.jvm.functions.Function1']]"
	[Register ("getStorefrontCountryCodeWith", "(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void GetStorefrontCountryCodeWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction1 onSuccess)
	{
		// Follows the same three-argument pattern as the other callback wrappers. The only
		// differences are the method name in the key and the name in the Register attribute.
		const string __id = "getStorefrontCountryCodeWith.(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			__args [1] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [2] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='getSubscriptionSkusWith' and count(parameter)=4 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[3][@type='kotlin.jvm.functions.Function1'] and parameter[4][@type='kotlin.jvm.functions.Function1']]"
	[global::System.Obsolete (@"deprecated")]
	[Register ("getSubscriptionSkusWith", "(Lcom/revenuecat/purchases/Purchases;Ljava/util/List;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void GetSubscriptionSkusWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::System.Collections.Generic.IList<string?>? skus, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction1 onReceiveSkus)
	{
		// Same shape as the non-subscription variant above. It builds a temporary Java list from
		// skus and always deletes it afterwards; only the Java method name differs.
		const string __id = "getSubscriptionSkusWith.(Lcom/revenuecat/purchases/Purchases;Ljava/util/List;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		// Local reference owned by this method, released in the finally block below.
		IntPtr native_skus = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (skus);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			__args [1] = new JniArgumentValue (native_skus);
			__args [2] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [3] = new JniArgumentValue ((onReceiveSkus == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onReceiveSkus).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_skus);
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (skus);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onReceiveSkus);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='logInWith' and count(parameter)=4 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='kotlin.jvm.functions.Function1'] and parameter[4][@type='kotlin.jvm.functions.Function2']]"
	[Register ("logInWith", "(Lcom/revenuecat/purchases/Purchases;Ljava/lang/String;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function2;)V", "")]
	public static unsafe void LogInWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, string appUserID, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction2 onSuccess)
	{
		// Unlike most wrappers here, the success callback is a Function2, so Java passes it two
		// arguments instead of one.
		const string __id = "logInWith.(Lcom/revenuecat/purchases/Purchases;Ljava/lang/String;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function2;)V";
		// Builds a new Java string from appUserID as a local reference. It is created before the
		// try for the same reason as the list temporaries: a failure here leaves nothing to
		// release.
		IntPtr native_appUserID = JNIEnv.NewString (appUserID);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			__args [1] = new JniArgumentValue (native_appUserID);
			__args [2] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			// The two-argument callback still has to be a Java.Lang.Object subclass for this cast
			// to succeed.
			__args [3] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// The Java string is a temporary of this call and is freed whether or not the Java
			// method threw. appUserID itself is a managed string and needs no KeepAlive.
			JNIEnv.DeleteLocalRef (native_appUserID);
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='logOutWith' and count(parameter)=3 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='kotlin.jvm.functions.Function1'] and parameter[3][@type='kotlin.jvm.functions.Function1']]"
	[Register ("logOutWith", "(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void LogOutWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction1 onSuccess)
	{
		// Three-argument wrapper with no temporaries, so its finally block only keeps the
		// arguments alive.
		const string __id = "logOutWith.(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			__args [1] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [2] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='purchasePackageWith' and count(parameter)=5 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='android.app.Activity'] and parameter[3][@type='com.revenuecat.purchases.Package'] and parameter[4][@type='kotlin.jvm.functions.Function2'] and parameter[5][@type='kotlin.jvm.functions.Function2']]"
	[global::System.Obsolete (@"deprecated")]
	[Register ("purchasePackageWith", "(Lcom/revenuecat/purchases/Purchases;Landroid/app/Activity;Lcom/revenuecat/purchases/Package;Lkotlin/jvm/functions/Function2;Lkotlin/jvm/functions/Function2;)V", "")]
	public static unsafe void PurchasePackageWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::Android.App.Activity activity, global::Com.Fenmevel.Purchases.Package? packageToPurchase, global::Kotlin.Jvm.Functions.IFunction2 onError, global::Kotlin.Jvm.Functions.IFunction2 onSuccess)
	{
		// Five arguments: the purchases object, the Activity, the package, and two Function2
		// callbacks. Both callbacks take two parameters here, unlike the Function1 error callbacks
		// elsewhere.
		const string __id = "purchasePackageWith.(Lcom/revenuecat/purchases/Purchases;Landroid/app/Activity;Lcom/revenuecat/purchases/Package;Lkotlin/jvm/functions/Function2;Lkotlin/jvm/functions/Function2;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// The Activity is an ordinary Java peer and is passed by its handle. A null becomes a
			// Java null.
			__args [1] = new JniArgumentValue ((activity == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// packageToPurchase is the only nullable-annotated object parameter in this method.
			// Passing null sends a Java null; what Java does with that is decided on its side.
			__args [2] = new JniArgumentValue ((packageToPurchase == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) packageToPurchase).Handle);
			__args [3] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [4] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (packageToPurchase);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='purchaseProductWith' and count(parameter)=5 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='android.app.Activity'] and parameter[3][@type='com.revenuecat.purchases.models.StoreProduct'] and parameter[4][@type='kotlin.jvm.functions.Function2'] and parameter[5][@type='kotlin.jvm.functions.Function2']]"
	[global::System.Obsolete (@"deprecated")]
	[Register ("purchaseProductWith", "(Lcom/revenuecat/purchases/Purchases;Landroid/app/Activity;Lcom/revenuecat/purchases/models/StoreProduct;Lkotlin/jvm/functions/Function2;Lkotlin/jvm/functions/Function2;)V", "")]
	public static unsafe void PurchaseProductWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::Android.App.Activity activity, global::Com.Fenmevel.Purchases.Models.IStoreProduct storeProduct, global::Kotlin.Jvm.Functions.IFunction2 onError, global::Kotlin.Jvm.Functions.IFunction2 onSuccess)
	{
		// Same five-slot pattern as PurchasePackageWith, but the third argument is a store product
		// rather than a package.
		const string __id = "purchaseProductWith.(Lcom/revenuecat/purchases/Purchases;Landroid/app/Activity;Lcom/revenuecat/purchases/models/StoreProduct;Lkotlin/jvm/functions/Function2;Lkotlin/jvm/functions/Function2;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			__args [1] = new JniArgumentValue ((activity == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			// storeProduct is an interface type, so the cast to Java.Lang.Object requires the
			// implementation to be a Java peer. Otherwise InvalidCastException is thrown before
			// the call.
			__args [2] = new JniArgumentValue ((storeProduct == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) storeProduct).Handle);
			__args [3] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [4] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (storeProduct);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='syncAttributesAndOfferingsIfNeededWith' and count(parameter)=3 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='kotlin.jvm.functions.Function1'] and parameter[3][@type='kotlin.jvm.functions.Function1']]"
	[Register ("syncAttributesAndOfferingsIfNeededWith", "(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void SyncAttributesAndOfferingsIfNeededWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction1 onSuccess)
	{
		// Three-argument wrapper with Function1 callbacks on both sides. As with the others, the
		// Java method name and signature in __id must stay in step with the Register attribute.
		const string __id = "syncAttributesAndOfferingsIfNeededWith.(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			__args [1] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [2] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='ListenerConversionsKt']/method[@name='syncPurchasesWith' and count(parameter)=3 and parameter[1][@type='com.revenuecat.purchases.Purchases'] and parameter[2][@type='kotlin.jvm.functions.Function1'] and parameter[3][@type='kotlin.jvm.functions.Function1']]"
	[Register ("syncPurchasesWith", "(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V", "")]
	public static unsafe void SyncPurchasesWith (global::Com.Fenmevel.Purchases.FenmeVelPurchases obj, global::Kotlin.Jvm.Functions.IFunction1 onError, global::Kotlin.Jvm.Functions.IFunction1 onSuccess)
	{
		// Last of the three-argument wrappers. The order is purchases object, then error callback,
		// then success callback, matching the JNI signature.
		const string __id = "syncPurchasesWith.(Lcom/revenuecat/purchases/Purchases;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			__args [1] = new JniArgumentValue ((onError == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onError).Handle);
			__args [2] = new JniArgumentValue ((onSuccess == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// Kept alive until after InvokeVoidMethod returns, as in every wrapper above.
			global::System.GC.KeepAlive (obj);
			global::System.GC.KeepAlive (onError);
			global::System.GC.KeepAlive (onSuccess);
		}
	}
}
