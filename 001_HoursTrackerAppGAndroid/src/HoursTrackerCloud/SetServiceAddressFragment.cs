/*
 * Lets the user edit the base addresses of the cloud services and of the web site. OnCreateDialog
 * inflates the layout, keeps both text views in fields and offers two suggested addresses per
 * field. OnCreateView then fills the fields with the current HoursTrackerCloud values, but only on
 * a fresh creation. Pressing Set runs SaveServiceAddresses, which updates HoursTrackerCloud and
 * persists both values in the default shared preferences.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using prinotix.HoursTracker.Csharp.Portable.Facade;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class SetServiceAddressFragment : DialogFragment
    {
        /// <summary>
        /// Assigned in OnCreateDialog and read by OnCreateView and the save handler, so both of
        /// those depend on the dialog having been created first.
        /// </summary>
        private AutoCompleteTextView _servicesAddressView;
        private AutoCompleteTextView _webSiteAddressView;

        public SetServiceAddressFragment() { }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var builder = new AlertDialog.Builder(Activity);
            builder.SetTitle(Resource.String.set_service_config_dialog_title);

            // Get the layout inflater.
            var inflator = Activity.LayoutInflater;
            var fragmentView = inflator.Inflate(Resource.Layout.SetServiceAddress, null);

            _servicesAddressView = fragmentView.FindViewById<AutoCompleteTextView>(Resource.Id.servicesAddress);
            _webSiteAddressView = fragmentView.FindViewById<AutoCompleteTextView>(Resource.Id.webSiteAddress);

            // Prime with URLs available.
            _servicesAddressView.Adapter = new ArrayAdapter<string>(
                Activity, 
                Android.Resource.Layout.SimpleDropDownItem1Line, 
                new[]
                {
                    "https://services-staging.example", 
                    "https://services.example",
                });
            _webSiteAddressView.Adapter = new ArrayAdapter<string>(
                Activity,
                Android.Resource.Layout.SimpleDropDownItem1Line,
                new[]
                     {
                         "http://website-staging.example",
                         "http://website.example"
                     });

            builder.SetNegativeButton(Resource.String.cancel, delegate{});
            builder.SetPositiveButton(Resource.String.set, SaveServiceAddresses);
            builder.SetView(fragmentView);
            return builder.Create();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var result = base.OnCreateView(inflater, container, savedInstanceState);
            // When the fragment is recreated, savedInstanceState is non-null and the fields are
            // left as restored, so the current addresses are loaded only the first time.
            if (savedInstanceState == null)
            {
                _webSiteAddressView.Text = HoursTrackerCloud.BaseWebSiteUrl;
                _servicesAddressView.Text = HoursTrackerCloud.BaseServiceUrl;
                _webSiteAddressView.RequestFocus();
                // Keeps the soft keyboard shown so the focused web site field can be typed into at
                // once.
                Dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            }
            return result;
        }

        #region Event handling method members

        void SaveServiceAddresses(object control, DialogClickEventArgs clickArguments)
        {
            var servicesAddress = _servicesAddressView.Text.TrimEnd('/');
            var webSiteAddress = _webSiteAddressView.Text.TrimEnd('/');
            HoursTrackerCloud.BaseServiceUrl = servicesAddress;
            HoursTrackerCloud.BaseWebSiteUrl = webSiteAddress;
            // Apply writes the preferences asynchronously, while the HoursTrackerCloud values set
            // above take effect immediately.
            var editor = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();
            editor.PutString("webSiteAddress", webSiteAddress);
            editor.PutString("serviceAddress", servicesAddress);
            editor.Apply();
        }

        #endregion
    }
}
