/*
 * Lets the user edit a job that is clocked in or paused: its clock-in time, its pause (clock-out)
 * time, its tags, its comment, and its breaks and adjustments. OnCreate loads the editing state
 * either from the saved bundle or from the job named in the intent, and copies it into a TimeEntry
 * that the tag dialog and the AdjustmentsHelper work on. The time picker, tag and duration dialogs
 * report back through the controller interfaces this class implements. When the activity pauses or
 * the user cancels, UpdateModelFromUi writes the edits back into the job and persists it.
 * OnSaveInstanceState writes the same bundle keys that OnCreate reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using NodaTime;
using HoursTrackerApp.GAndroid.Entries;
using HoursTrackerApp.GAndroid.Model;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Payload;

namespace HoursTrackerApp.GAndroid.Jobs
{
	using Android.Content;

	[Activity (Label = "Edit Clock In")]			
	public class EditClockInActivity: DataManagerActivity, IEditTimeEntryTimePickerController, IValidatedTimePickerController, IEditTagsDialogFragmentController, IEditDurationDialogController
	{
		/// <summary>
		/// Key for the job id in both the intent extra and the bundle; it also prefixes every other
		/// bundle key this activity writes.
		/// </summary>
		const string JobIdPropertyName = "EditClockInActivity_jobId";
		/// <summary>
		/// Each picker carries one of these tags so TimePickerDone can tell which field the picked
		/// time belongs to.
		/// </summary>
		const int DialogFragmentTag_ClockInDialogTag = 0;
		const int DialogFragmentTag_ClockOutDialogTag = 1;

		int? m_jobId;
		string m_comment;
		/// <summary>
		/// Clock state captured when the screen opened; UpdateUiFromModel uses it to choose the
		/// clock-out label text.
		/// </summary>
		JobClockState m_editingJobClockState;
		DateTime m_clockInDate;
		/// <summary>
		/// Null when the job has no current pause start; in that case the clock-out button and
		/// label are hidden.
		/// </summary>
		DateTime? m_clockOutDate;
		
		EditText m_comments;
		Button m_clockInDateButton, m_clockOutDateButton, m_tagsButton, m_addAdjustmentButton, m_addBreakButton;
		ScrollView m_jobDetailsScrollview;
		TextView m_clockOutLabel;
        
		Job m_job;
        /// <summary>
        /// Working copy of the entry; it holds the selected tags and the adjustments until they are
        /// copied back into the job.
        /// </summary>
        TimeEntry m_timeClockEntryBuilder;
		/// <summary>
		/// Shared tag names are loaded once, on the first GetTags call.
		/// </summary>
		Lazy<string[]> m_sharedTagNames;

        AdjustmentsHelper m_adjustmentsHelper;

        public EditClockInActivity ()
		{

		}
		
		public DateTime? GetMinimumDateTime (ValidatedTimePickerDialogFragment picker)
		{
			return null;
		}

		public DateTime? GetMaximumDateTime (ValidatedTimePickerDialogFragment picker)
		{
			return null;
		}

		public string GetSelectedDateTimeDetail (EditTimeEntryTimePicker picker, DateTime selectedDateTime)
		{
			return null;
		}

		/// <summary>
		/// When the helper has a break index set, the picked time belongs to a break and is handed
		/// to the helper; otherwise the dialog tag decides whether the clock-in or the clock-out
		/// time changes.
		/// </summary>
		public void TimePickerDone (ValidatedTimePickerDialogFragment picker, DateTime pickedDateTime)
		{
            if (m_adjustmentsHelper.EditingBreakIndex != null)
            {
                m_adjustmentsHelper.TimePickerDone(picker, pickedDateTime);
                return;
            }

			if (picker.DialogFragmentTag == DialogFragmentTag_ClockInDialogTag)
			{
				m_clockInDate = pickedDateTime;
			}
			else if (picker.DialogFragmentTag == DialogFragmentTag_ClockOutDialogTag)
			{
				m_clockOutDate = pickedDateTime;
			}
			
			UpdateUiFromModel ();
		}
        
		public UserAndSystemTagSet GetTags ()
		{
			// Offers every shared tag name, marks the entry's current tags as selected, and uses
			// an empty set when the job has no tags of its own.
			return new UserAndSystemTagSet (new TagSet (new HashSet<string> (m_sharedTagNames.Value), m_timeClockEntryBuilder.TagNames, m_job.TagNames ?? new HashSet<string> ()));
		}

		/// <summary>
		/// Only the user tags are kept; the system tag selection is ignored.
		/// </summary>
		public void SetSelectedTags (HashSet<string> selectedTags, HashSet<string> selectedSystemTags_discarded)
		{
			m_timeClockEntryBuilder.TagNames = selectedTags;
			UpdateUiFromModel ();
		}
				
		public decimal GetDuration ()
		{
            return m_adjustmentsHelper.GetDuration();
		}
		
		public string GetSelectedDurationDetail (EditDurationDialogFragment dialogFragment, decimal fractionalHours)
		{
			return null;
		}
		
		public void SetDuration (decimal fractionalHours)
		{
            m_adjustmentsHelper.SetDuration(fractionalHours);
		}

        /// <summary>
        /// The intent carries only the job id; OnCreate closes the activity when the id is missing.
        /// </summary>
        public static Intent CreateIntent(Context context, int jobId)
        {
            var intent = new Intent(context, typeof(EditClockInActivity));
            Intent intent2 = intent.PutExtra(JobIdPropertyName, jobId);
            return intent;
        }

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
						
			TimeAdjustment[] adjustments = null;
			HashSet<string> tagNames = null;
			
			if (savedInstanceState != null)
			{
				// On restore the job is looked up again by id, and the edited values come from the
				// bundle instead of the job.
				m_jobId = savedInstanceState.GetInt (JobIdPropertyName);
                m_job = HoursTrackerUiModel.GetJob(m_jobId.Value).Job;
				m_editingJobClockState = (JobClockState)savedInstanceState.GetInt (JobIdPropertyName + "_editingJobClockState");
				m_clockOutDate = savedInstanceState.GetDateTime(JobIdPropertyName + "_editingJobClockOutDate");
				m_comment = savedInstanceState.GetString (JobIdPropertyName + "_comment");
				// The clock-in date must be in the bundle; Value throws if it is absent.
				m_clockInDate = savedInstanceState.GetDateTime(JobIdPropertyName + "_editingJobClockInDate").Value;
				tagNames = new HashSet<string> (savedInstanceState.GetStringArray (JobIdPropertyName + "_tagNames"));
	
                AdjustmentsInstanceState adjustmentsState = new AdjustmentsInstanceState(savedInstanceState);
                adjustments = adjustmentsState.Adjustments.ToArray();
			}
			else
			{
				// int.MinValue stands for a missing extra, so a launch without a job id ends the
				// activity at once.
				m_jobId = Intent.GetIntExtra (JobIdPropertyName, int.MinValue);
				if (m_jobId == int.MinValue)
				{
					Finish();
					return;
				}
				
				m_job = HoursTrackerUiModel.GetJob (m_jobId.Value).Job;
				// A clocked-out job has no running clock-in to edit, so the activity closes.
				if (m_job.ClockState == JobClockState.ClockedOut)
				{
					Finish ();
					return;
				}

				m_editingJobClockState = m_job.ClockState;
				// The job's current pause start becomes the clock-out date; it stays null when the
				// job is not paused.
				m_clockOutDate = m_job.CurrentPauseDateTimeStarted;
				m_comment = m_job.Comment;
				m_clockInDate = m_job.CurrentDateTimeStarted.Value;
				tagNames = m_job.CurrentTagNames ?? new HashSet<string> ();

                if (m_job.CurrentAdjustments != null)
                {
                    adjustments = m_job.CurrentAdjustments.ToArray();
                }
			}

			// The entry runs from the clock-in time to the moment the screen was created.
			m_timeClockEntryBuilder = new TimeEntry(m_job);
			m_timeClockEntryBuilder.DateTimeStarted = m_clockInDate;
			m_timeClockEntryBuilder.DateTimeEnded = DateTime.UtcNow;
			m_timeClockEntryBuilder.TagNames = tagNames;
            if (adjustments != null)
			{
                m_timeClockEntryBuilder.AddAdjustments(adjustments);
			}
            
			// With PublicationOnly, concurrent first reads may each run the loader, but only one
			// result is kept.
			m_sharedTagNames = new Lazy<string[]> (AppContext.SharedDataManager.GetEntryTagNames, LazyThreadSafetyMode.PublicationOnly);

			SetContentView (Resource.Layout.EditClockInView);

            View customTitleBarView = LayoutInflater.Inflate(Resource.Layout.CustomTitleBarView, null);
			customTitleBarView.FindViewById<View> (Resource.Id.cancelIcon).Click += OnCancelClick;
			
			// Shows only the custom title view; the title and the home icon are hidden.
			ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom | ActionBarDisplayOptions.ShowTitle | ActionBarDisplayOptions.ShowHome);			
			ActionBar.SetCustomView (customTitleBarView, new ActionBar.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.FillParent));

			m_addBreakButton = FindViewById<Button> (Resource.Id.AddBreakButton);
			m_addAdjustmentButton = FindViewById<Button> (Resource.Id.AddClockAdjustmentLayout);
			
			m_jobDetailsScrollview = FindViewById<ScrollView> (Resource.Id.JobDetailsScrollview);
			
			LinearLayout adjustmentsLayout = FindViewById<LinearLayout> (Resource.Id.ClockAdjustmentsLayout);
			
			m_clockInDateButton = FindViewById<Button> (Resource.Id.ClockInDateButton);
			m_tagsButton = FindViewById<Button> (Resource.Id.TagsButton);
			m_clockOutDateButton = FindViewById<Button> (Resource.Id.ClockOutDateButton);

			m_addBreakButton = FindViewById<Button> (Resource.Id.AddBreakButton);
			m_addAdjustmentButton = FindViewById<Button> (Resource.Id.AddClockAdjustmentLayout);
			
			m_clockOutLabel = FindViewById<TextView> (Resource.Id.ClockOutLabel);
			
			m_comments = FindViewById<EditText> (Resource.Id.jobCommentsEntry);			
			m_comments.Focusable = true;
			m_comments.FocusableInTouchMode = true;
			m_comments.InputType = Android.Text.InputTypes.ClassText | 
				Android.Text.InputTypes.TextFlagCapSentences |
				Android.Text.InputTypes.TextFlagAutoCorrect |
				Android.Text.InputTypes.TextFlagMultiLine;
			m_comments.SetMinHeight (50);

			// Created after the entry and the layout exist; the helper also gets the bundle so it
			// can restore its own state.
			m_adjustmentsHelper = AdjustmentsHelper.Create (this, m_timeClockEntryBuilder, m_job, adjustmentsLayout, savedInstanceState);

			// An existing comment gets the focus.
			if (!string.IsNullOrEmpty (m_comment))
			{
				m_comments.RequestFocus ();
			}
			
			m_clockInDateButton.Click += OnClockInDateButtonClick;
			m_clockOutDateButton.Click += OnClockOutDateButtonClick;
			m_tagsButton.Click += OnTagsButtonClick;
			m_addBreakButton.Click += OnAddBreakClick;
			m_addAdjustmentButton.Click += onSelectAdjustmentClick;
		}

		/// <summary>
		/// Copies the edits into the job fetched fresh from the model, then persists it.
		/// Adjustments are cleared before they are re-added, so removed adjustments do not survive
		/// and present ones are not duplicated.
		/// </summary>
		void UpdateModelFromUi ()
		{
			Job job = HoursTrackerUiModel.GetJob (m_jobId.Value).Job;
			
			// Reads the comment from the text field, not from m_comment.
			job.Comment = m_comments.Text;
			job.ReplaceClockInDate(m_clockInDate);
			if (m_clockOutDate != null)
			{
				// The pause date is replaced only when a clock-out date is being edited.
				job.ReplacePauseBreakDate(m_clockOutDate.Value);
			}
			job.CurrentTagNames = m_timeClockEntryBuilder.TagNames;
			job.CurrentAdjustments.Clear ();
			job.CurrentAdjustments.AddRange (m_timeClockEntryBuilder.Adjustments);
			
			SharedJobFacade.SharedInstance.Persist(job);
		}
		
		protected override void OnPause ()
		{
			base.OnPause ();
			UpdateModelFromUi ();
            // Refreshes m_comment, which UpdateUiFromModel writes into the text field when the
            // activity resumes.
            m_comment = m_job.Comment;
		}

		void OnCancelClick (object sender, EventArgs e)
		{
			UpdateModelFromUi ();
			Finish ();
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			outState.PutInt (JobIdPropertyName, m_jobId.Value);
			outState.PutInt (JobIdPropertyName + "_editingJobClockState", (int)m_editingJobClockState);
			outState.PutDateTime(JobIdPropertyName + "_editingJobClockOutDate", m_clockOutDate);
			// The comment is saved from the live text field, so text that has not yet been written
			// to the job is kept.
			outState.PutString (JobIdPropertyName + "_comment", m_comments.Text);
			outState.PutDateTime(JobIdPropertyName + "_editingJobClockInDate", m_clockInDate);
			outState.PutStringArray (JobIdPropertyName + "_tagNames", m_timeClockEntryBuilder.TagNames.ToArray());
            
            // The helper writes its own state first; the entry's adjustments are then stored
            // through AdjustmentsInstanceState, which OnCreate reads back on restore.
            m_adjustmentsHelper.SaveState(outState);
            AdjustmentsInstanceState adjustmentsState = new AdjustmentsInstanceState(outState);
            adjustmentsState.Adjustments = m_timeClockEntryBuilder.Adjustments;
		}
		
		/// <summary>
		/// Rebuilds the text field from m_comment and redraws the time buttons and the tag summary
		/// from the fields.
		/// </summary>
		void UpdateUiFromModel ()
		{
			m_comments.Text = "";
			if (m_comment != null)
			{
				m_comments.Append (m_comment);
			}
    		m_clockInDateButton.Text = DateTimeExtensions.ToLocalShortTimeString(m_clockInDate); 
			bool hasClockOutDate = m_clockOutDate != null;
			// A single visibility value keeps the clock-out button and its label shown or hidden
			// together.
			ViewStates visibility = hasClockOutDate.ToVisibleOrGone();
			m_clockOutDateButton.Visibility = visibility;
			m_clockOutLabel.Visibility = visibility;
			if (hasClockOutDate)
			{
				m_clockOutDateButton.Text = DateTimeExtensions.ToLocalShortTimeString(m_clockOutDate.Value);
                
                if (m_editingJobClockState == JobClockState.ClockedIn)
                {
                    m_clockOutLabel.Text = "Clock Out";                    
                }
                else if (m_editingJobClockState == JobClockState.ClockedIn)
                {
                    m_clockOutLabel.Text = "Off Clock";                    
                }

            }

			m_tagsButton.Text = UiTagNamesHelper.GetFormattedTagNames (m_timeClockEntryBuilder.TagNames);
		}
		
		protected override void OnResume ()
		{
			base.OnResume ();
			UpdateUiFromModel ();
		}
				
		void OnClockInDateButtonClick (object sender, EventArgs e)
		{
            m_adjustmentsHelper.EditingBreakIndex = -1;

			// The picker starts from the job's stored clock-in time, not from an edited
			// m_clockInDate.
			var picker = new EditTimeEntryTimePicker (m_job.CurrentDateTimeStarted.Value) 
            {
                DialogFragmentTag = DialogFragmentTag_ClockInDialogTag
            };
			picker.Show (FragmentManager, "EditTimeEntryTimePicker");
		}

		void OnClockOutDateButtonClick (object sender, EventArgs e)
		{
            // Sets the helper's break index before the picker opens; TimePickerDone checks this
            // index first when the time comes back.
            m_adjustmentsHelper.EditingBreakIndex = -1;

			// The picker starts from the job's stored pause time; this button is visible only when
			// a clock-out date exists.
			var picker = new EditTimeEntryTimePicker (m_job.CurrentPauseDateTimeStarted.Value) 
            {
                DialogFragmentTag = DialogFragmentTag_ClockOutDialogTag
            };
			picker.Show (FragmentManager, "EditTimeEntryTimePicker");
		}
		
		void OnTagsButtonClick (object sender, EventArgs e)
		{
            m_adjustmentsHelper.EditingBreakIndex = -1;
			var dialogFragment = new EditTagsDialogFragment ();
			dialogFragment.Show (FragmentManager, "EditTagsDialogFragment");          
		}            

		void OnAddBreakClick (object sender, EventArgs e)
		{
			int addedIndex = m_adjustmentsHelper.AddBreak (false);
		}

		void onSelectAdjustmentClick (object sender, EventArgs e)
		{
			View addedView = m_adjustmentsHelper.AddAdjustment ();

			// Scrolls the details view to its bottom after the adjustment row has been added.
			RunOnUiThread (() => m_jobDetailsScrollview.FullScroll (FocusSearchDirection.Down));
		}
	}
}
