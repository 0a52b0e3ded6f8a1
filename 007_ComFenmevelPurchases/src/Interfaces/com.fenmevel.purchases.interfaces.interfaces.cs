/*
 * Wraps Java objects that implement the two Java purchase callback interfaces so managed code can
 * both call them and receive calls from them. Each invoker checks in its constructor that the
 * handle really implements the interface, then keeps a global reference to the object's runtime
 * class so method IDs can be looked up lazily on first use. Managed calls such as OnCompleted pack
 * the arguments into a JValue array and dispatch through JNI. Java calls arrive at the static n_
 * methods, which turn the raw handles into managed peers and forward them to the interface
 * implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Interfaces {
	/// <summary>
	/// The DoNotGenerateAcw setting means no Java callable wrapper is produced for this type; it
	/// only wraps Java objects that already implement PurchaseCallback.
	/// </summary>
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/PurchaseCallback", DoNotGenerateAcw=true)]
	internal class IPurchaseCallbackInvoker : global::Java.Lang.Object, IPurchaseCallback {

		/// <summary>
		/// Handle of the Java interface type itself, taken from _members, and used only by Validate
		/// for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not to the interface;
		/// it stays non-zero from construction until Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns class_ref, so after Dispose this is IntPtr.Zero.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets callers turn a raw handle into an IPurchaseCallback; the transfer value decides
		/// whether the managed peer takes over the JNI reference.
		/// </summary>
		public static global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle, so an object that does not implement
		/// the Java interface throws InvalidCastException and no peer is built for it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fenmevel.purchases.interfaces.PurchaseCallback"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base dispose tears down the peer.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing makes a second Dispose skip DeleteGlobalRef, so the same reference is never
			// freed twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as part of the base call, so the class lookup below only ever runs on a
		/// handle that passed the instance check.
		/// </summary>
		public IPurchaseCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (IPurchaseCallbackInvoker.Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global one to outlive this call.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The global copy now holds the class, so the local reference is released straight
			// away.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Cached marshaling delegate shared by all instances, created on the first request and
		/// reused after that.
		/// </summary>
		static Delegate cb_onCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once, wrapping n_OnCompleted… with JNINativeWrapper so a Java call
		/// can be routed into it.
		/// </summary>
		static Delegate GetOnCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_Handler ()
		{
			if (cb_onCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_ == null)
				cb_onCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_);
			return cb_onCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_;
		}

		/// <summary>
		/// Entry point for a Java call to onCompleted. Every handle is wrapped with DoNotTransfer
		/// because the references belong to the JNI caller, not to the new peers.
		/// </summary>
		static void n_OnCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_storeTransaction, IntPtr native_customerInfo)
		{
			// Resolves the Java receiver to its managed IPurchaseCallback implementation, which
			// then receives the unwrapped arguments.
			global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback __this = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fenmevel.Purchases.Models.StoreTransaction? storeTransaction = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.StoreTransaction> (native_storeTransaction, JniHandleOwnership.DoNotTransfer);
			global::Com.Fenmevel.Purchases.CustomerInfo? customerInfo = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.CustomerInfo> (native_customerInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnCompleted (storeTransaction!, customerInfo!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the onCompleted method ID, looked up on this object's class_ref.
		/// </summary>
		IntPtr id_onCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_;
		public unsafe void OnCompleted (global::Com.Fenmevel.Purchases.Models.StoreTransaction? storeTransaction, global::Com.Fenmevel.Purchases.CustomerInfo? customerInfo)
		{
			// A zero ID means not yet resolved, so GetMethodID runs only on the first call on each
			// instance.
			if (id_onCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_ == IntPtr.Zero)
				id_onCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lcom/fenmevel/purchases/models/StoreTransaction;Lcom/fenmevel/purchases/CustomerInfo;)V");
			// Two slots, one for each parameter in the signature, in the same order.
			JValue* __args = stackalloc JValue [2];
			// A null managed argument is passed as IntPtr.Zero, which Java receives as null.
			__args [0] = new JValue (storeTransaction == null ? IntPtr.Zero : ((global::Java.Lang.Object) storeTransaction).Handle);
			__args [1] = new JValue (customerInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) customerInfo).Handle);
			// CallVoidMethod dispatches on the wrapped Java object's own handle, so the Java
			// class's own onCompleted implementation runs.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCompleted_Lcom_fenmevel_purchases_models_StoreTransaction_Lcom_fenmevel_purchases_CustomerInfo_, __args);
		}

		/// <summary>
		/// Shared delegate cache for onError, filled lazily just like the onCompleted one.
		/// </summary>
		static Delegate cb_onError_Lcom_fenmevel_purchases_PurchasesError_Z;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_fenmevel_purchases_PurchasesError_ZHandler ()
		{
			if (cb_onError_Lcom_fenmevel_purchases_PurchasesError_Z == null)
				cb_onError_Lcom_fenmevel_purchases_PurchasesError_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnError_Lcom_fenmevel_purchases_PurchasesError_Z);
			return cb_onError_Lcom_fenmevel_purchases_PurchasesError_Z;
		}

		/// <summary>
		/// Entry point for a Java call to onError. The boolean arrives already converted, so only
		/// the error handle needs to be wrapped.
		/// </summary>
		static void n_OnError_Lcom_fenmevel_purchases_PurchasesError_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_error, bool userCancelled)
		{
			global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback __this = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Interfaces.IPurchaseCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fenmevel.Purchases.PurchasesError error = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchasesError> (native_error, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (error, userCancelled);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance onError method ID, resolved on first use against class_ref.
		/// </summary>
		IntPtr id_onError_Lcom_fenmevel_purchases_PurchasesError_Z;
		public unsafe void OnError (global::Com.Fenmevel.Purchases.PurchasesError? error, bool userCancelled)
		{
			// The lookup uses the descriptor "(Lcom/fenmevel/purchases/PurchasesError;Z)V", a
			// PurchasesError object plus a Java boolean and no return value.
			if (id_onError_Lcom_fenmevel_purchases_PurchasesError_Z == IntPtr.Zero)
				id_onError_Lcom_fenmevel_purchases_PurchasesError_Z = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/fenmevel/purchases/PurchasesError;Z)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			// userCancelled goes in the second slot to match the Z in the signature
			// "(Lcom/fenmevel/purchases/PurchasesError;Z)V".
			__args [1] = new JValue (userCancelled);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_fenmevel_purchases_PurchasesError_Z, __args);
		}

		/// <summary>
		/// Binds the Java interface name to this invoker type. It backs JniPeerMembers,
		/// ThresholdType and java_class_ref, so every instance shares it.
		/// </summary>
		private static  readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/interfaces/PurchaseCallback", typeof (IPurchaseCallbackInvoker));
	}

	/// <summary>
	/// Same pattern as the invoker above, for a Java interface that exposes only onError.
	/// </summary>
	[global::Android.Runtime.Register ("com/fenmevel/purchases/interfaces/PurchaseErrorCallback", DoNotGenerateAcw=true)]
	internal class IPurchaseErrorCallbackInvoker : global::Java.Lang.Object, IPurchaseErrorCallback {

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Holds the object's concrete Java class from the constructor until Dispose sets it back
		/// to zero.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Fenmevel.Purchases.Interfaces.IPurchaseErrorCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Interfaces.IPurchaseErrorCallback> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the actual Java class when the handle does not
		/// implement PurchaseErrorCallback.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fenmevel.purchases.interfaces.PurchaseErrorCallback"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference once and zeroes it before the base peer is disposed.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// As with the other invoker, the handle is checked before the base constructor stores it,
		/// then the runtime class is pinned with a global reference.
		/// </summary>
		public IPurchaseErrorCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (IPurchaseErrorCallbackInvoker.Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate cb_onError_Lcom_fenmevel_purchases_PurchasesError_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on first request and kept in the static field for every later
		/// call.
		/// </summary>
		static Delegate GetOnError_Lcom_fenmevel_purchases_PurchasesError_ZHandler ()
		{
			if (cb_onError_Lcom_fenmevel_purchases_PurchasesError_Z == null)
				cb_onError_Lcom_fenmevel_purchases_PurchasesError_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnError_Lcom_fenmevel_purchases_PurchasesError_Z);
			return cb_onError_Lcom_fenmevel_purchases_PurchasesError_Z;
		}

		/// <summary>
		/// Wraps the Java receiver and error without taking over their references, then forwards
		/// both values to the managed OnError.
		/// </summary>
		static void n_OnError_Lcom_fenmevel_purchases_PurchasesError_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_error, bool userCancelled)
		{
			global::Com.Fenmevel.Purchases.Interfaces.IPurchaseErrorCallback __this = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Interfaces.IPurchaseErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fenmevel.Purchases.PurchasesError error = global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.PurchasesError> (native_error, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (error, userCancelled);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_fenmevel_purchases_PurchasesError_Z;
		/// <summary>
		/// Looks up the onError method ID on the first call per instance, then invokes it on the
		/// wrapped Java object.
		/// </summary>
		public unsafe void OnError (global::Com.Fenmevel.Purchases.PurchasesError? error, bool userCancelled)
		{
			if (id_onError_Lcom_fenmevel_purchases_PurchasesError_Z == IntPtr.Zero)
				id_onError_Lcom_fenmevel_purchases_PurchasesError_Z = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/fenmevel/purchases/PurchasesError;Z)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			// The managed bool fills the slot for the Z parameter.
			__args [1] = new JValue (userCancelled);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_fenmevel_purchases_PurchasesError_Z, __args);
		}

		/// <summary>
		/// Ties this invoker to the Java interface name used by Validate and the peer lookups.
		/// </summary>
		private static  readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/interfaces/PurchaseErrorCallback", typeof (IPurchaseErrorCallbackInvoker));
	}
}
