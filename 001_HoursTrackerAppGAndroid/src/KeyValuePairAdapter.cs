/*
 * Both the closed spinner and its drop-down show each pair's value through the base TextRow, each
 * with its own row layout, reusing a recycled view when one is passed in.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Spinner rows for key/value pairs: each row shows the value, and the key identifies it.
    /// </summary>
    public class KeyValuePairAdapter : HoursTrackerListAdapter<KeyValuePair<string, string>>
    {
        /// <summary>
        /// The activity whose layout inflater builds new rows.
        /// </summary>
        private readonly Activity _context;

        public KeyValuePairAdapter(Activity context)
        {
            _context = context;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return TextRow(_context, convertView, parent, Resource.Layout.SpinnerItem, this[position].Value);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            // A drop-down row uses the platform's spinner drop-down layout rather than the closed
            // spinner's layout.
            return TextRow(_context, convertView, parent, Android.Resource.Layout.SimpleSpinnerDropDownItem, this[position].Value);
        }
    }
}
