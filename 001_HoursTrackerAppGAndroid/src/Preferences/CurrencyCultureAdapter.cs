using System.Globalization;
using Android.App;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid.Preferences
{
    /// <summary>
    /// Spinner rows for the currency preference: each row shows a culture's display name, and the
    /// culture's Name is what the preference stores.
    /// </summary>
    public class CurrencyCultureAdapter : HoursTrackerListAdapter<CultureInfo>
    {
        private readonly Activity _context;

        public CurrencyCultureAdapter(Activity context)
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
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = this[position].DisplayName;
            return view;
        }
    }
}
