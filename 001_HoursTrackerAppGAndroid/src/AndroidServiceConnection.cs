/*
 * Wraps Android's service-binding callbacks around a typed binder: on connect, the raw IBinder is
 * cast to TBinder and the constructor's callback runs with this connection so it can read Binder;
 * on disconnect, Binder is cleared.
 */
namespace HoursTrackerApp.GAndroid
{
    using Android.Content;
    using Android.OS;
    using System;


    public class AndroidServiceConnection<TBinder> : Java.Lang.Object, IServiceConnection
        where TBinder: class
    {
        private Action<AndroidServiceConnection<TBinder>> action;

        private TBinder binder;

        public AndroidServiceConnection(Action<AndroidServiceConnection<TBinder>> action)
        {
            this.action = action ?? throw new ArgumentNullException(nameof(action));
        }
      
        public TBinder Binder
        {
            get { return this.binder; }
            private set { this.binder = value; }
        }

        public void OnServiceConnected(Android.Content.ComponentName name, IBinder service)
        {
            // The "as" cast yields null when the binder isn't a TBinder, and the callback still
            // runs in that case.
            this.Binder = service as TBinder;
            this.action(this);
        }

        public void OnServiceDisconnected(Android.Content.ComponentName name)
        {
            this.Binder = null;
        }
    }
}
