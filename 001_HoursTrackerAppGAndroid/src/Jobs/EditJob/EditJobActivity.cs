/*
 * Drives the screen that creates, edits or copies a job. OnCreate reads the job id and copy flag
 * from the intent, loads a detached Job into a JobUiView, lays values from the saved bundle over
 * it, and then fills the controls. Dialog fragments for tags, overtime, pay period, time per day
 * and hourly-rate changes call back through the controller interfaces to read and write that same
 * view-model Job, and the matching button text is redrawn afterwards. Text fields and spinners
 * reach the Job only through SaveInputsToViewModel, which runs before saving and before state is
 * saved. SaveJob persists a new job directly or copies the edits onto the stored job; the done,
 * back and rate-change paths decide when it runs and when the activity finishes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Flurry.Analytics;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.InAppBilling;
using HoursTrackerApp.GAndroid.Model;
using Payload;

namespace HoursTrackerApp.GAndroid.Jobs.EditJob
{
	/// <summary>
	/// Hosts the edit form and acts as the controller for every dialog it opens. All of those
	/// dialogs share the single _jobViewModel, so a dialog's Set call changes the pending job at
	/// once, but nothing reaches storage until SaveJob runs.
	/// </summary>
	[Activity (Label = "Edit Job")]			
	public class EditJobActivity : DataManagerActivity, IEditTagsDialogFragmentController,
		IEditJobOvertimeSettingsDialogController, IEditJobPayPeriodDialogController, IEditJobTimePerDayDialogController, IChangeJobHourlyRateDialogController,
		IGenericDialogFragmentController
	{
		/// <summary>
		/// Intent extra keys. CreateIntent writes only the job id, CreateIntentForCopy writes the
		/// id and the copy flag, and OnCreate reads both with the defaults NoJob and false.
		/// </summary>
		private const string ExtraJobIdKey = "EditJobActivity_Extra_JobId";
		private const string ExtraCopyJobFlagKey = "EditJobActivity_Extra_Copy_Job_Flag";

		/// <summary>
		/// Sentinel jobId meaning there is no stored job to update. It is set for a brand-new job
		/// and also forced for a copy, so every save on that path persists a new Job.
		/// </summary>
		private const int NoJob = int.MinValue;
		/// <summary>
		/// Tag handed to the permission-explanation dialog. DialogDidDismiss compares against the
		/// literal 5, so the two must stay equal.
		/// </summary>
		private const int PermissionRequestTag = 5;
		/// <summary>
		/// Built in createLazyTagList and read only when GetTags runs, so the data manager is not
		/// queried until the tag dialog asks.
		/// </summary>
		private Lazy<string[]> sortedTags;

		#region Constants

		private const string CorrectedTimeNone = "None";
		private const string CorrectedTimeDown = "Down";
		private const string CorrectedTimeNearest = "Nearest";
		private const string CorrectedTimeUp = "Up";

		/// <summary>
		/// Labels for the round-time spinner. They are matched to RoundTimeValues by index, so both
		/// arrays must keep the same length (12) and order.
		/// </summary>
		private static readonly string[] RoundTimeDisplayValues =
		{
			StringTable.GetText(28322),
			StringTable.GetText(28339),
			StringTable.GetText(28358),
			StringTable.GetText(28377),
			StringTable.GetText(28396),
			StringTable.GetText(28415),
			StringTable.GetText(28434),
			StringTable.GetText(28455),
			StringTable.GetText(28476),
			StringTable.GetText(28497),
			StringTable.GetText(28518),
			StringTable.GetText(28539)
		};

		/// <summary>
		/// Rounding increments, indexed by the round-time spinner position. SaveInputsToViewModel
		/// maps a position to a value (position 8 gives 15), and update_controls maps back with
		/// Array.IndexOf.
		/// </summary>
		private static readonly int[] RoundTimeValues = { 1, 2, 3, 4, 5, 6, 10, 12, 15, 20, 30, 60 };
		/// <summary>
		/// Items of the corrected-time spinner. The selected position is cast straight to PayType,
		/// so this order must match that enum's numeric values. Position 0 is treated as no
		/// rounding by the spinner handler and by update_controls.
		/// </summary>
		private static readonly string[] CorrectedTimeValues =
		{
			"None",
			"Down",
			"Nearest",
			"Up"
		};

		#endregion

		#region Fields

		private FormattedDecimalNumberEditText hourlyRateEditText;
		private Spinner correctedTimeSpinner;
		private Spinner roundTimeSpinner;
		private FormattedDecimalNumberEditText taxesEditText;
		private FormattedDecimalNumberEditText payDeductionsEditText;
		private EditText jobNameEditText;
		private Button timePerDayButton;
		private Button setPayPeriodSettingsButton;
		private Button locationButton;
		private Button overtimeInitiateButton;
		private Button weeklyOvertimeInitiateButton;
		private Button editTagsButton;

		/// <summary>
		/// Holds a detached copy of the job being edited. Controls, dialogs and the saved bundle
		/// all read and write its Job.
		/// </summary>
		private JobUiView _jobViewModel;
		private int jobId;
		/// <summary>
		/// Tells the shared overtime dialog which tier it is editing. Each of the two overtime
		/// buttons sets it just before showing the dialog. It is kept in the saved bundle so a
		/// recreated dialog still edits the same tier.
		/// </summary>
		private bool _editingDailyOvertime;
		private const string DailyOvertimeFragmentTag = "dailyOvertimeSettingsFragment";
		private const string WeeklyOvertimeFragmentTag = "weeklyOvertimeSettingsFragment";

		/// <summary>
		/// Copy flag from the intent. After OnCreate a copy behaves like a new job because jobId is
		/// reset to NoJob.
		/// </summary>
		private bool isInitiatedFromCopy;

		#endregion

		/// <summary>
		/// Called by the hourly-rate dialog when past entries should be repriced. The job is saved
		/// first and then read back from the model, so the facade sees the new rate when it
		/// rewrites entries. The activity then closes.
		/// </summary>
		public void UpdateExistingEntriesToNewJobHourlyRate()
		{
		    SaveJob();
            var vm = HoursTrackerUiModel.GetJob(jobId);
            SharedTimeEntryFacade.SharedInstance.UpdateHourlyRateOnAllEntriesToMatchJobRate(vm.Job);
		    Finish();
		}

        /// <summary>
        /// The other choice of the hourly-rate dialog: saves the job with its new rate and closes
        /// without touching existing entries.
        /// </summary>
        public void LeaveExistingEntriesAsIs()
        {
            SaveJob();
            Finish();
        }

	    #region IEditJobOvertimeSettingsDialogController implementation

		/// <summary>
		/// Label the overtime dialog uses to tell which tier it shows, derived from
		/// _editingDailyOvertime.
		/// </summary>
		public string EditJobOvertimeType
		{
			get { return _editingDailyOvertime ? "Daily" : "Weekly"; }
		}

		/// <summary>
		/// Supplies the tier the dialog should start from. For daily overtime the include-daily
		/// option is not offered. For weekly it is, and its initial state is the inverse of
		/// ExcludeDailyOvertimeFromWeeklyOvertimeCalculations.
		/// </summary>
		public void GetOvertimeSettings(
			out OvertimeSettings overtimeSettings,
			out bool askToIncludeDailyOt, out bool includeDailyOt)
		{
			if (_editingDailyOvertime)
			{
				overtimeSettings = _jobViewModel.Job.DailyOvertime;
				askToIncludeDailyOt = false;
				includeDailyOt = false;
			}
			else
			{
				overtimeSettings = _jobViewModel.Job.WeeklyOvertime;
				askToIncludeDailyOt = true;
				includeDailyOt = !_jobViewModel.Job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations;
			}
		}

		/// <summary>
		/// Copies the dialog's values into the existing settings object rather than replacing it.
		/// After a daily edit the flag falls back to weekly. Both buttons are then redrawn, daily
		/// first, because the weekly text appends the daily-exclusion phrase only when daily
		/// overtime produced text.
		/// </summary>
		public void SetOvertimeSettings(
			OvertimeSettings overtimeSettings, bool includeDailyOt)
		{
			if (_editingDailyOvertime)
			{
				CopyOvertimeSettings(overtimeSettings, _jobViewModel.Job.DailyOvertime);
                _editingDailyOvertime = false;
			}
			else
			{
				CopyOvertimeSettings(overtimeSettings, _jobViewModel.Job.WeeklyOvertime);
				_jobViewModel.Job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = !includeDailyOt;
			}
			var dailyOvertimeExists = PrintOvertimeSettings(_jobViewModel.Job.DailyOvertime,
				overtimeInitiateButton, false);
			var weeklyOvertimeExists = PrintOvertimeSettings(_jobViewModel.Job.WeeklyOvertime,
				weeklyOvertimeInitiateButton, dailyOvertimeExists);
		}

		#endregion

		#region IEditJobPayPeriodDialogController implementation

		/// <summary>
		/// Current pay-period values the dialog starts from.
		/// </summary>
		public void GetPayPeriod(out PaymentFrequency jobPaymentFrequency,
		                         out DateTime? seedDate, out int day1, out int day2)
		{
			jobPaymentFrequency = _jobViewModel.Job.PaymentFrequency;
			seedDate = _jobViewModel.Job.SeedPayPeriodEndDate;
			day1 = _jobViewModel.Job.PayPeriodDay;
			day2 = _jobViewModel.Job.SecondPayPeriodDay;
		}

		/// <summary>
		/// Stores the dialog's pay-period choice, refreshes the view model and redraws the button.
		/// For a biweekly or four-weekly frequency the seed date must be non-null here, because
		/// UpdatePayPeriod reads its Value.
		/// </summary>
		public void SetPayPeriod(PaymentFrequency jobPaymentFrequency, DateTime? seedDate, int day1, int day2)
		{
			_jobViewModel.Job.PaymentFrequency = jobPaymentFrequency;
			_jobViewModel.Job.SeedPayPeriodEndDate = seedDate;
			_jobViewModel.Job.PayPeriodDay = day1;
			_jobViewModel.Job.SecondPayPeriodDay = day2;
			_jobViewModel.UpdateProperties();
			UpdatePayPeriod();
		}

		#endregion

		#region IEditJobTimePerDayDialogController implementation

		/// <summary>
		/// Expected minutes per day, read by the time-per-day dialog.
		/// </summary>
		public int GetExpectedMinutesPerDay()
		{
			return _jobViewModel.Job.ExpectedMinutesWorkedPerDay;
		}

		/// <summary>
		/// Stores the dialog's minutes, then refreshes the view model before the button reads its
		/// TimePerDay string.
		/// </summary>
		public void SetExpectedMinutesPerDay(int minutes)
		{
			_jobViewModel.Job.ExpectedMinutesWorkedPerDay = minutes;
			_jobViewModel.UpdateProperties();
			UpdateTimePerDay();
		}

		#endregion

        #region IEditTagsDialogFragmentController implementation

		/// <summary>
		/// Offers every known entry and job tag as available, with the job's current tags selected.
		/// The HashSet drops names that appear in both lists, and no system tags are offered.
		/// </summary>
		public UserAndSystemTagSet GetTags()
		{
			var availableTagSet = new TagSet(new HashSet<string>(sortedTags.Value), _jobViewModel.Job.TagNames, new HashSet<string>());
			return new UserAndSystemTagSet(availableTagSet, TagSet.Empty);
		}

		/// <summary>
		/// Only user tags are kept; the second set is ignored. UpdateProperties runs before the
		/// button reads TagNames so that the button shows the new selection.
		/// </summary>
		public void SetSelectedTags(HashSet<string> selectedTags, HashSet<string> selectedSystemTags_discarded)
		{
			_jobViewModel.Job.TagNames = selectedTags;
			_jobViewModel.UpdateProperties();
			editTagsButton.Text = _jobViewModel.TagNames;
		}

		#endregion

		#region Init

		/// <summary>
		/// ClearTop means that if this activity is already running in the task, the activities
		/// above it are closed and it comes forward instead of another editor being stacked.
		/// </summary>
		public static Intent CreateIntent(Context context, int jobId)
		{
			var intent = new Intent(context, typeof(EditJobActivity))
				.SetFlags(ActivityFlags.ClearTop);
			intent.PutExtra(ExtraJobIdKey, jobId);
			return intent;
		}

		/// <summary>
		/// Same as CreateIntent plus the copy flag. The given id is the job to copy from, not one
		/// to overwrite.
		/// </summary>
		public static Intent CreateIntentForCopy(Context context, int jobId)
		{
			var intent = new Intent(context, typeof(EditJobActivity))
				.SetFlags(ActivityFlags.ClearTop);
			intent.PutExtra(ExtraJobIdKey, jobId);
			intent.PutExtra(ExtraCopyJobFlagKey, true);
			return intent;
		}

		/// <summary>
		/// Copies both tiers' rates and thresholds field by field onto an existing object, so the
		/// target object itself is kept.
		/// </summary>
		private void CopyOvertimeSettings(OvertimeSettings fromObj, OvertimeSettings toObj)
		{
			toObj.Rate1 = fromObj.Rate1;
			toObj.Rate2 = fromObj.Rate2;
			toObj.NumberOfHoursForOvertime1 = fromObj.NumberOfHoursForOvertime1;
			toObj.NumberOfMinutesForOvertime1 = fromObj.NumberOfMinutesForOvertime1;
			toObj.NumberOfHoursForOvertime2 = fromObj.NumberOfHoursForOvertime2;
			toObj.NumberOfMinutesForOvertime2 = fromObj.NumberOfMinutesForOvertime2;
		}

		/// <summary>
		/// Returns true when another job may not be added and an upsell dialog has been shown;
		/// callers stop their save in that case. Returns false when adding is allowed.
		/// </summary>
		private bool RequireAndShowUpsellIfNeeded()
		{
			var upsellNotNeeded = Entitlements.CanPurchaseAnotherJob();
			if (!upsellNotNeeded)
			{
				// Upsell!
				var upsellDialogFragment = new UpsellDialogFragment(UpsellCategory.AddJob, true);
				upsellDialogFragment.Show(FragmentManager, "upsellDialog");
				return true;
			}

			return false;
		}

		/// <summary>
		/// If a purchase started from the upsell is cancelled, the editor closes without saving.
		/// </summary>
		protected override void InAppPurchaseCancelled()
		{
			base.InAppPurchaseCancelled();
			Finish();
		}

		/// <summary>
		/// Wraps a coordinate and radius into a ClockLocation stamped with the current local time.
		/// </summary>
		private ClockLocation buildLocationCircle(Coordinate2D location, double radius)
		{
			return new ClockLocation(location, radius, DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow));
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Get job info from extra load into viewmodel.
			jobId = Intent.GetIntExtra(ExtraJobIdKey, NoJob);
			isInitiatedFromCopy = Intent.GetBooleanExtra(ExtraCopyJobFlagKey, false);

			SetContentView(Resource.Layout.EditJobLayout);
			View customActionbarView;
			View doneButton;
			// New jobs and copies get the action bar with both cancel and done. Editing an
			// existing job gets only done, and leaving it by back saves instead.
			if (jobId == NoJob || isInitiatedFromCopy)
			{
				FlurryAgent.LogEventOnce(AppConstantStrings.FacadeEdit_add_job);
				customActionbarView = LayoutInflater.Inflate(Resource.Layout.EditJobActionbarLayout, null);
				customActionbarView.FindViewById(Resource.Id.cancelButton).Click += cancelButton_Click;
				doneButton = customActionbarView.FindViewById(Resource.Id.doneButton);
				doneButton.Click += doneButton_Click;

				// Show the custom action bar view and hide the normal Home icon and title.
				ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom | ActionBarDisplayOptions.ShowHome | ActionBarDisplayOptions.ShowTitle);
				ActionBar.SetCustomView(customActionbarView, new ActionBar.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			}
			else
			{
				FlurryAgent.LogEventOnce(AppConstantStrings.FacadeEdit_edit_job);
				customActionbarView = LayoutInflater.Inflate(Resource.Layout.EditJobActionbarLayout_EditJob, null);
				doneButton = customActionbarView.FindViewById(Resource.Id.doneButton);
				doneButton.Click += doneButton_Click;

				// Show the custom action bar view and hide the normal Home icon and title.
				ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom | ActionBarDisplayOptions.ShowHome | ActionBarDisplayOptions.ShowTitle);
				ActionBar.SetCustomView(customActionbarView, new ActionBar.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent));
			}

			// Set correction spinner.
			correctedTimeSpinner = FindViewById<Spinner>(Resource.Id.editJobCorrectedTimeSpinner);
			correctedTimeSpinner.PopulateFromArray(this, CorrectedTimeValues);

			// Set round spinner.
			roundTimeSpinner = FindViewById<Spinner>(Resource.Id.editJobRoundTimeSpinner);
			roundTimeSpinner.PopulateFromArray(this, RoundTimeDisplayValues);

			jobNameEditText = FindViewById<EditText>(Resource.Id.editJobNameEditText);
		    // Done is enabled only while the name has content other than trailing whitespace. For
		    // example, "  " trims to empty and disables it, and an alpha of 0.31 dims the button
		    // in that state.
		    jobNameEditText.TextChanged += (o, e) =>
		    {
		        doneButton.Enabled = jobNameEditText.Text.TrimEnd() != "";
		        doneButton.Alpha = doneButton.Enabled ? 1f : 0.31f;
		    };


			hourlyRateEditText = FindViewById<FormattedDecimalNumberEditText>(Resource.Id.editJobHourlyRateEditText);
			editTagsButton = FindViewById<Button>(Resource.Id.editJobTagsButton);
			setPayPeriodSettingsButton = FindViewById<Button>(Resource.Id.editJobSetPayPeriodButton);
			locationButton = FindViewById<Button>(Resource.Id.editJobLocationButton);

			overtimeInitiateButton = FindViewById<Button>(Resource.Id.editJobSetOvertimeButton);
			weeklyOvertimeInitiateButton = FindViewById<Button>(Resource.Id.editJobSetWeeklyOvertimeButton);

			taxesEditText = FindViewById<FormattedDecimalNumberEditText>(Resource.Id.editJobTaxesEditText);
			payDeductionsEditText = FindViewById<FormattedDecimalNumberEditText>(Resource.Id.editJobPayDeductionsEditText);
			timePerDayButton = FindViewById<Button>(Resource.Id.editJobBindTimeEntryMinutesPerDayButton);

			// Load the viewmodel.
			if (jobId == NoJob)
			{
				// A new job starts from a default Job.
				_jobViewModel = new JobUiView(new Job());
			}
			else
			{
				// An existing job, or the source of a copy, is copied into a fresh Job so that
				// edits stay off the stored instance until SaveJob copies them back.
				var t = HoursTrackerUiModel.GetJob(jobId);
				var copy = new Job();
				Copy(t.Job, copy);
				_jobViewModel = new JobUiView(copy);
			}

			// For a copy, the name gets a suffix ("Site A" becomes "Site A Copy") and jobId is
			// cleared, so saving creates a separate job.
			if (isInitiatedFromCopy)
			{
				// Reset JobId, the copy should be its own even if the original
				// is deleted.
				jobId = NoJob;
				// Append "Copy" to the job name
				_jobViewModel.Job.JobName += " Copy";
				_jobViewModel.UpdateProperties();
			}

			// Update viewmodel from savedInstanceState.
			if (savedInstanceState != null)
			{
				// After recreation the bundle overrides the values just loaded. Job name and
				// rounding are not in the bundle and come from the loaded job.
				_jobViewModel.Job.HourlyRate = savedInstanceState.GetFloat("_jobViewModel.Job.HourlyRate");
				_jobViewModel.Job.TagNames = new HashSet<string>(savedInstanceState.GetStringArray("_jobViewModel.Job.TagNames"));
				_jobViewModel.Job.NetPercentage = savedInstanceState.GetDouble("_jobViewModel.Job.NetPercentage");
				_jobViewModel.Job.PayDeductionAmount = savedInstanceState.GetDouble("_jobViewModel.Job.PayDeductionAmount");

				_editingDailyOvertime = savedInstanceState.GetBoolean("_editingDailyOvertime");

				// Overtime rates are stored as ints and cast back to OvertimeRate.
				_jobViewModel.Job.DailyOvertime.Rate1 = (OvertimeRate)savedInstanceState.GetInt("_jobViewModel.Job.DailyOvertime.Rate1");
				_jobViewModel.Job.DailyOvertime.NumberOfHoursForOvertime1 = savedInstanceState.GetInt("_jobViewModel.Job.DailyOvertime.NumberOfHoursForOvertime1");
				_jobViewModel.Job.DailyOvertime.NumberOfMinutesForOvertime1 = savedInstanceState.GetInt("_jobViewModel.Job.DailyOvertime.NumberOfMinutesForOvertime1");
				_jobViewModel.Job.DailyOvertime.Rate2 = (OvertimeRate)savedInstanceState.GetInt("_jobViewModel.Job.DailyOvertime.Rate2");
				_jobViewModel.Job.DailyOvertime.NumberOfHoursForOvertime2 = savedInstanceState.GetInt("_jobViewModel.Job.DailyOvertime.NumberOfHoursForOvertime2");
				_jobViewModel.Job.DailyOvertime.NumberOfMinutesForOvertime2 = savedInstanceState.GetInt("_jobViewModel.Job.DailyOvertime.NumberOfMinutesForOvertime2");

				_jobViewModel.Job.WeeklyOvertime.Rate1 = (OvertimeRate)savedInstanceState.GetInt("_jobViewModel.Job.WeeklyOvertime.Rate1");
				_jobViewModel.Job.WeeklyOvertime.NumberOfHoursForOvertime1 = savedInstanceState.GetInt("_jobViewModel.Job.WeeklyOvertime.NumberOfHoursForOvertime1");
				_jobViewModel.Job.WeeklyOvertime.NumberOfMinutesForOvertime1 = savedInstanceState.GetInt("_jobViewModel.Job.WeeklyOvertime.NumberOfMinutesForOvertime1");
				_jobViewModel.Job.WeeklyOvertime.Rate2 = (OvertimeRate)savedInstanceState.GetInt("_jobViewModel.Job.WeeklyOvertime.Rate2");
				_jobViewModel.Job.WeeklyOvertime.NumberOfHoursForOvertime2 = savedInstanceState.GetInt("_jobViewModel.Job.WeeklyOvertime.NumberOfHoursForOvertime2");
				_jobViewModel.Job.WeeklyOvertime.NumberOfMinutesForOvertime2 = savedInstanceState.GetInt("_jobViewModel.Job.WeeklyOvertime.NumberOfMinutesForOvertime2");
				_jobViewModel.Job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = savedInstanceState.GetBoolean("_jobViewModel.Job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations");

				_jobViewModel.Job.PaymentFrequency = (PaymentFrequency)savedInstanceState.GetInt("_jobViewModel.Job.PaymentFrequency");
				// A stored 0 stands for no seed date, matching what OnSaveInstanceState writes
				// when SeedPayPeriodEndDate is null.
				var seedDateRaw = savedInstanceState.GetDouble("_jobViewModel.Job.SeedPayPeriodEndDate");
				_jobViewModel.Job.SeedPayPeriodEndDate = seedDateRaw != 0 ? DateTimeHelper.DateFromUnixTimestamp(seedDateRaw) : (DateTime?) null;
				_jobViewModel.Job.PayPeriodDay = savedInstanceState.GetInt("_jobViewModel.Job.PayPeriodDay");
				_jobViewModel.Job.SecondPayPeriodDay = savedInstanceState.GetInt("_jobViewModel.Job.SecondPayPeriodDay");

				_jobViewModel.Job.ExpectedMinutesWorkedPerDay = savedInstanceState.GetInt("_jobViewModel.Job.ExpectedMinutesWorkedPerDay");

				// The circle radius here is the value saved from LocationAccuracy, mirroring how
				// Copy builds the circle from Coordinate and LocationAccuracy.
				_jobViewModel.Job.ForceSetLocation(buildLocationCircle(
					savedInstanceState.GetLocationCoordinate2D("_jobViewModel.Job.Coordinate"),
					savedInstanceState.GetDouble("_jobViewModel.Job.LocationRadius")));
				// LocationRadius uses a string-table key, the same one OnSaveInstanceState writes.
				_jobViewModel.Job.LocationRadius = savedInstanceState.GetDouble(StringTable.GetText(7614));
				_jobViewModel.Job.LocationShouldAutoUpdate = savedInstanceState.GetBoolean("_jobViewModel.Job.LocationShouldAutoUpdate");
				_jobViewModel.UpdateProperties();
			}

			createLazyTagList();

			setupClickHandlers();
			// Update controls from viewmodel.
			update_controls();
			// Only unsaved jobs (new jobs or copies) focus the name field and check entitlement.
			// The check is skipped when the activity is recreated, so the upsell is not shown
			// again then.
			if (jobId == NoJob)
			{
				jobNameEditText.RequestFocus();
				if (savedInstanceState == null)
				{
					RequireAndShowUpsellIfNeeded();
				}
			}
		}

		/// <summary>
		/// Lists entry tag names followed by job tag names. With PublicationOnly, concurrent first
		/// reads may each run the factory, but only one result is kept.
		/// </summary>
		private void createLazyTagList()
		{
			sortedTags = new Lazy<string[]>(() => new List<string>(AppContext.SharedDataManager.GetEntryTagNames()).Concat(AppContext.SharedDataManager.GetJobTagNames()).ToArray(), LazyThreadSafetyMode.PublicationOnly);
		}

		/// <summary>
		/// Text fields and spinners are flushed into the Job first, so the bundle holds what is on
		/// screen.
		/// </summary>
		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			// Update viewmodel from controls.
			SaveInputsToViewModel();

			// Update savedInstanceState.
			outState.PutFloat("_jobViewModel.Job.HourlyRate", _jobViewModel.Job.HourlyRate);
			// A null tag set is saved as an empty array, so restoring always yields a non-null
			// set.
			outState.PutStringArray("_jobViewModel.Job.TagNames", EnumerableExtensions.NullToEmpty(_jobViewModel.Job.TagNames).ToArray());
			outState.PutDouble("_jobViewModel.Job.NetPercentage", _jobViewModel.Job.NetPercentage);
			outState.PutDouble("_jobViewModel.Job.PayDeductionAmount", _jobViewModel.Job.PayDeductionAmount);

			outState.PutBoolean("_editingDailyOvertime", _editingDailyOvertime);

			outState.PutInt("_jobViewModel.Job.DailyOvertime.Rate1", (int)_jobViewModel.Job.DailyOvertime.Rate1);
			outState.PutInt("_jobViewModel.Job.DailyOvertime.NumberOfHoursForOvertime1", _jobViewModel.Job.DailyOvertime.NumberOfHoursForOvertime1);
			outState.PutInt("_jobViewModel.Job.DailyOvertime.NumberOfMinutesForOvertime1", _jobViewModel.Job.DailyOvertime.NumberOfMinutesForOvertime1);
			outState.PutInt("_jobViewModel.Job.DailyOvertime.Rate2", (int)_jobViewModel.Job.DailyOvertime.Rate2);
			outState.PutInt("_jobViewModel.Job.DailyOvertime.NumberOfHoursForOvertime2", _jobViewModel.Job.DailyOvertime.NumberOfHoursForOvertime2);
			outState.PutInt("_jobViewModel.Job.DailyOvertime.NumberOfMinutesForOvertime2", _jobViewModel.Job.DailyOvertime.NumberOfMinutesForOvertime2);

			outState.PutInt("_jobViewModel.Job.WeeklyOvertime.Rate1", (int)_jobViewModel.Job.WeeklyOvertime.Rate1);
			outState.PutInt("_jobViewModel.Job.WeeklyOvertime.NumberOfHoursForOvertime1", _jobViewModel.Job.WeeklyOvertime.NumberOfHoursForOvertime1);
			outState.PutInt("_jobViewModel.Job.WeeklyOvertime.NumberOfMinutesForOvertime1", _jobViewModel.Job.WeeklyOvertime.NumberOfMinutesForOvertime1);
			outState.PutInt("_jobViewModel.Job.WeeklyOvertime.Rate2", (int)_jobViewModel.Job.WeeklyOvertime.Rate2);
			outState.PutInt("_jobViewModel.Job.WeeklyOvertime.NumberOfHoursForOvertime2", _jobViewModel.Job.WeeklyOvertime.NumberOfHoursForOvertime2);
			outState.PutInt("_jobViewModel.Job.WeeklyOvertime.NumberOfMinutesForOvertime2", _jobViewModel.Job.WeeklyOvertime.NumberOfMinutesForOvertime2);
			outState.PutBoolean("_jobViewModel.Job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations", _jobViewModel.Job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations);

			outState.PutInt("_jobViewModel.Job.PaymentFrequency", (int)_jobViewModel.Job.PaymentFrequency);
			// A null seed date is written as 0.
			outState.PutDouble("_jobViewModel.Job.SeedPayPeriodEndDate",
				_jobViewModel.Job.SeedPayPeriodEndDate.HasValue
				? _jobViewModel.Job.SeedPayPeriodEndDate.Value.ToUnixTimestamp() : 0);
			outState.PutInt("_jobViewModel.Job.PayPeriodDay", _jobViewModel.Job.PayPeriodDay);
			outState.PutInt("_jobViewModel.Job.SecondPayPeriodDay", _jobViewModel.Job.SecondPayPeriodDay);

			outState.PutInt("_jobViewModel.Job.ExpectedMinutesWorkedPerDay", _jobViewModel.Job.ExpectedMinutesWorkedPerDay);

			// The coordinate and LocationAccuracy are saved so that OnCreate can rebuild the
			// location circle.
			outState.PutLocationCoordinate2D("_jobViewModel.Job.Coordinate", _jobViewModel.Job.Coordinate);
			outState.PutDouble("_jobViewModel.Job.LocationRadius", _jobViewModel.Job.LocationAccuracy);
			outState.PutDouble(StringTable.GetText(7614), _jobViewModel.Job.LocationRadius);
			outState.PutBoolean("_jobViewModel.Job.LocationShouldAutoUpdate", _jobViewModel.Job.LocationShouldAutoUpdate);
		}

		/// <summary>
		/// Handles the location editor's result, using request code 1 from
		/// GetBackgroundLocationPermission. A result carrying a different job id is ignored;
		/// unsaved jobs send NoJob and match on return. Missing extras fall back to an accuracy of
		/// 500, a radius of 1000 and auto-update on.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent intent)
		{
			base.OnActivityResult(requestCode, resultCode, intent);
			if (requestCode == 1 && resultCode == Result.Ok)
			{
				if (intent.GetIntExtra(EditJobLocationActivity.JobIdExtra, NoJob) != jobId)
				{
					AndroidLog.Warn("EditJobActivity.OnActivityResult", "Job ID mismatch in result intent, ignoring result.");
					return;
				}

				var radius = intent.GetDoubleExtra(EditJobLocationActivity.AccuracyExtra, 500d);
				var locationCoordinate = intent.GetLocationCoordinate2DExtra(EditJobLocationActivity.CoordinateExtra);
				_jobViewModel.Job.ForceSetLocation(buildLocationCircle(locationCoordinate, radius));
				_jobViewModel.Job.LocationRadius = intent.GetDoubleExtra(StringTable.GetText(8686), 1000d);
				_jobViewModel.Job.LocationShouldAutoUpdate = intent.GetBooleanExtra(EditJobLocationActivity.ShouldAutoUpdateExtra, true);

				_jobViewModel.UpdateProperties();
				UpdateLocationButton();
			}
		}

		/// <summary>
		/// Opens the location editor only when location permission is held. Otherwise it shows an
		/// explanation dialog tagged PermissionRequestTag, and dismissing that dialog leads to
		/// RequestLocationPermissions in DialogDidDismiss. The name passed falls back from the view
		/// model to the text box to "Unnamed".
		/// </summary>
		void GetBackgroundLocationPermission()
		{
			if (HTApplication.HasLocationPermissions())
			{
				StartActivityForResult(EditJobLocationActivity
					.CreateIntent(
						this,
						jobId,
						StringExtensions.EmptyToNull(_jobViewModel.JobName) ?? StringExtensions.EmptyToNull(jobNameEditText.Text) ?? "Unnamed",
						_jobViewModel.Job.Coordinate,
						_jobViewModel.Job.LocationAccuracy,
						_jobViewModel.Job.LocationRadius,
						_jobViewModel.Job.LocationShouldAutoUpdate),
				1);
			}
			else
			{
				var explainDialog = HoursTrackerActivity.CreateExplainPermissionsRequiredDialog(this, PermissionRequestTag);
				explainDialog.Show(FragmentManager, "explain_perms");
			}
		}

		/// <summary>
		/// Wires the buttons to their dialogs and the three formatted number fields to the Job.
		/// </summary>
		private void setupClickHandlers()
		{
			locationButton.Click += delegate { GetBackgroundLocationPermission(); };
			timePerDayButton.Click += delegate { new EditJobTimePerDayDialogFragment().Show(FragmentManager, StringTable.GetText(28084)); };
		    editTagsButton.Click +=
		        delegate { new EditTagsDialogFragment().Show(FragmentManager, EditTagsViewModel.DialogTag); };

			// Position 0 of the corrected-time spinner hides the round-time spinner. It keeps its
			// space because it is Invisible, not Gone.
			correctedTimeSpinner.ItemSelected += (sender, e) => {
				roundTimeSpinner.Visibility = correctedTimeSpinner.SelectedItemPosition == 0 ? ViewStates.Invisible : ViewStates.Visible;
			};

			// The tier flag is set before the dialog is shown, because the dialog reads it through
			// GetOvertimeSettings.
			overtimeInitiateButton.Click += (sender, args) => {
				_editingDailyOvertime = true;
				new EditJobOvertimeSettingsDialogFragment().Show(FragmentManager, StringTable.GetText(28147));
			};
			weeklyOvertimeInitiateButton.Click += (sender, args) => {
				_editingDailyOvertime = false;
				new EditJobOvertimeSettingsDialogFragment().Show(FragmentManager, StringTable.GetText(28206));
			};

			// Each Init takes a raw-value getter, a display-string getter, a setter that writes
			// the Job and refreshes the view model, and two digit counts. The hourly rate uses the
			// currency's decimal digits for both counts.
			hourlyRateEditText.Init(
				() => _jobViewModel.Job.HourlyRate,
				() => _jobViewModel.HourlyRate,
				a =>
				{
					_jobViewModel.Job.HourlyRate = (float)a;
					_jobViewModel.UpdateProperties();
				},
				AppServices.SharedInstance.MoneyFormattingCulture.NumberFormat.CurrencyDecimalDigits,
				AppServices.SharedInstance.MoneyFormattingCulture.NumberFormat.CurrencyDecimalDigits);
			setPayPeriodSettingsButton.Click += delegate { new EditJobPayPeriodDialogFragment().Show(FragmentManager, StringTable.GetText(28267)); };
			// Taxes are shown as 100 minus NetPercentage and stored back the same way. For
			// example, entering 20 stores a NetPercentage of 80.
			taxesEditText.Init(
				() => 100 - _jobViewModel.Job.NetPercentage,
				() => _jobViewModel.TaxPercentage,
				d =>
				{
					_jobViewModel.Job.NetPercentage = 100 - (double)d;
					_jobViewModel.UpdateProperties();
				},
				0,
				2);
			payDeductionsEditText.Init(
				() => _jobViewModel.Job.PayDeductionAmount,
				() => _jobViewModel.PayDeduction,
				d =>
				{
					_jobViewModel.Job.PayDeductionAmount = (double)d;
					_jobViewModel.UpdateProperties();
				},
				AppServices.SharedInstance.MoneyFormattingCulture.NumberFormat.CurrencyDecimalDigits,
				AppServices.SharedInstance.MoneyFormattingCulture.NumberFormat.CurrencyDecimalDigits);
		}

		/// <summary>
		/// Copies every edited field from one Job onto another. It is used both to detach the
		/// editing copy and to write edits back. Tags get a new set so the two jobs do not share
		/// one, and the location is rebuilt from Coordinate and LocationAccuracy with a fresh
		/// timestamp.
		/// </summary>
		public void Copy(Job fromJob, Job toJob)
		{
			CopyOvertimeSettings(fromJob.DailyOvertime, toJob.DailyOvertime);
			CopyOvertimeSettings(fromJob.WeeklyOvertime, toJob.WeeklyOvertime);
			toJob.DurationIncrement = fromJob.DurationIncrement;
			toJob.DurationRoundingStrategy = fromJob.DurationRoundingStrategy;
			toJob.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = fromJob.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations;
			toJob.ExpectedMinutesWorkedPerDay = fromJob.ExpectedMinutesWorkedPerDay;
			toJob.HourlyRate = fromJob.HourlyRate;
			toJob.JobName = fromJob.JobName;
			toJob.NetPercentage = fromJob.NetPercentage;
			toJob.PayDeductionAmount = fromJob.PayDeductionAmount;
			toJob.PayPeriodDay = fromJob.PayPeriodDay;
			toJob.PaymentFrequency = fromJob.PaymentFrequency;
			toJob.SecondPayPeriodDay = fromJob.SecondPayPeriodDay;
			toJob.SeedPayPeriodEndDate = fromJob.SeedPayPeriodEndDate;
			toJob.TagNames = fromJob.TagNames == null ? null : new HashSet<string>(fromJob.TagNames);
			var c = buildLocationCircle(fromJob.Coordinate, fromJob.LocationAccuracy);
			toJob.ForceSetLocation(c);
			toJob.LocationRadius = fromJob.LocationRadius;
			toJob.LocationShouldAutoUpdate = fromJob.LocationShouldAutoUpdate;
		}


		/// <summary>
		/// Back on an existing job saves the edits and confirms with a toast; for a new job or a
		/// copy nothing is saved. Unlike done, back shows no hourly-rate prompt, name prompt or
		/// upsell.
		/// </summary>
		public override void OnBackPressed()
		{
			if (jobId != NoJob)
			{
				SaveJob();
			    Toast.MakeText(ApplicationContext, AppConstantStrings.Toast_job_saved, ToastLength.Short).Show();
			}
			else
			{
			    resetToast();
			}

			base.OnBackPressed();
		}


		/// <summary>
		/// Toast telling the user that leaving discarded the pending job.
		/// </summary>
		private void resetToast()
		{
			Toast.MakeText(ApplicationContext, AppConstantStrings.Toast_no_changes_saved, ToastLength.Short).Show();
		}

		/// <summary>
		/// Cancel exists only on the new/copy action bar and discards the pending job.
		/// </summary>
		void cancelButton_Click(object sender, EventArgs e)
		{

			resetToast();

			Finish();
		}

		/// <summary>
		/// Checks run in this order: inputs are flushed; a changed hourly rate on an existing job
		/// hands off to the rate dialog, which saves and finishes through its callbacks; an empty
		/// name blocks with an alert; and a new job may be stopped by the upsell. Only when all of
		/// these pass is the job saved and the activity closed.
		/// </summary>
		void doneButton_Click(object sender, EventArgs e)
		{
			SaveInputsToViewModel();
			if (jobId != NoJob)
			{
				// Compared against the stored job, which still has the old rate because edits live
				// on the detached copy.
				var jobOriginalCopyForHourlyRateCheck = HoursTrackerUiModel.GetJob(jobId).Job;
				if (jobOriginalCopyForHourlyRateCheck.HourlyRate != _jobViewModel.Job.HourlyRate)
				{
                    new ChangeJobHourlyRateDialogFragment().Show(FragmentManager, StringTable.GetText(27194));
                    return;
				}
			}

			if (string.IsNullOrWhiteSpace(_jobViewModel.Job.JobName))
			{
			    // Give me a name fool.
				var builder = new AlertDialog.Builder(this);
				builder.SetTitle("Wait!");
				builder.SetMessage("What's it called?!");
                builder.SetPositiveButton("Ok", (sender1, args) => { });
                builder.Create().Show();
				return;
			}

			if (jobId == NoJob)
			{
				if (RequireAndShowUpsellIfNeeded())
				{
					// InitiatingUpsell!
					return;
				}
			}

			SaveJob();
			Finish();
		}

		/// <summary>
		/// Flushes inputs again and refuses to persist a blank name, showing a toast whose text
		/// depends on whether the job is new or existing. Callers that finish afterwards then close
		/// without saving. A new job's Job object is persisted as is; for an existing job the edits
		/// are copied onto the stored instance, which is then persisted. Tag cleanup runs after
		/// either persist.
		/// </summary>
		private void SaveJob()
		{
			SaveInputsToViewModel();
			if (string.IsNullOrWhiteSpace(_jobViewModel.Job.JobName))
			{
				Toast.MakeText(this, jobId == NoJob ? StringTable.GetText(27484) : StringTable.GetText(27363), ToastLength.Long).Show();
				return;
			}

			if (jobId == NoJob)
			{
				SharedJobFacade.SharedInstance.Persist(_jobViewModel.Job);
			}
			else
			{
				var originalJob = HoursTrackerUiModel.GetJob(jobId).Job;
				Copy(_jobViewModel.Job, originalJob);
				SharedJobFacade.SharedInstance.Persist(originalJob);
			}

			SharedJobFacade.SharedInstance.RemoveUnusedJobTags();
		}

		/// <summary>
		/// The only place the name, the rounding choice and the three number fields move from the
		/// controls into the Job. The name is trimmed at both ends, and the spinner positions
		/// become a PayType and an increment from RoundTimeValues.
		/// </summary>
		private void SaveInputsToViewModel()
		{
			_jobViewModel.Job.JobName = jobNameEditText.Text.Trim();

			_jobViewModel.Job.DurationRoundingStrategy = (PayType)correctedTimeSpinner.SelectedItemPosition;
			_jobViewModel.Job.DurationIncrement = RoundTimeValues[roundTimeSpinner.SelectedItemPosition];

			hourlyRateEditText.AssignValue();
			taxesEditText.AssignValue();
			payDeductionsEditText.AssignValue();
		}

		#endregion

		#region Update

		/// <summary>
		/// Pushes the view model into every control. Daily overtime is drawn before weekly because
		/// the weekly text depends on whether daily produced any. An increment missing from
		/// RoundTimeValues gives IndexOf -1, which Math.Max turns into position 0.
		/// </summary>
		private void update_controls()
		{
			jobNameEditText.Text = _jobViewModel.Job.JobName;
			hourlyRateEditText.Text = _jobViewModel.HourlyRate;
			editTagsButton.Text = _jobViewModel.TagNames;

			UpdateTimePerDay();
			UpdateLocationButton();

			var dailyOvertimeExists = PrintOvertimeSettings(_jobViewModel.Job.DailyOvertime,
				overtimeInitiateButton, false);
			var weeklyOvertimeExists = PrintOvertimeSettings(_jobViewModel.Job.WeeklyOvertime,
				weeklyOvertimeInitiateButton, dailyOvertimeExists);

			correctedTimeSpinner.SetSelection((int)_jobViewModel.Job.DurationRoundingStrategy, false);

			var indexOfRoundTime = Array.IndexOf(RoundTimeValues, _jobViewModel.Job.DurationIncrement);
			roundTimeSpinner.SetSelection(Math.Max(0, indexOfRoundTime), false);

			// Matches the spinner handler: no rounding hides the increment choice.
			if (_jobViewModel.Job.DurationRoundingStrategy == PayType.None)
			{
				roundTimeSpinner.Visibility = ViewStates.Invisible;
			}

			UpdatePayPeriod();

			taxesEditText.Text = _jobViewModel.TaxPercentage;
			payDeductionsEditText.Text = _jobViewModel.PayDeduction;
		}

		/// <summary>
		/// Builds the pay-period button text as a plain label followed by the chosen value in a
		/// smaller grey span. Weekly treats PayPeriodDay as a DayOfWeek number, semi-monthly shows
		/// both days as ordinals and monthly shows one ordinal. The biweekly and four-weekly cases
		/// show the seed date's weekday, and any other frequency throws.
		/// </summary>
		private void UpdatePayPeriod()
		{
			var spannable = new SpannableStringBuilder();
			switch (_jobViewModel.Job.PaymentFrequency)
			{
				case PaymentFrequency.Weekly:
					spannable.Append(StringTable.GetText(27595));
					var selectedPeriodStart = spannable.Length();
					spannable.Append(
						string.Format(StringTable.GetText(27608), ((DayOfWeek)_jobViewModel.Job.PayPeriodDay).DayOfWeekAsString()));
					SetSpanForSelectedValue(spannable, selectedPeriodStart);
					break;
				case PaymentFrequency.BiWeekly:
					spannable.Append(StringTable.GetText(27653));
					PrintSeedDate(spannable);
					break;
				case PaymentFrequency.SemiMonthly:
					spannable.Append(StringTable.GetText(27684));
					var selectedPeriodStart2 = spannable.Length();

					spannable.Append(
						string.Format(StringTable.GetText(27715), _jobViewModel.Job.PayPeriodDay.ToOrdinal(), _jobViewModel.Job.SecondPayPeriodDay.ToOrdinal()));
					SetSpanForSelectedValue(spannable, selectedPeriodStart2);
					break;
				case PaymentFrequency.Monthly:
					spannable.Append(StringTable.GetText(27778));
					var selectedPeriodStart3 = spannable.Length();
					spannable.Append(
						string.Format(StringTable.GetText(27793), _jobViewModel.Job.PayPeriodDay.ToOrdinal()));
					SetSpanForSelectedValue(spannable, selectedPeriodStart3);
					break;
				case PaymentFrequency.EveryFourWeeks:
					spannable.Append(StringTable.GetText(27840));
					PrintSeedDate(spannable);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			setPayPeriodSettingsButton.SetText(spannable, TextView.BufferType.Spannable);
		}

		/// <summary>
		/// Appends the seed date's weekday followed by "s" and styles it. SeedPayPeriodEndDate must
		/// be set, since reading .Value throws on null.
		/// </summary>
		private void PrintSeedDate(SpannableStringBuilder builder)
		{
			var startPos = builder.Length();
			builder.Append(
				$"{_jobViewModel.Job.SeedPayPeriodEndDate.Value.DayOfWeek.DayOfWeekAsString()}s");
			SetSpanForSelectedValue(builder, startPos, builder.Length());
		}

		/// <summary>
		/// Styles the text from start to its current end.
		/// </summary>
		private void SetSpanForSelectedValue(Android.Text.ISpannable spannable, int start)
		{
			SetSpanForSelectedValue(spannable, start, spannable.Length());
		}

		/// <summary>
		/// Applies grey at 80% size to the range, with flags 0.
		/// </summary>
		private void SetSpanForSelectedValue(Android.Text.ISpannable spannable, int start, int end)
		{
			spannable.SetSpan(new ForegroundColorSpan(Color.Rgb(100, 100, 100)), start, end, 0);
			spannable.SetSpan(new RelativeSizeSpan(0.8f), start, end, 0);
		}

		/// <summary>
		/// Maps a rate to its short label and converts hours and minutes to fractional hours for
		/// the formatter; for example, 7 hours 45 minutes becomes 7.75. NoOvertime yields a null
		/// duration, which callers use to skip that tier. Unknown rates throw.
		/// </summary>
		private void formatDuration(OvertimeRate unit,
			int hours, int minutes,
			out string rateString,
			out string durationString)
		{
			switch (unit)
			{
				case OvertimeRate.NoOvertime:
					rateString = "No";
					break;
				case OvertimeRate.TimeAndAHalf:
					rateString = "1.5x";
					break;
				case OvertimeRate.DoubleTime:
					rateString = "2x";
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			if (unit == OvertimeRate.NoOvertime)
			{
				durationString = null;
				return;
			}

			durationString = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(hours + minutes / 60m);
		}

        /// <summary>
        /// Writes one tier's summary onto its button and returns whether any text was produced.
        /// Each tier with a rate contributes "rate after duration", joined by " and " when both
        /// tiers do. When hasDailyOt is true, a phrase about whether daily overtime is excluded is
        /// appended in a smaller, differently coloured span. A null settings object, or two
        /// NoOvertime tiers, clears the button and returns false.
        /// </summary>
        private bool PrintOvertimeSettings(OvertimeSettings ot, Button otDisplayButton, bool hasDailyOt)
        {
            if (ot != null)
            {

                var rate1RateStr = "";
                var rate1DurationStr = "";
                formatDuration(ot.Rate1, ot.NumberOfHoursForOvertime1, ot.NumberOfMinutesForOvertime1, out rate1RateStr, out rate1DurationStr);

                var rate2RateStr = "";
                var rate2DurationStr = "";
                formatDuration(ot.Rate2, ot.NumberOfHoursForOvertime2, ot.NumberOfMinutesForOvertime2, out rate2RateStr, out rate2DurationStr);

	            var otExplain = "";
	            if (rate1DurationStr != null)
	            {
					otExplain = $"{rate1RateStr} after {rate1DurationStr}";
	            }
	            if (rate2DurationStr != null)
	            {
		            if (otExplain.Length > 0)
		            {
			            otExplain += " and ";
		            }
					otExplain += $"{rate2RateStr} after {rate2DurationStr}";
	            }
		            
                if (otExplain.Length == 0)
                {
                    otDisplayButton.Text = "";
                }
                else
                {
                    var excludeDailyOtExplainStartPosition = -1;
                    if (hasDailyOt)
                    {
	                    excludeDailyOtExplainStartPosition = otExplain.Length;
	                    otExplain = otExplain + " and " +
		                    (_jobViewModel.Job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations ? StringTable.GetText(28028) : StringTable.GetText(27987));
                    }

                    var builder = new SpannableString(otExplain);

					// Every occurrence of a fixed string-table phrase in the text is greyed.
					foreach (var range in otExplain.RangesOf(StringTable.GetText(28073))) {
                        builder.SetSpan(new ForegroundColorSpan(Color.Rgb(100, 100, 100)), range.Item1, range.Item2, 0);
                    }

                    // The start is set only when text already existed, so it is above 0 whenever
                    // it was set.
                    if (excludeDailyOtExplainStartPosition > 0)
                    {
						builder.SetSpan(new ForegroundColorSpan(Color.Rgb(82, 102, 145)), excludeDailyOtExplainStartPosition, otExplain.Length, 0);
                        builder.SetSpan(new RelativeSizeSpan(0.8f), excludeDailyOtExplainStartPosition, otExplain.Length, 0);
                    }

                    otDisplayButton.SetText(builder, TextView.BufferType.Spannable);

                    return true;
                }
            }
            else
            {
                otDisplayButton.Text = "";
            }
			
            return false;
	    }

		#endregion

		#region IGenericDialogFragmentController implementation

		/// <summary>
		/// Dismissing the explanation dialog with tag 5 (PermissionRequestTag) requests location
		/// permission, whichever button closed it. Other tags are ignored.
		/// </summary>
		public void DialogDidDismiss(int tag, GenericDialogButton buttonType)
		{
			if (tag == 5) {
				RequestLocationPermissions ();
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Shows the view model's TimePerDay string; callers refresh the view model first.
		/// </summary>
		private void UpdateTimePerDay()
		{
			timePerDayButton.Text = _jobViewModel.TimePerDay;
		}

		/// <summary>
		/// Shows the view model's LocationSummary; callers refresh the view model first.
		/// </summary>
		private void UpdateLocationButton()
		{
			locationButton.Text = _jobViewModel.LocationSummary;
		}

		#endregion
	}
}
