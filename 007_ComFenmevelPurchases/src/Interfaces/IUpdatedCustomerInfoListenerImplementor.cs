/*
 * Bridges a Java listener callback to a .NET event: the constructor creates the Java peer through
 * JNI, and each OnReceived call wraps the customer info in event args and raises Handler with the
 * stored sender.
 */
using System;
using Android.Runtime;

namespace Com.Fenmevel.Purchases.Interfaces {
	[global::Android.Runtime.Register ("mono/com/fenmevel/purchases/interfaces/UpdatedCustomerInfoListenerImplementor")]
	internal sealed class IUpdatedCustomerInfoListenerImplementor : Java.Lang.Object, IUpdatedCustomerInfoListener {
		object sender;
		public EventHandler<UpdatedCustomerInfoEventArgs> Handler;
		public IUpdatedCustomerInfoListenerImplementor (object sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/fenmevel/purchases/interfaces/UpdatedCustomerInfoListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java construction begun by StartCreateInstance, using the same
			// no-argument signature.
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnReceived (Com.Fenmevel.Purchases.CustomerInfo p0)
		{
			// The local copy keeps a concurrent unsubscribe from nulling Handler between the check
			// and the call.
			var __h = Handler;
			if (__h != null)
				__h (sender, new UpdatedCustomerInfoEventArgs (p0));
		}

		/// <summary>
		/// True when no handler remains attached.
		/// </summary>
		internal static bool __IsEmpty (IUpdatedCustomerInfoListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
