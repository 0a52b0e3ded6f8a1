/*
 * Shows a confirmation alert for deleting one entry and forwards the choice to the hosting
 * activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace HoursTrackerApp.GAndroid.Entries
{
    public class DeleteEntryDialogFragment : DialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The host activity must implement IDeleteEntryDialogController, or this cast throws
            // InvalidCastException.
            var dialogController = (IDeleteEntryDialogController) Activity;

            var builder = new AlertDialog.Builder(Activity);
            builder.SetMessage(Resource.String.delete_entry_confirmation_message)
                .SetTitle(Resource.String.delete_entry_confirmation_header)
                .SetPositiveButton(Resource.String.delete, (sender, args) => { dialogController.DeleteEntry(); })
                .SetNegativeButton(Resource.String.cancel, (sender, args) => { dialogController.CancelDeleteEntry(); });

            var dialog = builder.Create();
            return dialog;
        }
    }
}
