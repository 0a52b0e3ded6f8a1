/*
 * Hosts the cloud backups list fragment under a fixed tag and forwards dialog dismissals to it.
 */
using Android.App;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
	[Activity (Label="Restore From Cloud")]
	public class CloudBackupsListActivity
		: HoursTrackerActivity,
		IGenericDialogFragmentController
	{
		private const string cloudBackupsListFragmentTag = "cloudBackupsListFragment";

		private CloudBackupsListFragment fragment;

		/// <summary>
		/// Looks the fragment up by tag because the field is only set on first creation and stays
		/// null after the activity is recreated.
		/// </summary>
		public void DialogDidDismiss (int tag, GenericDialogButton buttonType)
		{
			((CloudBackupsListFragment) FragmentManager.FindFragmentByTag (cloudBackupsListFragmentTag))
				.DialogDidDismiss (tag, buttonType);
		}

		protected override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			if (savedInstanceState == null) {
				fragment = new CloudBackupsListFragment ();
				FragmentManager.BeginTransaction ()
					.Add (Android.Resource.Id.Content, fragment, cloudBackupsListFragmentTag)
					.Commit ();
			}

			ActionBar.SetDisplayHomeAsUpEnabled (true);
		}
	}
}
