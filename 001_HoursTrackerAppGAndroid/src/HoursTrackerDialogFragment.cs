/*
 * Base dialog fragment with one helper for subclasses: it fills a spinner with strings, shown in a
 * custom text style when closed and in the standard drop-down item layout when open.
 */
using Android.App;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
    public class HoursTrackerDialogFragment : DialogFragment
    {
        protected void PopulateSpinnerFromArray(Spinner spinner, string[] values)
        {
            var adapter = new ArrayAdapter<string>(Activity,
                    Resource.Layout.SpinnerCustomTextAppearance, values);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;
        }
    }
}
