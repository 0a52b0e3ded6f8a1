using System.Globalization;
using Android.App;
using Android.Views;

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
            return TextRow(_context, convertView, parent, Resource.Layout.SpinnerItem, this[position].DisplayName);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return TextRow(_context, convertView, parent, Android.Resource.Layout.SimpleSpinnerDropDownItem, this[position].DisplayName);
        }
    }
}
