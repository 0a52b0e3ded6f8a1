/*
 * Shows a yes/cancel confirmation before a filter is deleted. The hosting activity, which must
 * implement IDeleteFilterDialogController, supplies the filter name for the prompt and receives
 * the user's choice.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid.Filters
{
    public class DeleteFilterDialogFragment : DialogFragment
    {
        public DeleteFilterDialogFragment()
        {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            /* Build the alert dialog */
            var controlling = (IDeleteFilterDialogController)Activity;
            var builder = new AlertDialog.Builder(Activity);
            builder.SetMessage(string.Format(Activity.Resources.GetString(Resource.String.delete_filter_prompt), controlling.FilterName))
                .SetTitle(Resource.String.delete_filter_prompt_title)
                .SetPositiveButton(Resource.String.delete_filter_prompt_yes, (object control, DialogClickEventArgs args) => controlling.DeleteFilter())
                .SetNegativeButton(Resource.String.cancel, (object control, DialogClickEventArgs args)=> controlling.CancelDeleteFilter());
            return builder.Create();
        }


    }
}
