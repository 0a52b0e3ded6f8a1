/*
 * Shows a dialog once whenever a marker string kept in the default shared preferences differs from
 * the current one. ShowIfFirstTime compares the stored marker, records the current one and then
 * decides whether to show the dialog. OnCreateDialog builds the alert it displays.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Views;

namespace HoursTrackerApp.GAndroid
{
    public class WhatsNewDialogFragment : DialogFragment
    {
        private const string NOTES_VERSION = "4.2";

        public static void ShowIfFirstTime(Activity activity)
        {
            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(activity);
            string whatsNewVersionShown = preferences.GetString(Payload.StringTable.GetText(7339), Payload.StringTable.GetText(7400));
            // A stored value equal to the GetString default means nothing was ever saved. In that
            // case the current marker is recorded silently, so the dialog is not shown on that
            // call.
            if (whatsNewVersionShown == Payload.StringTable.GetText(7400))
            {
                var editor = preferences.Edit();
                editor.PutString(Payload.StringTable.GetText(7339), Payload.StringTable.GetText(7421));
                editor.Apply();
            }
            else if (whatsNewVersionShown != Payload.StringTable.GetText(7421))
            {
                // The marker is saved before the dialog is shown. Any later call then finds a
                // match and does nothing, so each new marker shows the dialog at most once.
                var editor = preferences.Edit();
                editor.PutString(Payload.StringTable.GetText(7339), Payload.StringTable.GetText(7421));
                editor.Apply();

                // When AppContext.FirstLaunch is true, the marker is still updated but no event is
                // logged and no dialog appears.
                if (AppContext.FirstLaunch == false)
                {
                    FlurryAgent.LogEvent(Payload.StringTable.GetText(7428));
                    DialogFragment dialogFragment = new WhatsNewDialogFragment();
                    dialogFragment.Show(activity.FragmentManager, Payload.StringTable.GetText(7475));
                }
            }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            View view = Activity.LayoutInflater.Inflate(Resource.Layout.whats_new_dialog, null);            
            // Only the package name from this lookup is used, inside the neutral button handler.
            PackageInfo packageInfo = Activity.PackageManager.GetPackageInfo(Activity.PackageName, (PackageInfoFlags)0);

            builder.SetTitle(Payload.StringTable.GetText(7504))
                    .SetView(view);
            
            // The neutral button is added only when IsTablet returns false. Its handler prefixes
            // the package name to build a URI and starts an activity for it.
            if (Payload.Entitlements.IsTablet() == false)
            {
                builder.SetNeutralButton(Payload.StringTable.GetText(7539), (s, e) =>
                        {
                            var appPackageName = Payload.StringTable.GetText(10113) + packageInfo.PackageName;
                            StartActivity(new Intent(Payload.StringTable.GetText(9435), Android.Net.Uri.Parse(appPackageName)));
                        });
            }

            // The empty handler means this button just dismisses the dialog.
            builder.SetPositiveButton(Payload.StringTable.GetText(5743), (s, e) => { });
            return builder.Create();
        }
    }
}
