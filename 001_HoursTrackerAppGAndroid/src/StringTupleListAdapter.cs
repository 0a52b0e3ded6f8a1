using System;
using Android.App;
using Android.Views;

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
            return TextRow(_context, convertView, parent, Android.Resource.Layout.SimpleListItem1, this[position].Item1);
        }
    }
}
