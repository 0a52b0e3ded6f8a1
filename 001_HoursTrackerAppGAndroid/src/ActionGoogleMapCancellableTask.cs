using System;
using Android.Gms.Maps;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Runs an action once a map camera animation finishes; a cancelled animation runs nothing.
    /// </summary>
    public class ActionGoogleMapCancellableTask : Java.Lang.Object, GoogleMap.ICancelableCallback
    {
        private readonly Action _onFinish;

        public ActionGoogleMapCancellableTask(Action onFinish)
        {
            _onFinish = onFinish;
        }

        public void OnCancel()
        {
        }

        public void OnFinish()
        {
            _onFinish?.Invoke();
        }
    }
}
