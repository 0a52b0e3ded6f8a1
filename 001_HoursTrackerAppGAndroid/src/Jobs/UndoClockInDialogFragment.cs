/*
 * Shows a confirmation dialog asking whether to undo a clock-in. It takes a title and a warning
 * message from resources. The positive button calls UndoClockIn on the hosting Activity, and the
 * cancel button calls CancelUndoClockIn on it.
 */
using System;
using Android.OS;
using Android.Content;
using Android.Widget;
using Android.App;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace HoursTrackerApp.GAndroid.Jobs
{
    public class UndoClockInDialogFragment : DialogFragment
    {
        public UndoClockInDialogFragment()
        {

        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The Activity must implement IUndoClockInDialogController, or this cast throws
            // InvalidCastException when the dialog is built.
            var timerController = (IUndoClockInDialogController)Activity;

            var builder = new AlertDialog.Builder(Activity);

            builder.SetMessage(Resource.String.undo_clock_in_warning_message)
                   .SetTitle(Resource.String.undo_clock_in_warning_title).SetPositiveButton(Resource.String.clock,
                                                                                            (object sender, DialogClickEventArgs e) =>
                    {
                        timerController.UndoClockIn();
                    }).SetNegativeButton(Resource.String.cancel,
                                         (object sender, DialogClickEventArgs e) =>
                    {
                        timerController.CancelUndoClockIn();
                    });

            return builder.Create();
        }
    }
}
