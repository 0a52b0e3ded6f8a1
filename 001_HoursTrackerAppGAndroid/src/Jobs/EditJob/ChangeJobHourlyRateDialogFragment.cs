/*
 * Asks whether a changed hourly rate should also apply to existing entries, with the title and
 * message taken from string resources. It then passes the user's choice to the hosting activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using Android.Content.Res;
using Android.Graphics;
using Android.Text.Method;
using Android.Util;
using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Model;
using System.ComponentModel;
using Android.Text;
using Android.Text.Format;
using Android.Text.Style;
using HoursTrackerApp.GAndroid.Common;
using Newtonsoft.Json;
using System.IO;
using System.Timers;
using Android.Media;
using Android.Support.V4.Widget;
using Debug = System.Diagnostics.Debug;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using prinotix.HoursTracker.Csharp.Portable.Common;
using NodaTime;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using ActionBar = Android.Support.V7.App.ActionBar;
using AlertDialog = Android.App.AlertDialog;

namespace HoursTrackerApp.GAndroid.Jobs.EditJob
{
    /// <summary>
    /// The hosting activity must implement IChangeJobHourlyRateDialogController. The cast runs when
    /// the dialog is built and throws if the activity does not implement it.
    /// </summary>
    public class ChangeJobHourlyRateDialogFragment : DialogFragment
    {
        
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Use the Builder class for convenient dialog construction
            var controller = (IChangeJobHourlyRateDialogController)Activity;
            var builder = new AlertDialog.Builder(Activity);
            // Apply calls UpdateExistingEntriesToNewJobHourlyRate, and don't-apply calls
            // LeaveExistingEntriesAsIs. Cancelling with back or an outside tap calls neither.
            builder.SetMessage(Resources.GetString(Resource.String.dlg_apply_new_rate_to_last_years_entries_message))
                   .SetTitle(Resources.GetString(Resource.String.dlg_apply_new_rate_to_last_years_entries_title))
                   .SetPositiveButton(Resource.String.dlg_button_apply, (c,a )=>controller.UpdateExistingEntriesToNewJobHourlyRate())
                   .SetNegativeButton(Resource.String.dlg_button_dont_apply, (c, a) => controller.LeaveExistingEntriesAsIs());

            // Create the AlertDialog object and return it
            return builder.Create();
        }
    }
}
