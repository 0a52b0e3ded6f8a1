/*
 * Adapts Java listener callbacks into .NET events and supplies the event-argument types they
 * carry. The implementor creates its own Java peer and keeps a sender. When Java calls
 * HandleResult, it wraps the result in RedeemWebPurchaseEventArgs and raises Handler with that
 * sender. UpdatedCustomerInfoEventArgs carries a CustomerInfo in the same way.
 */
using System;
using Android.Runtime;
using Com.Fenmevel.Purchases.Interfaces;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Fenmevel.Purchases.Interfaces
{
    public class RedeemWebPurchaseEventArgs : EventArgs
    {
        public RedeemWebPurchaseEventArgs(RedeemWebPurchaseListenerResult result)
        {
            Result = result;
        }

        public RedeemWebPurchaseListenerResult Result { get; }
    }

    [global::Android.Runtime.Register("mono/com/fenmevel/purchases/interfaces/RedeemWebPurchaseListenerImplementor")]
    sealed class IRedeemWebPurchaseListenerImplementor : global::Java.Lang.Object, IRedeemWebPurchaseListener
    {
        object sender;

        public IRedeemWebPurchaseListenerImplementor (object sender) :
            base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/fenmevel/purchases/interfaces/RedeemWebPurchaseListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
        {
            // The Java object is built in two steps: StartCreateInstance allocates it and hands
            // its local reference to this peer, and FinishCreateInstance then runs the no-argument
            // Java constructor on that handle.
            global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");

            this.sender = sender;
        }

        internal static bool __IsEmpty (IRedeemWebPurchaseListenerImplementor value)
        {
            // True when no handler is attached, so a caller can tell that the listener has nothing
            // left to deliver to.
            return value.Handler == null;
        }

        public System.EventHandler<RedeemWebPurchaseEventArgs> Handler;

        public void HandleResult (RedeemWebPurchaseListenerResult result)
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot turn the call into a null invocation.
            var __h = Handler;
            if (__h != null)
                __h (sender, new RedeemWebPurchaseEventArgs (result));
        }
    }

    public class UpdatedCustomerInfoEventArgs : EventArgs
    {
        public UpdatedCustomerInfoEventArgs(CustomerInfo p0)
        {
            P0 = p0;
        }

        public CustomerInfo P0 { get; }
    }
}
