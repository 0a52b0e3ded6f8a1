using System;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Base of the app's activities: the location-permission request and the dialog that explains
    /// why the permissions are needed before asking for them, the content's insets and the daily
    /// active user.
    /// </summary>
    public class HoursTrackerActivity : Activity
    {
        public HoursTrackerActivity()
        {
        }

        protected HoursTrackerActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The screen's content keeps clear of the system bars, which Android 15 draws over it.
        /// </summary>
        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            InsetsListener.ApplyActivityInsets(FindViewById(Android.Resource.Id.Content));
        }

        /// <summary>
        /// Any screen coming to the front counts the user as active today (once a day).
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            Analytics.TrackDailyActiveUser().EatErrors();
        }

        /// <summary>
        /// A one-button dialog explaining that location permissions are required. Its dismissal
        /// reaches the controller with the given tag, which may then request the permissions.
        /// </summary>
        public static DialogFragment CreateExplainPermissionsRequiredDialog(IGenericDialogFragmentController controller, int tag)
        {
            var context = Application.Context;
            return GenericDialogFragment.Create(
                controller,
                tag,
                context.GetString(Resource.String.location_permissions_required_title),
                context.GetString(Resource.String.location_permissions_required_message),
                context.GetString(Android.Resource.String.Ok),
                null,
                null);
        }

        /// <summary>
        /// Asks for fine and coarse location; the answer arrives in OnRequestPermissionsResult.
        /// </summary>
        public void RequestLocationPermissions()
        {
            HTApplication.RequestLocationPermissions(this);
        }
    }
}
