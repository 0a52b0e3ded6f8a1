using System;
using Android.App;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// List rows made of two strings: each row shows its first string.
    /// </summary>
    public class StringTupleListAdapter : HoursTrackerListAdapter<Tuple<string, string>>
    {
        private readonly Activity _context;

        public StringTupleListAdapter(Activity context)
        {
            _context = context;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? _context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem1, parent, false);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = this[position].Item1;
            return view;
        }
    }
}
