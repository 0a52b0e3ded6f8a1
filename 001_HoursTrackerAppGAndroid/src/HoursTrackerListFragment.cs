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

        /// <summary>
        /// Checks every row that holds an item, which selects all the items the list shows.
        /// </summary>
        protected void SelectAll<T>(Android.Widget.BaseAdapter<T> adapter) where T : class
        {
            for (var i = 0; i < adapter.Count; i++)
            {
                if (adapter[i] != null)
                    ListView.SetItemChecked(i, true);
            }
        }
    }
}
