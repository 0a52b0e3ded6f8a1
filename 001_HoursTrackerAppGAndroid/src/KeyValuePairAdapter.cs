using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Spinner rows for key/value pairs: each row shows the value, and the key identifies it.
    /// </summary>
    public class KeyValuePairAdapter : HoursTrackerListAdapter<KeyValuePair<string, string>>
    {
        private readonly Activity _context;

        public KeyValuePairAdapter(Activity context)
        {
            _context = context;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return CreateRow(position, convertView, parent, Resource.Layout.SpinnerItem);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return CreateRow(position, convertView, parent, Android.Resource.Layout.SimpleSpinnerDropDownItem);
        }

        private View CreateRow(int position, View convertView, ViewGroup parent, int layout)
        {
            var view = convertView ?? _context.LayoutInflater.Inflate(layout, parent, false);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = this[position].Value;
            return view;
        }
    }
}
