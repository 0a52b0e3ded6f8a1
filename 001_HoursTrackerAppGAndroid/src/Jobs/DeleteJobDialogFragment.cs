/*
 * Builds the confirmation dialog for deleting a job, reading the job name from the host activity
 * and sending the delete and cancel button presses back to that activity's controller methods.
 */
using Android.App;
using Android.Content;
using Android.OS;
using HoursTrackerApp.GAndroid.Jobs;

namespace HoursTrackerApp.GAndroid.Jobs
{
    public class DeleteJobDialogFragment : DialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The host activity must implement IDeleteJobDialogController, or this cast throws as
            // soon as the dialog is created.
            IDeleteJobDialogController listener = (IDeleteJobDialogController)Activity;
            var builder = new AlertDialog.Builder(Activity);
            builder.SetMessage(string.Format("Deleting job {0} will delete ALL JOB DATA. Are you sure you want to delete this job? The job will still be accessible in the clock settings page.",
                               listener.JobName))
               .SetTitle("Delete job?")
               .SetPositiveButton("Delete job!", (sender, args) => listener.DeleteJob())
               .SetNegativeButton("Cancel", (sender, args) => listener.CancelDeleteJob());
            // Create the AlertDialog object and return it
            return builder.Create();
        }
    }
}
