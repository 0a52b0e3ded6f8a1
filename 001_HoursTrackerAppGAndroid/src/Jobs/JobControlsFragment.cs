/*
 * Drives the clock controls for a single job, chosen by the host activity's JobId. The host must
 * implement IJobControlsFragmentController. Two buttons act on the job's clock state (ClockedOut,
 * ClockedIn, OnBreak, Paused): one now, one at a picked time. Their long presses open accessory
 * dialogs, and the picker, undo, comment and accessory dialogs call back through the controller
 * interfaces this class implements. Every state change goes through SharedJobFacade and then
 * refreshes the job view, the on-screen controls and the options menu. While the job is clocked
 * in, a shared timer keeps the earnings and time labels current; subscriptions are made in
 * OnCreate and OnResume and dropped in OnPause.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Flurry.Analytics;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Jobs.EditJob;
using HoursTrackerApp.GAndroid.Model;
using NodaTime;
using System;
using System.Collections.Generic;
using Com.Google.Android.Gms.Ads;
using HoursTrackerApp.GAndroid.InAppBilling;
using prinotix.HoursTracker.Csharp.Portable.Data;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Payload;

namespace HoursTrackerApp.GAndroid.Jobs
{
    /// <summary>
    /// Serves as the callback target for the start/stop-at picker, the undo dialog, the comment
    /// editor and the long-press accessory dialogs, and as the factory for the detail
    /// TextSwitcher's child views.
    /// </summary>
    public class JobControlsFragment : Fragment, IStartStopClockAtDialogController, IUndoClockInDialogController, IEditCommentFragmentController, IClockAccessoryButtonsDialogFragmentController, ViewSwitcher.IViewFactory
    {
        /// <summary>
        /// Hint flags are written as the string "1" and read back as an int compared with
        /// TrueValue; either flag being set keeps the long-press hint hidden.
        /// </summary>
        const string SeenLongPressButtonActionsKey = "androidSeenLongPressButtonActionsKey";
        const string HidLongPressButtonActionsKey = "androidHidLongPressButtonActionsKey";
        const int TrueValue = 1;
        RelativeLayout _goButton,_alarmButton;
        TextView _goButtonLabel,_alarmButtonLabel;
        ImageView _goButtonImage, _alarmButtonImage;
        TextView _commentTextView;
        IJobControlsFragmentController _fragmentController;
        TextView _jobNameTextView,_hourlyEarningsTextView;
        TextView _earningsSinceLastClockInTextView;
        TextView _timeSinceLastClockInTextView;
        bool _reloadJobUiModel;
        RelativeLayout _clockInDetailRelativeLayout,_jobRelativeLayout;
        JobUiView _jobUiView;
        ProgressBar _pctTimePerDayProgressBar;
        /// <summary>
        /// Re-casts Activity whenever the cache is empty or points at a different activity, so
        /// after re-attachment it follows the new host. The explicit cast throws if the host does
        /// not implement the interface; while detached, Activity is null and so is the result.
        /// </summary>
        IJobControlsFragmentController Controller
        {
            get
            {
                if (this._fragmentController == null || (object)this._fragmentController != (object)this.Activity) {
                    this._fragmentController = (IJobControlsFragmentController)Activity;
                } 
                return this._fragmentController;
            }
        }
        /// <summary>
        /// Refetches the job from HoursTrackerUiModel whenever there is no cached view or
        /// _reloadJobUiModel is false. OnAppScopeChanged clears that flag, so the next read sees
        /// the new scope. With no controller or no JobId, the previously cached view (possibly
        /// null) is returned.
        /// </summary>
        JobUiView _JobUiView
        {
            get
            {
                if (this._jobUiView == null || !this._reloadJobUiModel) {
                    if (this.Controller != null) {
                        if(this.Controller.JobId != null) {
                            this._jobUiView = HoursTrackerUiModel.GetJob(this.Controller.JobId.Value);
                        }
                    }
                }
                return this._jobUiView;
            }
            set
            {
                _jobUiView = value;
            }
        }
        TextSwitcher _clockInDetailSwitcher;
        ClockInDetailCycler _clockInDetailCycler;
        ViewGroup _longPressMessageView;
        /// <summary>
        /// Time preset for the start/stop picker; null means "now" in StartStopClockAtDefaultDate.
        /// It survives recreation through OnSaveInstanceState/OnCreate.
        /// </summary>
        DateTime? _defaultDateTime;
        /// <summary>
        /// Each constructor unsubscribes the previously constructed instance from AppScope
        /// notifications before recording itself, so an older fragment stops hearing scope changes
        /// once a newer one exists.
        /// </summary>
        static object _sharedInstance;
        /// <summary>
        /// True when the open picker was requested because of a location event; it is only honoured
        /// if the user keeps the preset minute.
        /// </summary>
        bool _PickerForLocationAtStart;
        /// <summary>
        /// Guards the reload flag and the replacement of the detail cycler.
        /// </summary>
        object _lock = new object();
        protected JobControlsFragment(IntPtr javaReference, JniHandleOwnership transfer): base(javaReference,transfer)
        {
            NotificationCenter<AppScope>.DefaultCenter.Unsubscribe(_sharedInstance);
            _sharedInstance = this;
        }
        public JobControlsFragment()
        {
            NotificationCenter<AppScope>.DefaultCenter.Unsubscribe(_sharedInstance);
            _sharedInstance = this;
        }
        /// <summary>
        /// _timeWorkIdToEdit equal to Int32.MinValue means the dialog edits the job's current
        /// comment; any other value names a finished time entry, set by OnJobClockedOut.
        /// </summary>
        public string Prompt
        {
            get
            {
                if (_timeWorkIdToEdit!= Int32.MinValue) {
                    var t = SharedTimeEntryFacade.SharedInstance.GetTimeWorkedEntry(_timeWorkIdToEdit);
                    return "Comment on "+t.JobName;
                }
                return "Comment on "+_JobUiView.Job.JobName;
            }
        }
        public string Comment
        {
            get
            {
                if (_timeWorkIdToEdit!= Int32.MinValue) {
                    return SharedTimeEntryFacade.SharedInstance.GetTimeWorkedEntry(_timeWorkIdToEdit).Comment;
                }
                return _JobUiView.Job.Comment;
            }
        }
        /// <summary>
        /// For a time entry, the new comment is saved and the id is reset to the sentinel (even if
        /// the entry was not found), so the next edit targets the job again. For the job, it
        /// persists the job and refreshes the labels so the comment row updates.
        /// </summary>
        public void DoneEditingComment(string newComment)
        {
            if (Activity == null) {
                return;
            }
            if (_timeWorkIdToEdit != Int32.MinValue) {
                var t = SharedTimeEntryFacade.SharedInstance.GetTimeWorkedEntry(_timeWorkIdToEdit);
                if (t != null) {
                    t.Comment = newComment;
                    SharedTimeEntryFacade.SharedInstance.SaveEntry(t);
                }
                _timeWorkIdToEdit = Int32.MinValue;
            } else {
                _JobUiView.Job.Comment = newComment;
                SharedJobFacade.SharedInstance.Persist(_JobUiView.Job);
                UpdateClockInLabels();
            }
        }
        /// <summary>
        /// Example: with no preset, the picker opens at the current UTC time converted to local
        /// time.
        /// </summary>
        public DateTime StartStopClockAtDefaultDate
        {
            get
            {
                if(_defaultDateTime == null) {
                    return DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow);
                }
                return _defaultDateTime.Value;
            }
        }
        public bool JobIsClockedIn
        {
            get
            {
                return _JobUiView.IsClockedIn;
            }
        }
        /// <summary>
        /// Ignored when the job is already clocked in; otherwise it stores the preset and the
        /// location origin before opening the picker that reads them.
        /// </summary>
        public void ShowStartClockAt(DateTime value, bool dueToLocation)
        {
            if (JobIsClockedIn) {
                return;
            }
            _PickerForLocationAtStart = dueToLocation;
            _defaultDateTime = value;
            ShowStartStopClockAtFragment();
        }
        /// <summary>
        /// Mirror of ShowStartClockAt: only acts while clocked in.
        /// </summary>
        public void ShowStopClockAt(DateTime value, bool dueToLocation)
        {
            if (!JobIsClockedIn) {
                return;
            }
            _PickerForLocationAtStart = dueToLocation;
            _defaultDateTime = value;
            ShowStartStopClockAtFragment();
        }
        /// <summary>
        /// No-op when the job is already in the requested state. A ClockedIn request while on break
        /// or paused resumes work at the picked time instead of toggling the clock. The location
        /// flag survives only if the user kept the preset minute: preset 09:00:20 and pick 09:00
        /// gives true, pick 09:05 gives false. The preset and flag are cleared after the clock
        /// toggle so the next picker starts fresh.
        /// </summary>
        public void DateTimeWasSelected(DateTime selectedDateTime,JobClockState desiredClockState)
        {
            if (_JobUiView.Job.ClockState == desiredClockState) {
                return;
            }
            switch (desiredClockState) {
            default: break;
            case JobClockState.ClockedOut:
            case JobClockState.ClockedIn:
                // resuming from a break or pause completes the break at the selected time
                if (desiredClockState == JobClockState.ClockedIn) {
                    if (_JobUiView.Job.ClockState == JobClockState.OnBreak || _JobUiView.Job.ClockState == JobClockState.Paused) {
                        CompleteBreak(selectedDateTime);
                        return;
                    }
                }
                bool pickerForLocationAtStart = false;
                if(_defaultDateTime != null)
                    pickerForLocationAtStart =_PickerForLocationAtStart && DateFormatter.IsSameMinute(selectedDateTime, _defaultDateTime.Value);
                UpdateClockState(selectedDateTime,pickerForLocationAtStart);
                _defaultDateTime = null;
                _PickerForLocationAtStart = false;
                break;
            case JobClockState.OnBreak:
                UpdateBreakingState(selectedDateTime);
                break;
            case JobClockState.Paused:
                UpdatePausingState(selectedDateTime);
                break;
            }
        }
        /// <summary>
        /// Only the preset is cleared; a leftover location flag has no effect because
        /// DateTimeWasSelected reads it only when a preset exists.
        /// </summary>
        public void CancelStartOrStopClock()
        {
            _defaultDateTime = null;
        }
        /// <summary>
        /// Same refresh sequence as every state change: facade call, job view properties, controls,
        /// then options menu, so Undo/Edit visibility follows the new state.
        /// </summary>
        public void UndoClockIn ()
        {
            SharedJobFacade.SharedInstance.UndoClockIn(_JobUiView.Job);
            this._JobUiView.UpdateProperties();
            UpdateClockInView();
            Activity.InvalidateOptionsMenu();
        }
        public void ClockOutNow()
        {
            if (_JobUiView.IsClockedIn) {
                UpdateClockState(); // current time
            }
        }
        /// <summary>
        /// A null time lets the facade choose the pause time; the Now variants pass null.
        /// </summary>
        void UpdatePausingState(DateTime? optionalDateTime=null){
            SharedJobFacade.SharedInstance.PauseJob(_JobUiView.Job, optionalDateTime);
            this._JobUiView.UpdateProperties();
            UpdateClockInView();
            Activity.InvalidateOptionsMenu();
        }
        public void PauseNow()
        {
            if (_JobUiView.Job.ClockState != JobClockState.Paused) {
                UpdatePausingState();
            }
        }
        /// <summary>
        /// Same shape as UpdatePausingState but starts a break.
        /// </summary>
        void UpdateBreakingState(DateTime? optionalDateTime=null){
            SharedJobFacade.SharedInstance.StartBreakJob(_JobUiView.Job, optionalDateTime);
            this._JobUiView.UpdateProperties();
            UpdateClockInView();
            Activity.InvalidateOptionsMenu();
        }
        public void BreakNow()
        {
            if (_JobUiView.Job.ClockState != JobClockState.OnBreak) {
                UpdateBreakingState();
            }
        }
        /// <summary>
        /// Opens the picker in Stop mode because the job is clocked in, without setting a preset,
        /// so the picker defaults to now.
        /// </summary>
        public void StopClockAt()
        {
            if (_JobUiView.IsClockedIn) {
                ShowStartStopClockAtFragment ();
            }
        }
        /// <summary>
        /// Opens the picker aimed at Paused; does nothing when the job is not clocked in or is
        /// already paused.
        /// </summary>
        public void PauseAt()
        {
            if (_JobUiView.IsClockedIn) {
                if (_JobUiView.Job.ClockState != JobClockState.Paused){
                    new StartStopClockAtFragment (this, _JobUiView.Job.JobId, "Pause", JobClockState.Paused).Show (FragmentManager, "Break at dialog");
                }
            }
        }
        /// <summary>
        /// Opens the picker aimed at OnBreak; does nothing when the job is not clocked in or is
        /// already on break.
        /// </summary>
        public void BreakAt()
        {
            if (_JobUiView.IsClockedIn) {
                if (_JobUiView.Job.ClockState != JobClockState.OnBreak){
                    new StartStopClockAtFragment (this, _JobUiView.Job.JobId, "Break", JobClockState.OnBreak).Show (FragmentManager, "Pause at dialog");
                }
            }
        }
        /// <summary>
        /// Routes through NowButtonClick, so entitlement checks and analytics apply; from
        /// ClockedOut this clocks the job in rather than resuming.
        /// </summary>
        public void ResumeNow()
        {
            if (_JobUiView.Job.ClockState != JobClockState.ClockedIn) {
                NowButtonClick ();
            }
        }
        /// <summary>
        /// Routes through AtButtonClick, whose picker targets ClockedIn for break and pause.
        /// </summary>
        public void ResumeAt()
        {
            if (_JobUiView.Job.ClockState != JobClockState.ClockedIn) {
                AtButtonClick ();
            }
        }
        public void CancelUndoClockIn ()
        {
        }
        /// <summary>
        /// Label updates touch views, so they are posted to the UI thread.
        /// </summary>
        private void OnTimerTicked(object sender, EventArgs e) {
            this.Activity.RunOnUiThread (()=>UpdateClockInLabels());
        }

		/// <summary>
		/// The flag is cleared under the lock so the next _JobUiView read refetches. The view is
		/// rebuilt only while resumed; otherwise OnResume rebuilds it.
		/// </summary>
		void OnAppScopeChanged (object sender, NotificationCenterEventArgs<AppScope> args)
		{
			lock (_lock) {
				_reloadJobUiModel = false;
			}
			if (this.IsResumed) {
				this.Activity.RunOnUiThread (ReloadClockInView);
			}
		}

		void ReloadClockInView ()
		{
			SetUpClockInDetailCycler ();
			UpdateClockInView ();
		}
		
		/// <summary>
		/// Keeps the picker preset and the comment target so dialogs recreated after a
		/// configuration change act on the same time and entry.
		/// </summary>
		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			outState.PutDateTime ("defaultDateTime", _defaultDateTime);
			outState.PutInt ("timeWorkIdToEdit", _timeWorkIdToEdit);
		}
		
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			if (savedInstanceState != null) {
				_defaultDateTime = savedInstanceState.GetDateTime ("defaultDateTime");
				_timeWorkIdToEdit = savedInstanceState.GetInt ("timeWorkIdToEdit");
			}

			// Unsubscribing first prevents a second handler if OnCreate runs again on the same
			// instance. This subscription is not dropped in OnPause, which is why
			// OnAppScopeChanged checks IsResumed.
			NotificationCenter<AppScope>.DefaultCenter.Unsubscribe (this);
			NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted (this, OnAppScopeChanged);
			
			// Required for OnCreateOptionsMenu to be called for this fragment.
			this.SetHasOptionsMenu (true);
		}
		
		/// <summary>
		/// Int32.MinValue is the sentinel for "edit the job's comment, not a time entry".
		/// </summary>
		int _timeWorkIdToEdit = Int32.MinValue;
		
		/// <summary>
		/// When the tutorial setting is non-zero, remembers the finished entry so Prompt, Comment
		/// and DoneEditingComment work on it, then opens the comment dialog on the UI thread.
		/// </summary>
		void OnJobClockedOut (object sender, NotificationCenterEventArgs<JobClockedOutNotification> args)
		{
			if (AppServices2.UserSettingsProvider.GetSettingIntValueForName ("shouldShowStartStopClockLongPressTutorial") != 0) {
				this._timeWorkIdToEdit = args.Object.TimeWorkEntry.TimeWorkedEntryId;
				this.Activity.RunOnUiThread (ShowEditCommentDialog);
			}
		}
		
		/// <summary>
		/// Disposes the detail cycler and drops the reference so it is not disposed twice.
		/// </summary>
		void Cleanup(){
			if (this._clockInDetailCycler != null) {
				this._clockInDetailCycler.Dispose ();
				this._clockInDetailCycler = null;
			}
		}
		
		/// <summary>
		/// Builds a new cycler bound to the current job view and switcher, disposing the old one
		/// under the lock. With no JobId, any existing cycler is left in place.
		/// </summary>
		void SetUpClockInDetailCycler(){
			if (Controller.JobId != null) {
				lock (_lock) {
					Cleanup ();
					_clockInDetailCycler = 
							new ClockInDetailCycler (this._JobUiView, this._clockInDetailSwitcher);
				}
			}
		}
		
		/// <summary>
		/// Undo and Edit are visible only while clocked in; each InvalidateOptionsMenu call after a
		/// state change re-runs this.
		/// </summary>
		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);
			inflater.Inflate (Resource.Menu.joblist_clock_in_menu, menu);
			menu.FindItem (Resource.Id.ClockInMenuItemUndo).SetVisible (_JobUiView.IsClockedIn);
			menu.FindItem (Resource.Id.ClockInMenuItemEdit).SetVisible (_JobUiView.IsClockedIn);
		}
		
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			if (item.ItemId == Resource.Id.ClockInMenuItemUndo) {
				new UndoClockInDialogFragment ().Show (FragmentManager, "Undo-clock-in dialog");
			} else if (item.ItemId == Resource.Id.ClockInMenuItemEdit) {
				ClockInEditClick ();
			}
			return base.OnOptionsItemSelected (item);
		}
		
		void ClockInEditClick ()
		{
			this.StartActivity (EditClockInActivity.CreateIntent (Activity, _JobUiView.Job.JobId));
		}
		
		void ShowEditCommentDialog (){
			new EditCommentFragment ().Show (FragmentManager, "Update comment dialog");
		}

		/// <summary>
		/// Only inflates the layout; controls are looked up and wired in OnViewCreated.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
		                                  Bundle savedInstanceState)
		{
			var v = inflater.Inflate(Resource.Layout.job_controls_fragment, container, false);
			return v;
		}

		/// <summary>
		/// Persisting the seen flag keeps the hint hidden on later UpdateClockInView calls.
		/// </summary>
		void CloseLongPressMessage ()
		{
		    AppServices2.UserSettingsProvider.WriteSettingWithName(SeenLongPressButtonActionsKey, TrueValue.ToString());

			this._longPressMessageView.Visibility = ViewStates.Gone;
			FlurryAgent.LogEvent ("viewed_tap_n_hold_hints");
		}
		
		/// <summary>
		/// Only the now-button long press marks the hint as seen; in ClockedOut or any other state
		/// nothing happens and the hint stays.
		/// </summary>
		void ShowLongPressOnNowButtonMessage (){
			
			switch (_JobUiView.Job.ClockState) {
			default:
				return;
			case JobClockState.ClockedIn:
				CloseLongPressMessage ();
				new ClockOutNowAccessoryDialogFragment ().Show (FragmentManager, "Stop clock now long press");
				break;
			case JobClockState.OnBreak:
				CloseLongPressMessage ();
				new EndBreakNowAccessoryDialogFragment ().Show (FragmentManager, "End break now long press");
				break;
			case JobClockState.Paused:
				CloseLongPressMessage ();
				new UnpauseNowAccessoryDialogFragment ().Show (FragmentManager, "Unbreak now long press");
				break;
			}
		}
		
		/// <summary>
		/// Opens the accessory dialog for the current state; unlike the now button, it does not
		/// close the hint.
		/// </summary>
		void ShowLongPressOnAtButtonMessage (){
			switch (_JobUiView.Job.ClockState) {
			default:
				return;
			case JobClockState.ClockedIn:
				new StopClockAtAccessoryDialogFragment ().Show (FragmentManager, "Stop clock at long press");
				break;
			case JobClockState.OnBreak:
				new EndBreakAtAccessoryDialogFragment ().Show (FragmentManager, "End break at long press");
				break;
			case JobClockState.Paused:
				new UnpauseAtAccessoryDialogFragment ().Show (FragmentManager, "Unbreak at long press");
				break;
			}
		}
		
		/// <summary>
		/// Looks up every control and wires the click handlers once per view creation; the other
		/// methods assume these fields are set.
		/// </summary>
		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			// get controls
			this._jobRelativeLayout = view.FindViewById<RelativeLayout> (Resource.Id.editclockin_job_container);
			this._jobNameTextView = view.FindViewById<TextView> (Resource.Id.editclockin_jobname);
			this._hourlyEarningsTextView = view.FindViewById<TextView>(Resource.Id.editclockin_hourlyearnings);

			_commentTextView = view.FindViewById<TextView>(Resource.Id.editclockin_editcomment);

			this._earningsSinceLastClockInTextView = view.FindViewById<TextView> (Resource.Id.editclockin_earnings);
			this._timeSinceLastClockInTextView = view.FindViewById<TextView> (Resource.Id.editclockin_timeworked);

			this._clockInDetailRelativeLayout = view.FindViewById<RelativeLayout> (Resource.Id.clockInDetailRelativeLayout);
			this._clockInDetailSwitcher = view.FindViewById<TextSwitcher> (Resource.Id.editclockin_clockindetail);
			this._pctTimePerDayProgressBar = view.FindViewById<ProgressBar> (Resource.Id.editclockin_pct_timeperday_progressbar);
			_longPressMessageView = view.FindViewById<ViewGroup> (Resource.Id.recordingnowlongpressmessage);
			var longPressMessageOkayButton = view.FindViewById<TextView> (Resource.Id.recordingnowlongpressmessage_okay);
			var longPressMessageHideTipsButton = view.FindViewById<ImageButton> (Resource.Id.recordingnowlongpressmessage_hidetips);
			
			// Okay only shows the explanation; the hide-tips button also hides the hint and
			// persists the hidden flag.
			longPressMessageOkayButton.Click += (sender, e) => ShowLongPressAlert ();
			longPressMessageHideTipsButton.Click += (sender, e) => {
				_longPressMessageView.Visibility = ViewStates.Gone;
				AppServices2.UserSettingsProvider.WriteSettingWithName (HidLongPressButtonActionsKey, TrueValue.ToString ());
				ShowLongPressAlert ();
			};
			
			// stop clock
			_goButton = view.FindViewById<RelativeLayout>(Resource.Id.editclockin_stop_clock);
			_goButtonLabel = view.FindViewById<TextView>(Resource.Id.editclockin_stop_clock_label);
			_goButtonImage = view.FindViewById<ImageView>(Resource.Id.editclockin_stop_clock_image);
			
			_alarmButton = view.FindViewById<RelativeLayout> (Resource.Id.editclockin_stop_clock_in_future);
			_alarmButtonLabel = view.FindViewById<TextView> (Resource.Id.editclockin_stop_clock_in_future_label);
			_alarmButtonImage = view.FindViewById<ImageView> (Resource.Id.editclockin_stop_clock_in_future_image);

			_goButton.Click += (sender, e) => NowButtonClick ();
			_goButton.LongClick += (sender, e) => ShowLongPressOnNowButtonMessage ();
			_alarmButton.Click += (sender, e) => AtButtonClick ();
			_alarmButton.LongClick += (sender, e) => ShowLongPressOnAtButtonMessage ();
			_clockInDetailRelativeLayout.Click += (sender, e) => ClockInEditClick ();
			// Uses Controller.JobId.Value, which throws if no job is selected.
			_jobRelativeLayout.Click += (sender, e) => {
				this.StartActivity (EditJobActivity.CreateIntent (this.Activity, this.Controller.JobId.Value));
			};

		    // The factory must be set so the TextSwitcher can create its two child views through
		    // MakeView.
		    _clockInDetailSwitcher.SetFactory(this);
            ViewAnimatorAnimationExtensions.SetUpVerticalSlide(this._clockInDetailSwitcher);
		}

        /// <summary>
        /// Each call creates one child TextView in black, small text appearance for the detail
        /// switcher.
        /// </summary>
        public View MakeView()
        {
            var t = new TextView(this.Activity);
            t.SetTextColor(this.Activity.Resources.GetColor(Resource.Color.black));
            t.SetTextAppearance(this.Activity, Android.Resource.Attribute.TextAppearanceSmall);
            return t;
        }

        // update the display of the clock-in to represent the user's current state
        void UpdateClockInView(){
			_jobNameTextView.Text = _JobUiView.Job.JobName;
			_hourlyEarningsTextView.Text = _JobUiView.HourlyRate;
			if (_JobUiView.IsClockedIn) {

				// switch to Go! button as stop button
				var dlg = FragmentManager.FindFragmentByTag("Long Press Choices Dialog") as DialogFragment;
				if (dlg != null) {
					dlg.Dismiss ();
				}

				// OnBreak and Paused share the same labels and red background; ClockedIn uses
				// yellow.
				switch (_JobUiView.Job.ClockState) {
				case JobClockState.ClockedIn:
					this._goButton.SetBackgroundResource (Resource.Drawable.yellowBackdown);
					this._goButtonLabel.Text = "GO Offline";
					this._alarmButtonLabel.Text = "Sched. Offline";
					break;
				case JobClockState.OnBreak:
					this._goButton.SetBackgroundResource (Resource.Drawable.redbackdown);
					this._goButtonLabel.Text = "Back to Work";
					this._alarmButtonLabel.Text = "Back to Work Later";
					break;
				case JobClockState.Paused:
					this._goButton.SetBackgroundResource (Resource.Drawable.redbackdown);
					this._goButtonLabel.Text = "Back to Work";
					this._alarmButtonLabel.Text = "Back to Work Later";
					break;
				}
				
				_alarmButtonImage.Visibility = ViewStates.Visible;
				_goButtonImage.Visibility = ViewStates.Visible;

				_clockInDetailRelativeLayout.Visibility = ViewStates.Visible;
				// Needs _clockInDetailCycler to exist, which is why OnResume and the state changes
				// set the cycler up before this runs.
				UpdateClockInLabels ();

				// Removing before adding keeps at most one timer handler per fragment no matter
				// how often the view refreshes.
				RunningJobsUpdateTimerManager.TimerTicked -= this.OnTimerTicked;
				RunningJobsUpdateTimerManager.TimerTicked += this.OnTimerTicked;

                var seenHints = (AppServices2.UserSettingsProvider.GetSettingIntValueForName(SeenLongPressButtonActionsKey) == TrueValue);
                var hateHints = (AppServices2.UserSettingsProvider.GetSettingIntValueForName(HidLongPressButtonActionsKey) == TrueValue);
				// The hint shows only while clocked in and neither the seen nor the hidden flag is
				// set.
				this._longPressMessageView.Visibility = ((seenHints || hateHints) ? ViewStates.Gone : ViewStates.Visible);
			} else {

				// get dialog out of way
				var dlg = FragmentManager.FindFragmentByTag("Long Press Accessory Dialog") as DialogFragment;
				if (dlg != null) {
					dlg.Dismiss();
				}

				// switch to the Go! button as starting state
				this._goButton.SetBackgroundResource(Resource.Drawable.greenbackdown);
				_alarmButtonImage.Visibility = ViewStates.Gone;
				_goButtonImage.Visibility = ViewStates.Gone;
				this._goButtonLabel.Text = "GO ON CLOCK";
				this._alarmButtonLabel.Text = "Schedule On Clock";

				// hide dynamic job entries
				_clockInDetailRelativeLayout.Visibility = ViewStates.Gone;
				// While clocked out the labels are hidden, so the timer handler is detached.
				RunningJobsUpdateTimerManager.TimerTicked -= this.OnTimerTicked;
				// hide long press hint
				this._longPressMessageView.Visibility = ViewStates.Gone;
			}
		}

        /// <summary>
        /// Recomputes the time-dependent values before copying them to the labels, so each tick
        /// shows current earnings and elapsed time.
        /// </summary>
        void UpdateClockInLabels()
        {
            this._JobUiView.UpdateTimeSensitiveProperties();
            this._clockInDetailCycler.UpdateText();
            ClockInDetailCycler.UpdateTimePerDayProgressBar(this._JobUiView, _pctTimePerDayProgressBar);

            this._earningsSinceLastClockInTextView.Text = this._JobUiView.EarningsSinceClockIn;
            this._timeSinceLastClockInTextView.Text = this._JobUiView.TimeSinceClockIn;
            // An empty or null comment shows a grey "(comment)" placeholder; a real comment shows
            // in darker grey.
            if (string.IsNullOrEmpty(this._JobUiView.Job.Comment))
            {
                this._commentTextView.Text = "(comment)";
                this._commentTextView.SetTextColor(Resources.GetColor(Resource.Color.graytouch1));
            }
            else
            {
                this._commentTextView.Text = this._JobUiView.Job.Comment;
                this._commentTextView.SetTextColor(Color.Rgb(102, 102, 102));
            }
        }

        /// <summary>
        /// If the cycler cannot be built, the error is logged, the activity is finished and no view
        /// update or subscription follows.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            try
            {
                SetUpClockInDetailCycler();
            }
            catch (Exception e)
            {
                AndroidLog.Error(@"EXCEPTION THROWN IN CYCLER SET UP", e.Message);
                if (!this.Activity.IsFinishing)
                {
                    this.Activity.Finish();
                }

                return;
            }
            UpdateClockInView();
            // The clock-out subscription exists only while resumed and is dropped in OnPause.
            NotificationCenter<JobClockedOutNotification>.DefaultCenter.SubscribeToPosted(this, OnJobClockedOut);
        }

        /// <summary>
        /// Disposes the cycler and detaches the timer and clock-out handlers.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            Cleanup();
            RunningJobsUpdateTimerManager.TimerTicked -= this.OnTimerTicked;
            NotificationCenter<JobClockedOutNotification>.DefaultCenter.Unsubscribe(this);
        }

        /// <summary>
        /// A denied entry shows the upsell and stops. Reaching the free limit only shows a warning
        /// and continues, so the picker opens behind it. Label and target state come from
        /// IsClockedIn: Stop/ClockedOut or Start/ClockedIn.
        /// </summary>
        void ShowStartStopClockAtFragment()
        {
            if (!Entitlements.CanAddEntry())
            {
                new UpsellDialogFragment(UpsellCategory.AddEntry, false).Show(FragmentManager, "Upgrade dialog");
                return;
            }
            if (Entitlements.IsFreeLimitReached())
            {
                new UpsellDialogFragment(UpsellCategory.FreeLimitsWarning, false).Show(FragmentManager, "Upgrade dialog");
            }
            // show fragment with date time picker
            JobControlsFragment c = this;
            new StartStopClockAtFragment(c,_JobUiView.Job.JobId, _JobUiView.IsClockedIn ? "Stop" : "Start",
                    _JobUiView.IsClockedIn ? JobClockState.ClockedOut : JobClockState.ClockedIn).Show(FragmentManager, "Start-stop clock at");
        }

        /// <summary>
        /// Same entitlement gating as the picker. ClockedOut and ClockedIn toggle the clock at the
        /// current time; OnBreak and Paused resume work.
        /// </summary>
        public void NowButtonClick()
        {
            FlurryAgent.LogEventOnce("now_button_clicked_v1");
            if (!Entitlements.CanAddEntry())
            {
                new UpsellDialogFragment(UpsellCategory.AddEntry, false).Show(FragmentManager, "Upgrade dialog");
                return;
            }
            if (Entitlements.IsFreeLimitReached())
            {
                new UpsellDialogFragment(UpsellCategory.FreeLimitsWarning, false).Show(FragmentManager, "Upgrade dialog");
            }
            switch (_JobUiView.Job.ClockState)
            {
                case JobClockState.ClockedOut:
                case JobClockState.ClockedIn:
                    {
                        UpdateClockState();
                        break;
                    }
                case JobClockState.OnBreak:
                case JobClockState.Paused:
                    {
                        CompleteBreak();
                        break;
                    }
            }
        }

        /// <summary>
        /// Resumes at the given time (null lets the facade choose), then rebuilds the cycler before
        /// refreshing the controls that use it.
        /// </summary>
        void CompleteBreak(DateTime? optionalDateTime = null){
            SharedJobFacade.SharedInstance.ResumeJob(_JobUiView.Job, optionalDateTime);
            SetUpClockInDetailCycler();
            this.UpdateClockInView();
            Activity.InvalidateOptionsMenu();
        }

        /// <summary>
        /// Builds the explanation dialog and swaps the first character of the layout's first "GO"
        /// for the offline button drawable sized to the text line height. SetSpan needs "GO" to be
        /// present in that text. A long press on the dialog's container opens a second dialog.
        /// </summary>
        void ShowLongPressAlert (){
		
			var alert = new AlertDialog.Builder (this.Activity);
			alert.SetTitle ("Setup Notifications");
			var activity = Activity;
			View v = activity.LayoutInflater.Inflate (Resource.Layout.unfinished_simpletextview, null);
			var tv = v.FindViewById<TextView> (Resource.Id.tv);
			var relativeLayout = v.FindViewById<RelativeLayout> (Resource.Id.container);
			var indexOfOfflineIcon = tv.Text.IndexOf("GO");
			// http://stackoverflow.com/questions/2726658/can-one-substitute-a-character-in-a-textview-with-an-image-object
			var sb = new SpannableStringBuilder (tv.Text);
			var goOfflineButton = activity.Resources.GetDrawable (Resource.Drawable.offlineBackUp);
			goOfflineButton.SetBounds (0, 0, tv.LineHeight, tv.LineHeight);
			sb.SetSpan(new ImageSpan(goOfflineButton,SpanAlign.Baseline),indexOfOfflineIcon,indexOfOfflineIcon+1,SpanTypes.ExclusiveExclusive);
			tv.SetText (sb, TextView.BufferType.Spannable);
			
			alert.SetView (v);
			alert.SetPositiveButton ("Okay", (sender, e) => {
			});
			
			relativeLayout.LongClick += (sender, e) => {
				var alert2 = new AlertDialog.Builder(this.Activity);
				
				var v2 = activity.LayoutInflater.Inflate(Resource.Layout.unfinished_undupecontrol, null);
				
				alert2.SetView(v2);
				
				alert2.SetNeutralButton("Confirm",(sender3,e3)=>{});
				
				alert2.Create().Show();
			};
			
			alert.Show ();

		}

        /// <summary>
        /// Toggles on IsClockedIn. Clocking out throws before any change when an entry may not be
        /// added. The first clock-in per install shows the setup dialog once, keyed by that
        /// dialog's class name in default shared preferences. Both paths refresh the controls and
        /// post an interstitial-ad opportunity.
        /// </summary>
        void UpdateClockState(DateTime? optionalDateTime = null, bool dueToLocation = false)
        {
            if (_JobUiView.IsClockedIn)
            {
                if (!Entitlements.CanAddEntry())
                {
                    throw new Exception(StringTable.GetText(22023));
                }
                FlurryAgent.LogEvent(StringTable.GetText(16180), new KeyValuePair<string, string>[]
                {
                    new KeyValuePair<string, string>(StringTable.GetText(16213), StringTable.GetText(22183))
                });
                SharedJobFacade.SharedInstance.ClockOut(_JobUiView.Job, optionalDateTime, dueToLocation);
                SetUpClockInDetailCycler();
            }
            else
            {
                SharedJobFacade.SharedInstance.ClockIn(_JobUiView.Job, optionalDateTime, dueToLocation);
                SetUpClockInDetailCycler();
                // The user's first clock-in offers to set the job up, once per install.
                var preferences = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Activity);
                // The flag is written before the dialog is shown, so it is offered once even if
                // the dialog is dismissed.
                if (!preferences.GetBoolean(nameof(OnboardingSetUpAfterFirstClockInDialogFragment), false))
                {
                    preferences.Edit().PutBoolean(nameof(OnboardingSetUpAfterFirstClockInDialogFragment), true).Apply();
                    new OnboardingSetUpAfterFirstClockInDialogFragment(_JobUiView.Job.JobId).Show(FragmentManager, nameof(OnboardingSetUpAfterFirstClockInDialogFragment));
                }
            }
            this._JobUiView.UpdateProperties();
            UpdateClockInView();
            Activity.InvalidateOptionsMenu();
            NotificationCenter<InterstitialAdOpportunityOccurredNotification>.DefaultCenter.PostNotification(this, new InterstitialAdOpportunityOccurredNotification());
        }

        /// <summary>
        /// ClockedOut and ClockedIn use the gated start/stop picker. Paused and OnBreak open a
        /// picker aimed at ClockedIn, which DateTimeWasSelected turns into CompleteBreak at the
        /// chosen time.
        /// </summary>
        public void AtButtonClick()
        {
            FlurryAgent.LogEventOnce("now_button_clicked_v1");
            switch (_JobUiView.Job.ClockState)
            {
                default:
                    return;
                case JobClockState.ClockedOut:
                case JobClockState.ClockedIn:
                    ShowStartStopClockAtFragment();
                    break;
                case JobClockState.Paused:
                    new StartStopClockAtFragment(this, _JobUiView.Job.JobId, "Now", JobClockState.ClockedIn).Show(FragmentManager, "End break now");
                    break;
                case JobClockState.OnBreak:
                    new StartStopClockAtFragment(this, _JobUiView.Job.JobId, "Back to Work", JobClockState.ClockedIn).Show(FragmentManager, "Unbreak now");
                    break;
            }
        }

	}
}
