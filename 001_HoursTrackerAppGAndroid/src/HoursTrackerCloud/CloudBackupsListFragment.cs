/*
 * Loads all cloud backups when the fragment resumes, shows them in the list, and asks for
 * confirmation before restoring a tapped one. Loading uses a cancellation token that OnPause
 * cancels, so results arriving after a pause are dropped. A tap remembers the backup's location
 * and opens a dialog. Its dismissal comes back through DialogDidDismiss and starts a restore
 * progress dialog only on the positive button.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
	public class CloudBackupsListFragment
		: HoursTrackerListFragment,
		IGenericDialogFragmentController
	{
		private bool hasRetrievedDataSinceLastInvalidatedView;

		/// <summary>
		/// Set when the confirm dialog opens and cleared on its dismissal; null means no restore is
		/// pending.
		/// </summary>
		private Uri clickedItemLocation;

		private CloudBackupListAdapter listAdapter;

		private CancellationTokenSource tokenSource
			= new CancellationTokenSource ();

		public void DialogDidDismiss (int tag, GenericDialogButton buttonType)
		{
			if (clickedItemLocation == null) {
				return;
			}
			if (buttonType == GenericDialogButton.PositiveButton) {
				new CloudRestoreBackupProgressFragment (clickedItemLocation)
					.Show (Activity.FragmentManager, "progressDialog");
			}
			// Cleared for either button so a later dismissal cannot restore this backup again.
			clickedItemLocation = null;
		}

		public override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			listAdapter = new CloudBackupListAdapter (Activity);
			ListAdapter = listAdapter;
		}

		public override async void OnResume ()
		{
			base.OnResume ();
			// A cancelled source cannot be reused, so one cancelled by OnPause is replaced.
			if (tokenSource.IsCancellationRequested) {
				tokenSource = new CancellationTokenSource ();
			}
			var token = tokenSource.Token;

			if (!hasRetrievedDataSinceLastInvalidatedView) {
				SetEmptyText ("");
			}
			// After 500 ms, the spinner is shown only if the fragment is still resumed and no data
			// has arrived, so fast loads never flash it.
			Task.Run (async () => {
				await Task.Delay (500);
				Activity.RunOnUiThread (() => {
					if (!IsResumed) {
						return;
					}
					if (hasRetrievedDataSinceLastInvalidatedView) {
						return;
					}
					SetListShown (false);
				});
			}).Forget ();
			var model = await new AndroidHoursTrackerCloudClient ()
				.GetAllBackups (token);
			if (token.IsCancellationRequested) {
				return;
			}
			// On a communication or credentials failure an alert is shown, and the activity
			// finishes when the alert is dismissed.
			if (model.HandledGenericProblems (Activity)) {
				return;
			}
			listAdapter.SetItems (model.Value.Backups.Select (backupListItem => new CloudBackupUiView(){
				DatabaseId = backupListItem.Id.ToString(),
				Name = backupListItem.Name,
				DeviceName = backupListItem.DeviceName,
				BackupDate = DateTimeKindExtensions.ToLocalTimeFast (backupListItem.CreatedDateUtc).ToShortDateString (),
				BackupTime = DateTimeExtensions.ToLocalShortTimeString (backupListItem.CreatedDateUtc),
				Location = backupListItem.Location}), true);
			hasRetrievedDataSinceLastInvalidatedView = true;
			SetListShown (true);
			SetEmptyText (Resources.GetString(Resource.String.text_emptyBackupsListMessage));
		}

		public override void OnPause ()
		{
			base.OnPause ();

			tokenSource.Cancel ();
		}

		public override void OnListItemClick (ListView l, View v, int position, long id)
		{
			base.OnListItemClick (l, v, position, id);
			var backupItem = listAdapter [position];
			GenericDialogFragment.Create (this, 0, null, 
				string.Format (Resources.GetString(Resource.String.text_confirmRestoreBackuDialogMessage_format),
					backupItem.Name, backupItem.BackupDate, backupItem.BackupTime),
				Resources.GetString (Resource.String.text_okay),
				Resources.GetString (Resource.String.text_cancel),
				null)
				.Show (Activity.FragmentManager, "restoreBackupDialog");
			clickedItemLocation = backupItem.Location;
		}

		const string noBackupsMessage = "No Backups.";
	}
}
