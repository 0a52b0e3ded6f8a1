/*
 * Lets the user view and change location-tracking preferences: whether tracking is on, whether job
 * locations are learned automatically, what happens on arriving at or leaving a job site, and the
 * power versus accuracy choice. OnCreate copies the current LocationSettings values into check
 * boxes and radio groups, then wires every change to UpdateSettings, which writes all of them back
 * and posts a LocationPreferencesChangedNotification. Turning tracking on without location
 * permission unchecks the box and shows an explanation dialog; dismissing it, through
 * DialogDidDismiss, requests the permissions. While the activity is resumed it listens for
 * geofence setup failures and switches tracking off when one arrives.
 */
namespace HoursTrackerApp.GAndroid.Locations
{
	/// <summary>
	/// view on location awareness stuff that the user has access to
	/// </summary>
	[Android.App.Activity(Label = "Location Awareness")]
	public class LocationAwarenessActivity : DataManagerActivity, IGenericDialogFragmentController
	{
        /// <summary>
        /// permissions for this thing
        /// </summary>
        const string kLocationPermission = Android.Manifest.Permission.AccessFineLocation;

        /// <summary>
        /// permission to request for
        /// </summary>
        const string kDesiredLocationPermission = Android.Manifest.Permission.AccessFineLocation;

		/// <summary>
		/// Identifies the permissions explanation dialog that UpdateSettings shows, so
		/// DialogDidDismiss can tell its dismissal from any other dialog's.
		/// </summary>
		const int kRequestPermissionsDialogTag = 1;

		Android.Widget.RadioGroup mArriveGroup;
		Android.Widget.CheckBox mLocationCheckBox;
		Android.Widget.LinearLayout mLocationContainer;
		Android.Widget.RadioGroup mLeaveGroup;
		Android.Widget.CheckBox mAutomaticallyEnableCheckbox;
		Android.Widget.LinearLayout mAutomaticallyEnableContainer;
		Android.Widget.RadioGroup mPowerOptions;
		Android.Widget.Button mFacebookButton;

		public void DialogDidDismiss(int tag, GenericDialogButton buttonType)
		{
			// The button type is not checked, so dismissing this dialog in any way leads to the
			// permission request.
			if (tag == kRequestPermissionsDialogTag)
			{
				RequestLocationPermissions();
			}
		}

		/// <summary>
		/// listen for failure to create geofences
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			// Registered with this activity as subscriber so that RemoveAll(this) in OnPause
			// removes it; the handler is live only between OnResume and OnPause. The settings
			// change at once inside the handler, while only the alert is built on the UI thread
			// through RunOnUiThread.
			NotificationCenter<UnableToAddGeofencesNotification>.DefaultCenter.SubscribeToPosted(this, (sender, arg) =>
				{
					// turn off the geofence stuff from clocking in and out
					LocationSettings.IsLocationTrackingEnabled = false;

					// reset the job list to alphabetical order
					Jobs.JobsListFragment.SetJobsListOrderSelection(Model.UiModelJobSortOrder.AtoZ);

					// show an alert explaining what happened
					RunOnUiThread(() =>
						{
							var dialog = new Android.App.AlertDialog.Builder(this);
							// Both buttons uncheck mLocationCheckBox, and because its
							// CheckedChange is wired to UpdateSettings, this writes tracking as
							// false again and posts a preferences-changed notification.
							dialog.SetTitle("Unable to setup geofences (code " + arg.Object.AddGeofenceResult.StatusCode + ")")
								  .SetMessage("We were unable to automatically setup monitoring for geofences of surrounding job sites. This error may have been due to low memory on your device, or some other reason.")
								  .SetPositiveButton("Ok", (s, e2) => { mLocationCheckBox.Checked = false; })
								  .SetNeutralButton("Open Settings", (s, e2) => { mLocationCheckBox.Checked = false; using (var intent = new Android.Content.Intent(Android.Provider.Settings.ActionSettings)) { StartActivity(intent); }; });
							dialog.Create().Show();
						});
				});
		}

