/*
 * Lets the user view and change a job's map location and radius, then hands the edited values back
 * to the activity that opened it as an Ok result. Start-up state comes from the intent extras
 * built by CreateIntent, or from the saved-instance bundle after a restart. OnPostCreate wires up
 * the views and asks for the map; all map work waits for OnMapReady. The menu, marker drags, the
 * radius seek bar, search results and the confirmation dialogs all change the shared _job* fields.
 * Each then rebuilds the marker, circle and menu through UpdateMapLocation, and UpdateJobLocation
 * refreshes the result intent so it always reflects the latest edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using System.Timers;
using Android.Locations;

using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Common;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// With SplitActionBarWhenNarrow, action items can move to a bottom bar on narrow screens; the
    /// menu items handled below live in that action bar.
    /// </summary>
    [Activity(
        Label = "Edit Location",
        UiOptions = Android.Content.PM.UiOptions.SplitActionBarWhenNarrow
    )]
    public class EditJobLocationActivity
        : DataManagerActivity
        , IGenericDialogFragmentController
        , IOnMapReadyCallback
    {
        #region Constants

        /// <summary>
        /// The same extra keys are used for the incoming intent and for the result intent, so the
        /// caller reads back the fields it sent.
        /// </summary>
        public const string JobIdExtra = "EditJobLocationActivity_Extra_JobId";
        public const string JobNameExtra = "EditJobLocationActivity_Extra_JobName";
        public const string CoordinateExtra = "EditJobLocationActivity_Extra_JobCoordinate";
        public const string AccuracyExtra = "EditJobLocationActivity_Extra_JobAccuracy";
        public const string RadiusExtra = "EditJobLocationActivity_Extra_JobRadius";
        public const string ShouldAutoUpdateExtra = "EditJobLocationActivity_Extra_JobShouldAutoUpdate";

        /// <summary>
        /// Tags passed to GenericDialogFragment.Create; DialogDidDismiss switches on them to tell
        /// which confirmation closed. They only need to be distinct.
        /// </summary>
        private const int ResetDialog = 1;
        private const int SearchDialog = 4;
        private const int AutoUpdateDialog = 3;
        private const int StopTrackingDialog = 2;

        #endregion

        #region Private Fields

        /// <summary>
        /// Holds int.MinValue when the starting intent carried no job id.
        /// </summary>
        private int _jobId;
        /// <summary>
        /// May hold LocationCoordinate2D.InvalidCoordinate, meaning no location is set yet; most
        /// map and menu code checks for it before drawing.
        /// </summary>
        private GeoPoint _jobCoordinate;
        private double _jobAccuracy;
        /// <summary>
        /// Radius of the job area in meters. The seek bar grows or shrinks it, and it never drops
        /// below 1.
        /// </summary>
        private double _jobRadius;
        private string _jobName;
        private bool _jobShouldAutoUpdate;
        /// <summary>
        /// True when the device country is US; GetLocationRadius then shows feet or miles instead
        /// of meters.
        /// </summary>
        private bool _locale;

        /// <summary>
        /// Stays null until OnMapReady runs, so handlers that touch the map guard against that or
        /// run only after the map exists.
        /// </summary>
        private GoogleMap _googleMap;
        private Circle _youAreHereCircle;
        private Marker _jobMarker;
        /// <summary>
        /// Temporary marker for the latest geocoder result. It is removed once the user adopts it
        /// as the job location.
        /// </summary>
        private Marker _searchMarker;
        private SeekBar _seekBar;
        private LinearLayout _searchLayout;
        private EditText _searchEditText;
        private Button _searchButton;
        /// <summary>
        /// A repeating System.Timers.Timer that runs only while the seek bar is held; it fires on a
        /// worker thread, not the UI thread.
        /// </summary>
        private Timer _seekBarTimer;

        #endregion

        /// <summary>
        /// Turns the map's my-location layer on or off, but only when location permission has been
        /// granted; without permission the call does nothing.
        /// </summary>
        private void EnableMyLocation(bool enable)
        {
            if (HTApplication.HasLocationPermissions())
            {
                _googleMap.MyLocationEnabled = enable;
            }
        }

        #region Activity Lifetime

        /// <summary>
        /// Saves the editable job fields under the keys OnCreate reads back when the bundle is not
        /// null.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            outState.PutLocationCoordinate2D("JobCoordinate", _jobCoordinate);
            outState.PutDouble("JobAccuracy", _jobAccuracy);
            outState.PutDouble("JobRadius", _jobRadius);
            outState.PutBoolean("JobShouldUpdate", _jobShouldAutoUpdate);
            outState.PutString("JobName", _jobName);
            outState.PutInt("JobId", _jobId);
        }

        /// <summary>
        /// Called again after every InvalidateOptionsMenu, so the enabled state tracks the current
        /// coordinate. Pin and reset are enabled only when a coordinate is set; disabled icons are
        /// drawn at alpha 80 instead of 255 to look greyed out.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.editlocation_options_menu, menu);

            var pinItem = menu.FindItem(Resource.Id.menu_tracking_pin);
            if (pinItem != null)
            {
                pinItem.SetEnabled(!LocationCoordinate2D.IsInvalidCoordinate(_jobCoordinate));
                pinItem.Icon.SetAlpha(pinItem.IsEnabled ? 255 : 80);
            }

            var resetItem = menu.FindItem(Resource.Id.menu_reset_location);
            if (resetItem != null)
            {
                resetItem.SetEnabled(!LocationCoordinate2D.IsInvalidCoordinate(_jobCoordinate));
                resetItem.Icon.SetAlpha(resetItem.IsEnabled ? 255 : 80);
            }

            return true;
        }

        /// <summary>
        /// Fixes the job at the given point and turns auto-update off, then redraws through
        /// UpdateMapLocation, which also refreshes the result intent.
        /// </summary>
        private void StopTrackingLocation(GeoPoint coordinate)
        {
            _jobCoordinate = GeoPoint.Create(coordinate.Latitude, coordinate.Longitude);
            _jobShouldAutoUpdate = false;
            UpdateMapLocation();
        }

        /// <summary>
        /// Uses the point under the center of the current camera view.
        /// </summary>
        private void StopTrackingLocationAtCenter()
        {
            StopTrackingLocation(GeoPoint.Create(_googleMap.CameraPosition.Target.Latitude, _googleMap.CameraPosition.Target.Longitude));
        }

        /// <summary>
        /// Shows a yes/no dialog tagged with requestCode and returns true only when a job
        /// coordinate already exists. The caller then lets DialogDidDismiss act on the answer. If
        /// no coordinate exists it returns false, and the caller acts at once without asking.
        /// </summary>
        private bool ConfirmStopTrackingLocation(int requestCode)
        {
            if (!LocationCoordinate2D.IsInvalidCoordinate(_jobCoordinate))
            {
                GenericDialogFragment
                    .Create(this, requestCode, null, string.Format(GetString(Resource.String.message_edit_location_are_you_sure_stop_tracking), _jobName), GetString(Resource.String.button_yes), GetString(Resource.String.button_no), null)
                    .Show(FragmentManager, "ConfirmStopTrackingLocationDialog");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Showing the radius seek bar hides the map zoom controls, and hiding it brings them back.
        /// Either way the camera recenters on the job coordinate.
        /// </summary>
        private void TogglePin(bool showPin)
        {
            _seekBar.Visibility = showPin.ToVisibleOrGone();
            _googleMap.UiSettings.ZoomControlsEnabled = _seekBar.Visibility != ViewStates.Visible;

            var camPos = new LatLng(_jobCoordinate.Latitude, _jobCoordinate.Longitude);
            _googleMap.AnimateCamera(CameraUpdateFactory.NewLatLng(camPos));
        }

        /// <summary>
        /// Every action needs the map, so nothing happens until OnMapReady has set _googleMap. The
        /// base call still runs for every item, including the home/up button.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (_googleMap != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.menu_tracking_pin:
                        // Shows the seek bar when it is hidden and hides it otherwise.
                        TogglePin(_seekBar.Visibility == ViewStates.Gone);
                        break;

                    case Resource.Id.menu_update_crosshair:
                        // With an existing location the dialog decides, through
                        // StopTrackingDialog; with none, the map center is adopted directly.
                        if (!ConfirmStopTrackingLocation(StopTrackingDialog))
                        {
                            StopTrackingLocationAtCenter();
                        }
                        break;

                    case Resource.Id.menu_search:
                        // Toggles the search bar. The my-location layer is turned off while the
                        // bar shows and back on when it hides.
                        _searchLayout.Visibility = (_searchLayout.Visibility != ViewStates.Visible).ToVisibleOrGone();
                        EnableMyLocation(_searchLayout.Visibility != ViewStates.Visible);
                        if (_searchLayout.Visibility == ViewStates.Visible)
                        {
                            _searchEditText.RequestFocus();
                            KeyboardHelper.ShowKeyboard(this);
                        }
                        break;

                    case Resource.Id.menu_reset_location:
                        if (LocationCoordinate2D.IsInvalidCoordinate(_jobCoordinate))
                        {
                            // nothing to reset!
                            break;
                        }

                        GenericDialogFragment
                            .Create(this, ResetDialog, null, string.Format(GetString(Resource.String.message_edit_location_are_you_sure_reset), _jobName), GetString(Resource.String.button_yes), GetString(Resource.String.button_no), null)
                            .Show(FragmentManager, "ConfirmResetDialog");
                        break;

                    case Resource.Id.menu_layer:
                        // toggle satellite view
                        _googleMap.MapType = (_googleMap.MapType == GoogleMap.MapTypeNormal) ? GoogleMap.MapTypeSatellite : GoogleMap.MapTypeNormal;
                        break;
                }
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Handles the result of each confirmation dialog, keyed by the tag it was created with.
        /// Only a positive answer acts, except for AutoUpdateDialog, which also records a negative
        /// answer.
        /// </summary>
        public void DialogDidDismiss(int tag, GenericDialogButton buttonType)
        {
            switch (tag)
            {
                case SearchDialog:
                {
                    if (buttonType == GenericDialogButton.PositiveButton)
                    {
                        // Adopts the search result as the fixed job location, then discards the
                        // temporary marker.
                        StopTrackingLocation(GeoPoint.Create(_searchMarker.Position.Latitude, _searchMarker.Position.Longitude));

                        _searchMarker.Remove();
                        _searchMarker = null;
                    }
                    break;
                }
                case ResetDialog:
                {
                    switch (buttonType)
                    {
                        case GenericDialogButton.PositiveButton:
                            // A reset clears the coordinate and redraws, which removes the marker
                            // and circle and recenters on the device location.
                            _jobCoordinate = LocationCoordinate2D.InvalidCoordinate;
                            UpdateMapLocation();

                            // Set after UpdateMapLocation, because UpdateMapLocation sets the
                            // accuracy to 25; in the reverse order 25 would win.
                            _jobAccuracy = 1000;
                            UpdateLocationToCurrentLocation();

                            // Right after a reset, the user chooses whether the location should
                            // keep updating automatically; that choice is handled under
                            // AutoUpdateDialog.
                            GenericDialogFragment
                                .Create(this, AutoUpdateDialog, GetString(Resource.String.message_edit_location_should_auto_update), GetString(Resource.String.label_enable_tracking_location), GetString(Resource.String.button_yes), GetString(Resource.String.button_no), null)
                                .Show(FragmentManager, "ShouldAutoUpdateDialog");
                            break;
                    }
                    break;
                }
                case AutoUpdateDialog:
                {
                    switch (buttonType)
                    {
                        case GenericDialogButton.PositiveButton:
                            _jobShouldAutoUpdate = true;
                            break;

                        case GenericDialogButton.NegativeButton:
                            _jobShouldAutoUpdate = false;
                            break;
                    }
                    // Runs for any button, so the result intent always picks up the flag chosen
                    // here.
                    this.UpdateJobLocation();
                    break;
                }
                case StopTrackingDialog:
                {
                    if (buttonType == GenericDialogButton.PositiveButton)
                    {
                        StopTrackingLocationAtCenter();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The coordinate travels as a two-element double array of latitude then longitude, which
        /// OnCreate unpacks.
        /// </summary>
        public static Intent CreateIntent(Context context, int jobId, string jobName, GeoPoint coordinate, double locationAccuracy, double locationRadius, bool locationShouldAutoUpdate)
        {
            var intent = new Intent(context, typeof(EditJobLocationActivity));
            intent.PutExtra(EditJobLocationActivity.JobIdExtra, jobId);
            intent.PutExtra(EditJobLocationActivity.JobNameExtra, jobName);
            intent.PutExtra(EditJobLocationActivity.CoordinateExtra, new double[] { coordinate.Latitude, coordinate.Longitude });
            intent.PutExtra(EditJobLocationActivity.AccuracyExtra, locationAccuracy);
            intent.PutExtra(EditJobLocationActivity.RadiusExtra, locationRadius);
            intent.PutExtra(EditJobLocationActivity.ShouldAutoUpdateExtra, locationShouldAutoUpdate);
            return intent;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Java.Util.Locale.Default.Country is an ISO country code; only an exact match with
            // "US" selects imperial units.
            _locale = Java.Util.Locale.Default.Country == "US"; // feet vs meters

            if (bundle == null)
            {
                _jobName = Intent.GetStringExtra(EditJobLocationActivity.JobNameExtra);
                var coord = Intent.GetDoubleArrayExtra(EditJobLocationActivity.CoordinateExtra);
                // A short array is treated as no location. LocationCoordinate2D.IsInvalid also
                // maps sentinel coordinates to InvalidCoordinate.
                if (coord.Length < 2)
                {
                    _jobCoordinate = LocationCoordinate2D.InvalidCoordinate;
                }
                else
                {
                    _jobCoordinate = (LocationCoordinate2D.IsInvalid(coord[0], coord[1]))
                        ? LocationCoordinate2D.InvalidCoordinate
                        : GeoPoint.Create(coord[0], coord[1]);
                }
                // Defaults when an extra is missing: accuracy 500, radius 1000, auto-update on,
                // job id int.MinValue.
                _jobAccuracy = Intent.GetDoubleExtra(EditJobLocationActivity.AccuracyExtra, 500);
                _jobRadius = Intent.GetDoubleExtra(EditJobLocationActivity.RadiusExtra, 1000);
                _jobShouldAutoUpdate = Intent.GetBooleanExtra(EditJobLocationActivity.ShouldAutoUpdateExtra, true);
                _jobId = Intent.GetIntExtra(EditJobLocationActivity.JobIdExtra, int.MinValue);
            }
            else
            {
                // These keys must match the ones written in OnSaveInstanceState.
                _jobCoordinate = bundle.GetLocationCoordinate2D("JobCoordinate");
                _jobRadius = bundle.GetDouble("JobRadius");
                _jobAccuracy = bundle.GetDouble("JobAccuracy");
                _jobShouldAutoUpdate = bundle.GetBoolean("JobShouldUpdate");
                _jobName = bundle.GetString("JobName");
                _jobId = bundle.GetInt("JobId");
            }

            this.SetContentView(Resource.Layout.activity_edit_location);
            this.ActionBar.SetDisplayHomeAsUpEnabled(true);

            // Sets an Ok result straight away, so backing out with no edits still returns the
            // original values.
            this.UpdateJobLocation(); // setup extras to update the activity that spawned this
        }

        /// <summary>
        /// Rebuilds the result intent from the current fields and sets it as the Ok result. It is
        /// called after every change, so whatever is latest is returned when the activity finishes.
        /// </summary>
        private void UpdateJobLocation()
        {
            var intent = new Intent();
            intent.PutExtra(EditJobLocationActivity.JobIdExtra, _jobId);
            intent.PutExtra(EditJobLocationActivity.JobNameExtra, _jobName);
            intent.PutExtra(EditJobLocationActivity.CoordinateExtra, _jobCoordinate);
            intent.PutExtra(EditJobLocationActivity.RadiusExtra, _jobRadius);
            intent.PutExtra(EditJobLocationActivity.AccuracyExtra, _jobAccuracy);
            intent.PutExtra(EditJobLocationActivity.ShouldAutoUpdateExtra, _jobShouldAutoUpdate);
            SetResult(Result.Ok, intent);
        }

        /// <summary>
        /// Clears focus and hides the keyboard before hiding the bar, then turns the my-location
        /// layer back on.
        /// </summary>
        private void HideSearchBar()
        {
            _searchEditText.ClearFocus();
            KeyboardHelper.HideKeyboard(this);
            _searchLayout.Visibility = ViewStates.Gone;
            EnableMyLocation(true);
        }

        /// <summary>
        /// Clears the field before stopping, so any other caller sees no timer while this one is
        /// being shut down and disposed.
        /// </summary>
        private void StopSeekBarTimer()
        {
            if (_seekBarTimer != null)
            {
                var timer = _seekBarTimer;
                _seekBarTimer = null;
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Stops the radius timer so it does not keep changing the radius while the activity is in
        /// the background.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            StopSeekBarTimer();
        }

        /// <summary>
        /// Runs on each 100 ms timer tick. The seek bar offset from 50 is cubed, so small moves
        /// adjust gently and far moves quickly. Progress 100 gives 0.5 cubed = 0.125, adding 125 m
        /// per tick; progress 60 gives 0.001, adding 1 m; progress 0 removes 125 m. The radius
        /// never goes below 1 m.
        /// </summary>
        private void UpdateAccuracyOnPinnedLocation()
        {
            var percent = (double)(_seekBar.Progress - 50.0) / 100.0;
            percent = Math.Pow(percent, 3.0);

            _jobRadius += 1000.0 * percent;
            _jobRadius = Math.Max(1.0, _jobRadius);

            // The timer fires on a worker thread, so the map circle is updated on the UI thread.
            RunOnUiThread(() => { UpdateLocationAreaCircle(); });
        }

        #endregion

        #region Activity ViewSetup

        /// <summary>
        /// The views are looked up here, before the map is requested, because TogglePin and other
        /// map code read _seekBar.
        /// </summary>
        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);

            // Map elements
            _seekBar = FindViewById<SeekBar>(Resource.Id.editlocation_seekbar);
            _searchLayout = FindViewById<LinearLayout>(Resource.Id.editlocation_searchlayout);
            _searchEditText = FindViewById<EditText>(Resource.Id.editlocation_searchbar);
            _searchButton = FindViewById<Button>(Resource.Id.editlocation_searchbutton);

            // on create, hide these elements until turned on by menu
            _seekBar.Visibility = ViewStates.Gone;
            _searchLayout.Visibility = ViewStates.Gone;

            // setup search bar
            _searchEditText.EditorAction += OnSearchEditTextEditorActionEventHandler;

            // setup crosshair
            _seekBar.Progress = 50;
            // The radius only changes while the seek bar is being held; releasing it snaps back to
            // 50, the neutral point.
            _seekBar.StartTrackingTouch += OnSeekBarStartTrackingTouch;
            _seekBar.StopTrackingTouch += OnSeekBarStopTrackingTouch;

            // setup search
            _searchButton.Click += OnSearchButtonClickEventHandler;

            // Setup map fragment
            var mapFragment = FragmentManager.FindFragmentById(Resource.Id.editlocation_map) as MapFragment;
            // Without the map fragment, the map is never requested and OnMapReady never runs.
            if (mapFragment == null)
            {
                return;
            }

            mapFragment.GetMapAsync(this);            
        }

        /// <summary>
        /// Callback from GetMapAsync. With a saved coordinate it draws the marker and circle and
        /// jumps the camera there at zoom 15. Without one it only moves the camera to the device
        /// location, if that is known.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _googleMap = googleMap;
            if (_googleMap == null)
            {
                return;
            }

            EnableMyLocation(true);
            _googleMap.MarkerDragStart += OnAccuracyMarkerDragStartEventHandler;
            _googleMap.MarkerDragEnd += OnAccuracyMarkerDragEndEventHandler;

            if (!LocationCoordinate2D.IsInvalidCoordinate(_jobCoordinate))
            {
                UpdateLocationMarker();
                UpdateLocationAreaCircle();
                // move Google window to the lastknown location to start with
                var location = new LatLng(_jobCoordinate.Latitude, _jobCoordinate.Longitude);
                _googleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(location, 15.0f));
            }
            else
            {
                UpdateLocationToCurrentLocation();
            }

            _googleMap.InfoWindowClick += OnInfoWindowClickEventHandler;
        }

        /// <summary>
        /// Does nothing when LocationTrackerReceiver has no current location yet, so the camera
        /// then stays where it is.
        /// </summary>
        private void UpdateLocationToCurrentLocation()
        {
            if (LocationTrackerReceiver.CurrentLocation != null)
            {
                var location = new LatLng(LocationTrackerReceiver.CurrentLocation.Coordinate.Latitude, LocationTrackerReceiver.CurrentLocation.Coordinate.Longitude);
                _googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(location, 15.0f));
            }
        }

        /// <summary>
        /// Builds the marker's radius text. For US, 100 m is 328 ft and shows as "Radius: 328'";
        /// 1000 m is about 0.62 mi and shows as "Radius: 0.6mi"; 2000 m is about 1.24 mi and shows
        /// as "Radius: 1mi". Elsewhere the radius shows in whole meters.
        /// </summary>
        private string GetLocationRadius()
        {
            if (_locale)
            {
                var feet = 3.28084 * _jobRadius;
                var miles = feet / 5280.0;
                if (miles < 0.5)
                {
                    return string.Format("Radius: {0:n0}'", (int)feet);
                }
                else if (miles < 1)
                {
                    return string.Format("Radius: {0:n1}mi", miles);
                }

                return string.Format("Radius: {0:n0}mi", miles);
            }

            return string.Format("Radius: {0:n0}m", (int)_jobRadius);
        }

        /// <summary>
        /// Always removes the old marker and creates a new draggable one with the radius text,
        /// showing its info window. With no coordinate set, no marker is re-added.
        /// </summary>
        private void UpdateLocationMarker()
        {
            if (_googleMap == null)
            {
                return;
            }

            if (_jobMarker != null)
            {
                _jobMarker.Remove();
            }

            if (!LocationCoordinate2D.IsInvalidCoordinate(_jobCoordinate))
            {
                var loc = new LatLng(_jobCoordinate.Latitude, _jobCoordinate.Longitude);
                var options = new MarkerOptions();
                options.SetPosition(loc);
                options.SetTitle(_jobName ?? "Job Location");
                options.SetSnippet(GetLocationRadius());
                options.Draggable(true);
                options.SetIcon(BitmapDescriptorFactory.DefaultMarker(130.0f));
                _jobMarker = _googleMap.AddMarker(options);
                _jobMarker.ShowInfoWindow();
            }
        }

        /// <summary>
        /// The shared redraw after the coordinate changes. It refreshes the menu's enabled items
        /// and sets the accuracy to 25. With a coordinate it redraws the marker and circle and
        /// shows the seek bar; without one it hides the seek bar and recenters on the device.
        /// </summary>
        private void UpdateMapLocation()
        {
            InvalidateOptionsMenu();
            _jobAccuracy = 25;
            UpdateLocationMarker();
            UpdateLocationAreaCircle();

            if (!LocationCoordinate2D.IsInvalidCoordinate(_jobCoordinate))
            {
                TogglePin(true);
            }
            else
            {
                TogglePin(false);
                UpdateLocationToCurrentLocation();
            }

            UpdateJobLocation();
        }

        /// <summary>
        /// Creates the green area circle on first use. Later it moves or resizes the circle only
        /// when the center or radius has changed. With no coordinate it removes the circle.
        /// </summary>
        private void UpdateLocationAreaCircle()
        {
            if (_googleMap == null)
            {
                return;
            }

            if (LocationCoordinate2D.IsInvalidCoordinate(_jobCoordinate))
            {
                if (_youAreHereCircle != null)
                {
                    _youAreHereCircle.Remove();
                    _youAreHereCircle = null;
                }
                return;
            }

            var loc = new LatLng(_jobCoordinate.Latitude, _jobCoordinate.Longitude);

            if (_youAreHereCircle == null)
            {
                var circleOptions = new CircleOptions()
                    .InvokeRadius(_jobRadius)
                    .InvokeCenter(loc)
                    .InvokeStrokeWidth(3.0f)
                    .InvokeStrokeColor(Android.Graphics.Color.Argb(153, 0, 77, 0).ToArgb())
                    .InvokeFillColor(Android.Graphics.Color.Argb(64, 0, 255, 0).ToArgb());
                _youAreHereCircle = _googleMap.AddCircle(circleOptions);
            }
            else
            {
                if ((_youAreHereCircle.Center.Latitude != loc.Latitude) || (_youAreHereCircle.Center.Longitude != loc.Longitude))
                {
                    _youAreHereCircle.Center = loc;
                }

                if (_youAreHereCircle.Radius != _jobRadius)
                {
                    _youAreHereCircle.Radius = _jobRadius;
                }
            }

            // Rewrites the marker snippet only when the radius text changed, then reopens the info
            // window so the new text is shown.
            if (GetLocationRadius() != _jobMarker.Snippet)
            {
                _jobMarker.Snippet = GetLocationRadius();
                _jobMarker.ShowInfoWindow();
            }
        }

        /// <summary>
        /// Geocodes the typed text. Geocoder.GetFromLocationName asks for at most one result, so
        /// Single is safe on a non-empty list. Lookup errors are only logged, and no message is
        /// shown.
        /// </summary>
        private void OnSearchEditTextEditorActionEventHandler(object sender, TextView.EditorActionEventArgs e)
        {
            var geo = new Geocoder(this);
            try
            {
                var address = geo.GetFromLocationName(_searchEditText.Text, 1); // first result
                if (address.Any())
                {
                    var add = address.Single();
                    var location = new LatLng(add.Latitude, add.Longitude);
                    e.Handled = false;

                    HideSearchBar();

                    var markerOptions = new MarkerOptions();
                    markerOptions.SetPosition(location);
                    markerOptions.SetTitle(add.FeatureName ?? _searchEditText.Text); // popup text
                    markerOptions.SetSnippet("Search result; double-tap to select");
                    markerOptions.Draggable(false);
                    if (_searchMarker != null)
                    {
                        _searchMarker.Remove();
                    }
                    // The marker is added from the callback object passed to AnimateCamera, so it
                    // appears at the end of the camera move.
                    _googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(location, 15.0f), new ActionGoogleMapCancellableTask(() => {
                        _searchMarker = _googleMap.AddMarker(markerOptions);
                        _searchMarker.ShowInfoWindow();
                    }));
                }
                else
                {
                    Toast.MakeText(this, "No results found for your entry.", ToastLength.Short).Show();
                }
            }
            catch (Exception e2)
            {
                AndroidLog.Warn("EditLocationActivity", "Geocoder ex: {0}", e2.Message);
            }
        }

        /// <summary>
        /// Starts a fresh 100 ms repeating timer each time the user presses the seek bar; any
        /// earlier timer is stopped first.
        /// </summary>
        private void OnSeekBarStartTrackingTouch(object sender, SeekBar.StartTrackingTouchEventArgs e)
        {
            StopSeekBarTimer();
            _seekBarTimer = new Timer(100.0);
            _seekBarTimer.AutoReset = true;
            _seekBarTimer.Elapsed += delegate(object _timerSender, ElapsedEventArgs _timerElapsed) { UpdateAccuracyOnPinnedLocation(); };
            _seekBarTimer.Start();
        }

        /// <summary>
        /// Recentering to 50 means the next press starts from no change.
        /// </summary>
        private void OnSeekBarStopTrackingTouch(object sender, SeekBar.StopTrackingTouchEventArgs e)
        {
            StopSeekBarTimer();
            _seekBar.Progress = 50;
            this.UpdateJobLocation();
        }

        private void OnSearchButtonClickEventHandler(object sender, EventArgs e)
        {
            HideSearchBar();
        }

        /// <summary>
        /// Removes the area circle while the marker is being dragged. UpdateMapLocation recreates
        /// it at the drop point.
        /// </summary>
        private void OnAccuracyMarkerDragStartEventHandler(object sender, GoogleMap.MarkerDragStartEventArgs e)
        {
            _youAreHereCircle.Remove();
            _youAreHereCircle = null;
        }

        private void OnAccuracyMarkerDragEndEventHandler(object sender, GoogleMap.MarkerDragEndEventArgs e)
        {
            _jobCoordinate = GeoPoint.Create(e.Marker.Position.Latitude, e.Marker.Position.Longitude);
            // A dragged pin becomes a fixed location, with auto-update turned off before the
            // result is rebuilt.
            _jobShouldAutoUpdate = false;
            UpdateMapLocation();
            e.Marker.Draggable = true; 
        }

        /// <summary>
        /// Only a tap on the search result's info window acts. It asks for confirmation when a
        /// location already exists; otherwise the result is adopted at once and its marker removed.
        /// </summary>
        private void OnInfoWindowClickEventHandler(object sender, GoogleMap.InfoWindowClickEventArgs e)
        {
            if (e.Marker.Equals(_searchMarker))
            {
                if (ConfirmStopTrackingLocation(SearchDialog))
                {
                    return;
                }

                StopTrackingLocation(GeoPoint.Create(_searchMarker.Position.Latitude, _searchMarker.Position.Longitude));
                this._searchMarker.Remove();
                this._searchMarker = null;
            }
        }
        #endregion
    }
}
