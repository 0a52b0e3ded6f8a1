using System;
using Android.App;
using Android.Runtime;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Base of the app's list fragments.
    /// </summary>
    public class HoursTrackerListFragment : ListFragment
    {
        public HoursTrackerListFragment()
        {
        }

        protected HoursTrackerListFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
