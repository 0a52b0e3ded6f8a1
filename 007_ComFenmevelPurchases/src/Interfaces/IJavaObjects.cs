/*
 * Wraps Java objects that implement the RedeemWebPurchaseListener and SyncPurchasesCallback Java
 * interfaces, so managed code can call them through the matching C# interfaces. Each invoker
 * checks during construction that the handle is an instance of the Java interface. It then holds a
 * global reference to the object's class, which ThresholdClass exposes and Dispose releases.
 * Managed calls look up the Java method ID on first use, pack their arguments into a
 * stack-allocated JValue array and call through JNI. In the other direction, cached static
 * delegates route Java calls to the n_ methods, which resolve the managed peer and its argument
 * and then call the interface method.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Fenmevel.Purchases.Interfaces;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Fenmevel.Purchases.Interfaces
{
    [global::Android.Runtime.Register("com/fenmevel/purchases/interfaces/RedeemWebPurchaseListener", DoNotGenerateAcw = true)]
    internal class IRedeemWebPurchaseListenerInvoker : global::Java.Lang.Object, IRedeemWebPurchaseListener
    {
        /// <summary>
        /// Binds peer metadata to the Java interface name. java_class_ref, taken from it, is the
        /// interface class and is used only by Validate. class_ref, by contrast, is the concrete
        /// class of the wrapped instance.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/interfaces/RedeemWebPurchaseListener", typeof(IRedeemWebPurchaseListenerInvoker));

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the runtime class of the wrapped object. The constructor creates it,
        /// and Dispose deletes it and resets it to zero.
        /// </summary>
        IntPtr class_ref;

        public static IRedeemWebPurchaseListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            // Returns the managed peer for the handle under the given ownership, so the same Java
            // object can surface as any IRedeemWebPurchaseListener implementation.
            return global::Java.Lang.Object.GetObject<IRedeemWebPurchaseListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Validate is evaluated as the base-constructor argument. A handle whose object does
            // not implement the interface therefore throws InvalidCastException before the base
            // constructor runs.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new System.InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.fenmevel.purchases.interfaces.RedeemWebPurchaseListener'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The zero check and reset make a second Dispose skip DeleteGlobalRef instead of
            // deleting the same reference twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IRedeemWebPurchaseListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only within the current JNI
            // frame. Promoting it to a global reference lets class_ref outlive the constructor,
            // and the local one is deleted straight away so it does not occupy the local reference
            // table.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static System.Delegate cb_handleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_;

        static System.Delegate GetHandleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_Handler()
        {
            // The delegate is created once and cached in a static field, so every registration
            // reuses the same instance and it stays reachable.
            if (cb_handleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_ == null)
                cb_handleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_HandleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_));
            return cb_handleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_;
        }

        static void n_HandleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_(IntPtr jnienv, IntPtr native__this, IntPtr native_result)
        {
            // Both references belong to the Java caller for the duration of the call, so
            // DoNotTransfer leaves them unowned. __this may be any implementation, such as the
            // implementor whose HandleResult raises a .NET event.
            var __this = global::Java.Lang.Object.GetObject<IRedeemWebPurchaseListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var result = global::Java.Lang.Object.GetObject<RedeemWebPurchaseListenerResult>(native_result, JniHandleOwnership.DoNotTransfer);
            __this.HandleResult(result);
        }

        IntPtr id_handleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_;

        public unsafe void HandleResult(RedeemWebPurchaseListenerResult result)
        {
            // The method ID is resolved lazily against class_ref and cached per instance, so only
            // the first call on each invoker pays for the lookup. The name and signature must
            // match the Java method exactly for GetMethodID to find it.
            if (id_handleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_ == IntPtr.Zero)
                id_handleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_ = JNIEnv.GetMethodID(class_ref, "handleResult", "(Lcom/fenmevel/purchases/interfaces/RedeemWebPurchaseListener$Result;)V");
            JValue* __args = stackalloc JValue[1];
            // A null result is sent as IntPtr.Zero, which Java receives as a null reference.
            __args[0] = new JValue(result == null ? IntPtr.Zero : result.Handle);
            JNIEnv.CallVoidMethod(Handle, id_handleResult_Lcom_fenmevel_purchases_interfaces_RedeemWebPurchaseListener_Result_, __args);
        }
    }
	
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/SyncPurchasesCallback", DoNotGenerateAcw = true)]
    internal class ISyncPurchasesCallbackInvoker : global::Java.Lang.Object, ISyncPurchasesCallback
	{
	    /// <summary>
	    /// Follows the same pattern as the listener invoker, but for a callback with two methods.
	    /// Each of onError and onSuccess has its own cached delegate, n_ dispatcher and method ID.
	    /// </summary>
	    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/interfaces/SyncPurchasesCallback", typeof (ISyncPurchasesCallbackInvoker));

	    static IntPtr java_class_ref {
	        get { return _members.JniPeerType.PeerReference.Handle; }
	    }

	    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
	    [EditorBrowsable (EditorBrowsableState.Never)]
	    public override JniPeerMembers JniPeerMembers {
	        get { return _members; }
	    }

	    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
	    [EditorBrowsable (EditorBrowsableState.Never)]
	    protected override IntPtr ThresholdClass {
	        get { return class_ref; }
	    }

	    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
	    [EditorBrowsable (EditorBrowsableState.Never)]
	    protected override System.Type ThresholdType {
	        get { return _members.ManagedPeerType; }
	    }

	    IntPtr class_ref;

	    public static ISyncPurchasesCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
	    {
	        return global::Java.Lang.Object.GetObject<ISyncPurchasesCallback> (handle, transfer);
	    }

	    static IntPtr Validate (IntPtr handle)
	    {
	        // Rejects a handle whose object is not a SyncPurchasesCallback before the base
	        // constructor runs, naming the actual Java class in the message.
	        if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
	            throw new System.InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.fenmevel.purchases.interfaces.SyncPurchasesCallback'.");
	        return handle;
	    }

	    protected override void Dispose (bool disposing)
	    {
	        // The guard and reset keep repeated disposal from deleting the class reference twice.
	        if (class_ref != IntPtr.Zero)
	            JNIEnv.DeleteGlobalRef (class_ref);
	        class_ref = IntPtr.Zero;
	        base.Dispose (disposing);
	    }

	    public ISyncPurchasesCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	    {
	        // Pins the concrete class globally, because method IDs below are resolved against it
	        // long after this constructor's local frame.
	        IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
	        class_ref = JNIEnv.NewGlobalRef (local_ref);
	        JNIEnv.DeleteLocalRef (local_ref);
	    }

	    static System.Delegate cb_onError_Lcom_fenmevel_purchases_PurchasesError_;

	    static System.Delegate GetOnError_Lcom_fenmevel_purchases_PurchasesError_Handler ()
	    {
	        if (cb_onError_Lcom_fenmevel_purchases_PurchasesError_ == null)
	            cb_onError_Lcom_fenmevel_purchases_PurchasesError_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnError_Lcom_fenmevel_purchases_PurchasesError_));
	        return cb_onError_Lcom_fenmevel_purchases_PurchasesError_;
	    }

	    static void n_OnError_Lcom_fenmevel_purchases_PurchasesError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
	    {
	        // Java's onError lands here. The callback peer and the PurchasesError wrapper are
	        // obtained without taking ownership of the caller's references.
	        var __this = global::Java.Lang.Object.GetObject<ISyncPurchasesCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	        var error = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchasesError> (native_error, JniHandleOwnership.DoNotTransfer);
	        __this.OnError (error);
	    }

	    IntPtr id_onError_Lcom_fenmevel_purchases_PurchasesError_;

	    public unsafe void OnError (global::Com.Fenmevel.Purchases.PurchasesError error)
	    {
	        if (id_onError_Lcom_fenmevel_purchases_PurchasesError_ == IntPtr.Zero)
	            id_onError_Lcom_fenmevel_purchases_PurchasesError_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/fenmevel/purchases/PurchasesError;)V");
	        JValue* __args = stackalloc JValue [1];
	        // The error's JNI handle is read through Java.Lang.Object, and null is passed to Java
	        // as a null reference.
	        __args [0] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
	        JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_fenmevel_purchases_PurchasesError_, __args);
	    }

	    static System.Delegate cb_onSuccess_Lcom_fenmevel_purchases_CustomerInfo_;

	    static System.Delegate GetOnSuccess_Lcom_fenmevel_purchases_CustomerInfo_Handler ()
	    {
	        if (cb_onSuccess_Lcom_fenmevel_purchases_CustomerInfo_ == null)
	            cb_onSuccess_Lcom_fenmevel_purchases_CustomerInfo_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnSuccess_Lcom_fenmevel_purchases_CustomerInfo_));
	        return cb_onSuccess_Lcom_fenmevel_purchases_CustomerInfo_;
	    }

	    static void n_OnSuccess_Lcom_fenmevel_purchases_CustomerInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customerInfo)
	    {
	        // Java's onSuccess dispatch mirrors onError, but resolves the argument as a
	        // CustomerInfo wrapper.
	        var __this = global::Java.Lang.Object.GetObject<ISyncPurchasesCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	        var customerInfo = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.CustomerInfo> (native_customerInfo, JniHandleOwnership.DoNotTransfer);
	        __this.OnSuccess (customerInfo);
	    }

	    IntPtr id_onSuccess_Lcom_fenmevel_purchases_CustomerInfo_;

	    public unsafe void OnSuccess (global::Com.Fenmevel.Purchases.CustomerInfo customerInfo)
	    {
	        // This ID is cached separately from the onError ID, so each method is looked up on its
	        // own first use.
	        if (id_onSuccess_Lcom_fenmevel_purchases_CustomerInfo_ == IntPtr.Zero)
	            id_onSuccess_Lcom_fenmevel_purchases_CustomerInfo_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lcom/fenmevel/purchases/CustomerInfo;)V");
	        JValue* __args = stackalloc JValue [1];
	        // A null customerInfo becomes IntPtr.Zero; otherwise the wrapper's Java handle is
	        // passed straight to onSuccess.
	        __args [0] = new JValue (customerInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) customerInfo).Handle);
	        JNIEnv.CallVoidMethod (Handle, id_onSuccess_Lcom_fenmevel_purchases_CustomerInfo_, __args);
	    }		
	}
}