		/// <summary>
		/// remove any listeners we may have set up
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();
			// Drops the geofence-failure subscription added in OnResume, so no alert is attempted
			// while the activity is paused.
			NotificationCenter<UnableToAddGeofencesNotification>.DefaultCenter.RemoveAll(this);
		}

		/// <summary>
		/// Called when the activity is first created.
		/// </summary>
		/// <param name="savedInstanceState">Saved instance state.</param>
		protected override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

            ActionBar.SetDisplayHomeAsUpEnabled(true);

			SetContentView(Resource.Layout.LocationAwareness);

			mLocationCheckBox = FindViewById<Android.Widget.CheckBox>(Resource.Id.androidLocationAwarenessLocationEnabled);
			mAutomaticallyEnableCheckbox = FindViewById<Android.Widget.CheckBox>(Resource.Id.androidLocationAwarenessAutomaticallyEnableGeofenceJobLocations);
			mLocationContainer = FindViewById<Android.Widget.LinearLayout>(Resource.Id.androidLocationAwarenessLocationEnabledContainer);
			mAutomaticallyEnableContainer = FindViewById<Android.Widget.LinearLayout>(Resource.Id.androidLocationAwarenessAutomaticallyEnableGeofenceJobLocationsContainer);
			mArriveGroup = FindViewById<Android.Widget.RadioGroup>(Resource.Id.androidLocationAwarenessArriveActionRadioGroup);
			mLeaveGroup = FindViewById<Android.Widget.RadioGroup>(Resource.Id.androidLocationAwarenessLeaveActionRadioGroup);
			mPowerOptions = FindViewById<Android.Widget.RadioGroup>(Resource.Id.androidLocationAwarenessPowerUsageRadioGroup);
			// Tapping anywhere in the row toggles the check box; the toggle raises CheckedChange,
			// so it reaches UpdateSettings just like a tap on the box itself.
			mLocationContainer.Click += (sender, e) => { mLocationCheckBox.Toggle(); };
			mAutomaticallyEnableContainer.Click += (sender, e) => { mAutomaticallyEnableCheckbox.Toggle(); };

			// Widgets are filled before any CheckedChange handler is attached, so loading the
			// stored values does not call UpdateSettings or write anything back.
			mLocationCheckBox.Checked = LocationSettings.IsLocationTrackingEnabled;
			mAutomaticallyEnableCheckbox.Checked = LocationSettings.ShouldAutomaticallyLearnJobLocations;
			mFacebookButton = FindViewById<Android.Widget.Button>(Resource.Id.androidLocationAwarenessFacebookButton);
			var arriving = LocationSettings.ArriveAction;
			// A stored value with no matching case leaves the group with nothing checked;
			// UpdateSettings then sees no matching id and leaves that stored setting unchanged.
			switch (arriving)
			{
			case LocationArriveAction.DoNothing:
				mArriveGroup.Check(Resource.Id.androidArriveActionDoNothing);
				break;

			case LocationArriveAction.Notify:
				mArriveGroup.Check(Resource.Id.androidArriveActionNotifyUser);
				break;

			case LocationArriveAction.NotifyAndClockIn:
				mArriveGroup.Check(Resource.Id.androidArriveActionNotifyAndClockIn);
				break;
			}

			var leaving = LocationSettings.LeaveAction;
			switch (leaving)
			{
			case LocationLeaveAction.DoNothing:
				mLeaveGroup.Check(Resource.Id.androidLeaveActionDoNothing);
				break;

			case LocationLeaveAction.Notify:
				mLeaveGroup.Check(Resource.Id.androidLeaveActionNotifyUser);
				break;

			case LocationLeaveAction.NotifyAndClockOut:
				mLeaveGroup.Check(Resource.Id.androidLeaveActionNotifyAndClockOut);
				break;
			}
			// Only two power values are mapped here; the settings getter turns an empty stored
			// value into LeastPower.
			var power = LocationSettings.PowerUsage;
			switch (power)
			{
				case LocationAwarenessPowerUsage.LeastPower:
					mPowerOptions.Check(Resource.Id.androidLocationAwarenessPowerRadioLeastPower);
					break;

				case LocationAwarenessPowerUsage.MostAccurate:
					mPowerOptions.Check(Resource.Id.androidLocationAwarenessPowerRadioMostAccurate);
					break;
			}

			mLocationCheckBox.CheckedChange += (sender, e) => UpdateSettings();

			mAutomaticallyEnableCheckbox.CheckedChange += (sender, e) => UpdateSettings();

			mPowerOptions.CheckedChange += (sender, e) => UpdateSettings();

			mArriveGroup.CheckedChange += (sender, e) => UpdateSettings();

			mLeaveGroup.CheckedChange += (sender, e) => UpdateSettings();

			// Builds an intent that carries only an action string and starts it; the intent is
			// disposed once StartActivity returns.
			mFacebookButton.Click += (sender, e) =>
			{
				using (var intent = new Android.Content.Intent())
				{
					intent.SetAction("com.facebook.katana");
					StartActivity(intent);
				}
			};
		}

		/// <summary>
		/// if the user changes a setting, record the right notifications
		/// </summary>
		void UpdateSettings()
		{
			// Every call rewrites all five settings from the current widget states, whichever
			// widget changed, and then posts one notification.
			if (mLocationCheckBox.Checked)
			{
				// only let the user enable location tracking if we have permissions
				if (!HTApplication.HasLocationPermissions())
				{
					// Setting Checked to false raises CheckedChange, which re-enters
					// UpdateSettings; the nested call stores tracking as false and posts, and then
					// this outer call carries on and posts again, so one refused attempt gives two
					// notifications.
					mLocationCheckBox.Checked = false;

					// explain the permissions we need
					HoursTrackerActivity.CreateExplainPermissionsRequiredDialog(this, kRequestPermissionsDialogTag).Show(FragmentManager, "RequestLocationPermissionsDialog");
				}
			}
			// Read after the possible reset above, so this path never stores tracking as enabled
			// while permissions are missing.
			LocationSettings.IsLocationTrackingEnabled = mLocationCheckBox.Checked;

			LocationSettings.ShouldAutomaticallyLearnJobLocations = mAutomaticallyEnableCheckbox.Checked;

			// CheckedRadioButtonId matches none of these ids when nothing is checked, and in that
			// case ArriveAction keeps its stored value.
			switch (mArriveGroup.CheckedRadioButtonId)
			{
            case Resource.Id.androidArriveActionDoNothing:
                LocationSettings.ArriveAction = LocationArriveAction.DoNothing;
                break;
						
            case Resource.Id.androidArriveActionNotifyUser:
                LocationSettings.ArriveAction = LocationArriveAction.Notify;
                break;
			
            case Resource.Id.androidArriveActionNotifyAndClockIn:
                LocationSettings.ArriveAction = LocationArriveAction.NotifyAndClockIn;
                break;
			}

			switch (mLeaveGroup.CheckedRadioButtonId)
			{
			case Resource.Id.androidLeaveActionDoNothing:
				LocationSettings.LeaveAction = LocationLeaveAction.DoNothing;
				break;
						
			case Resource.Id.androidLeaveActionNotifyUser:
				LocationSettings.LeaveAction = LocationLeaveAction.Notify;
				break;
			
			case Resource.Id.androidLeaveActionNotifyAndClockOut:
				LocationSettings.LeaveAction = LocationLeaveAction.NotifyAndClockOut;
				break;
			}

            // As with the arrive and leave groups, an unmatched id leaves PowerUsage as stored.
            switch (mPowerOptions.CheckedRadioButtonId)
            {
                case Resource.Id.androidLocationAwarenessPowerRadioLeastPower:
                    LocationSettings.PowerUsage = LocationAwarenessPowerUsage.LeastPower;
                    break;

                case Resource.Id.androidLocationAwarenessPowerRadioMostAccurate:
                    LocationSettings.PowerUsage = LocationAwarenessPowerUsage.MostAccurate;
                    break;
            }

			// Posted with this activity as sender on every call, even when no stored value
			// actually changed, so listeners should tolerate repeats.
			NotificationCenter<LocationPreferencesChangedNotification>.DefaultCenter.PostNotification(this, new LocationPreferencesChangedNotification());
		}
	}
}
