/*
 * Receives Android's bind and unbind callbacks for the in-app billing service and passes them to
 * the controller it was given. On connect, the raw binder is turned into the billing interface,
 * and only a non-null interface reaches the controller. A null interface is only logged. Any
 * exception becomes a toast.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using com.android.vending.billing;
using Java.Lang;
using HoursTrackerApp.GAndroid.Common;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
	public class InAppBillingServiceConnection : Java.Lang.Object, IServiceConnection
	{
		readonly IInAppBillingServiceConnectionController controller;

		public InAppBillingServiceConnection (IInAppBillingServiceConnectionController controller)
		{
			this.controller = controller;
		}

		public void OnServiceConnected (ComponentName name, IBinder service)
		{
			try
			{
				// AsInterface wraps the binder in the billing service's interface; it may return
				// null, which is handled below.
				var serviceStubObject = IInAppBillingServiceStub.AsInterface(service);

				if(serviceStubObject != null)
				{
					System.Diagnostics.Debug.WriteLine ("Service connected");
					controller.OnServiceConnected(serviceStubObject);
				}
				else
				{
					System.Diagnostics.Debug.WriteLine ("Failed to get service interface");
				}
			}
			catch(System.Exception)
			{
				// The toast is posted through the application's synchronization context so that it
				// is created on the main thread rather than on the binder callback thread.
				Application.SynchronizationContext.Post(
					delegate {
						Toast.MakeText(Application.Context, "Failed to get service interface", ToastLength.Long).Show();
					}, null
				);

			}
		}

		public void OnServiceDisconnected (ComponentName name)
		{
			// Forwarded without checks, so the controller is told of every disconnect.
			controller.OnServiceDisconnected();
		}
	}
}
