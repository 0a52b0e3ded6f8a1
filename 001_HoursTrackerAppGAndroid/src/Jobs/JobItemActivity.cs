/*
 * Shows one job's screen. The job id arrives as an intent extra, and Int32.MinValue stands for "no
 * job". The job is loaded from the model on create and again on every resume, and the activity
 * finishes if the load fails. Dialogs and child fragments call back through the controller
 * interfaces, and most of those calls are forwarded to the job controls or entries list fragment.
 * Pending intents built here can carry a start or stop clock action with a date; OnResume handles
 * that action once and opens the matching dialog. The id of the notification that launched it is
 * kept until a clock time is chosen or the choice is cancelled.
 */
namespace HoursTrackerApp.GAndroid.Jobs
{
  using System;
  using System.Collections.Generic;
  using System.Threading;
  using System.Threading.Tasks;

  using Android.App;
  using Android.Content;
  using Android.OS;
  using Android.Runtime;
  using Android.Views;
  using Android.Widget;
  
  using prinotix.HoursTracker.Csharp.Portable.Business;
  
  using HoursTrackerApp.GAndroid.Common;
  using HoursTrackerApp.GAndroid.Entries;
  using HoursTrackerApp.GAndroid.InAppBilling;
  using HoursTrackerApp.GAndroid.Locations;
  using HoursTrackerApp.GAndroid.Model;

  using Payload;

  [Activity(Label = "", Exported = true)]
  [MetaData("android.support.PARENT_ACTIVITY", Value = "hourstrackerapp.gandroid.HomeActivity")]
  public class JobItemActivity :
      DataManagerActivity,
      IEntriesListFragmentController,
      IEditTagsDialogFragmentController,
      IStartStopClockAtDialogController,
      IUndoClockInDialogController,
      IEditCommentFragmentController,
      IDeleteJobDialogController,
      IJobControlsFragmentController,
      IDeleteOldEntriesDialogController,
      IClockAccessoryButtonsDialogFragmentController
  {
    /// <summary>
    /// Intent extra key for the job id; a missing extra is read as Int32.MinValue.
    /// </summary>
    public const string JobItemActivityJobId = "JobItemActivity_Extra_JobId";

    #region action constants

    public const string JobItemActivityActionType = "JobItemActivity_Extra_ActionType";

    public const string JobItemActivityActionDate = "JobItemActivity_Extra_ActionDateTime";

    /// <summary>
    /// Extra and saved-state key for the launching notification's id.
    /// </summary>
    private const string JobItemActivityNotificationId = "JobItemActivity_Extra_NotificationId";

    #endregion

    #region private fields

    private EntriesListFragment entriesListFragment;

    private JobControlsFragment jobControlsFragment;

    private int jobId;

    private JobUiView jobUiView;

    /// <summary>
    /// Id of the notification to dismiss once the user picks a clock time; null when there is none.
    /// </summary>
    private int? notificationIdToCancel;

    /// <summary>
    /// Container for the ad view; it is shown or hidden by SetAdVisibility.
    /// </summary>
    private RelativeLayout adViewProvider;
    #endregion

    #region IDeleteJobDialogController members
    public void CancelDeleteJob() { }

    /// <summary>
    /// Captures the name before deleting, because the toast needs it after the job is gone.
    /// </summary>
    public void DeleteJob()
    {
      FlurryAgent.LogEvent("DeleteButton_Click", new KeyValuePair<string, string>("Source", "JobItemActivity"));

      var jobName = this.JobName;

      // Setting the sentinel first makes AreEntriesAvailable false and JobId null for any callback
      // that runs while the activity is finishing.
      this.jobId = Int32.MinValue;

      SharedJobFacade.SharedInstance.Delete(this.jobUiView.Job);

      Toast.MakeText(this.ApplicationContext, string.Format(Resources.GetString(Resource.String.JobTitleNotification_deletedDemoJob), jobName), ToastLength.Short).Show();

      this.Finish();
    }

    public string JobName
    {
      get
      {
        return this.jobUiView.Job.JobName;
      }
    }
    #endregion

    #region IDeleteOldEntriesDialogController members
    public void CancelDeleteOldEntries()
    {
    }

    /// <summary>
    /// Removes this job's entries relative to the chosen date; the filtering itself is done by the
    /// facade.
    /// </summary>
    public void DeleteOldEntries(DateTime selectedDate)
    {
      FlurryAgent.LogEvent("Entry_DeletedOld", new KeyValuePair<string, string>("Source", "JobItemActivity"));

      SharedTimeEntryFacade.SharedInstance.DeleteOldTimeEntries(this.jobId, selectedDate);
    }
    #endregion

    #region IEditCommentFragmentController members

    public string Prompt
    {
      get
      {
        return this.jobControlsFragment.Prompt;
      }
    }

    public string Comment
    {
      get
      {
        return this.jobControlsFragment.Comment;
      }
    }

    public void DoneEditingComment(string newComment)
    {
      this.jobControlsFragment.DoneEditingComment(newComment);
    }
    #endregion

    #region IEntriesListFragmentController members
    public bool AreEntriesAvailable
    {
      get
      {
        // False only after DeleteJob has reset the id to the sentinel.
        return this.jobId != Int32.MinValue;
      }
    }

    public Task<IEnumerable<TimeWorkedEntryUiView>> GetEntries()
    {
      return HoursTrackerUiModel.GetTimeWorkedEntriesForJob(this.jobUiView.Job, CancellationToken.None);
    }
    #endregion

    #region IEditTagsDialogFragmentController members
    public UserAndSystemTagSet GetTags()
    {
      return this.entriesListFragment.GetTags();
    }

    public void SetSelectedTags(HashSet<string> selectedTags, HashSet<string> selectedSystemTags_discarded)
    {
      this.entriesListFragment.SetSelectedTags(selectedTags, selectedSystemTags_discarded);
    }
    #endregion

    #region public properties
    public int? JobId
    {
      get
      {
        // Maps the Int32.MinValue sentinel to null, so callers never see the raw marker.
        return this.jobId == Int32.MinValue ? (int?)null : this.jobId;
      }
    }
    #endregion

    #region IStartStopClockAtDialogController Members

    public DateTime StartStopClockAtDefaultDate
    {
      get
      {
        return this.jobControlsFragment.StartStopClockAtDefaultDate;
      }
    }

    public bool JobIsClockedIn
    {
      get
      {
        return this.jobControlsFragment.JobIsClockedIn;
      }
    }

    /// <summary>
    /// Dismisses the launching notification only once a time is actually chosen, then clears the id
    /// so it is not cancelled twice.
    /// </summary>
    public void DateTimeWasSelected(DateTime selectedDateTime, JobClockState desiredClockState)
    {
      if (this.notificationIdToCancel != null)
      {
        NotificationManagerUtil.RunWithNotificationManager(
          this,
          notificationManager => notificationManager.Cancel(this.notificationIdToCancel.Value));

        this.notificationIdToCancel = null;
      }

      this.jobControlsFragment.DateTimeWasSelected(selectedDateTime, desiredClockState);
    }

    /// <summary>
    /// Cancelling leaves the notification in place and only forgets its id.
    /// </summary>
    public void CancelStartOrStopClock()
    {
      this.notificationIdToCancel = null;

      this.jobControlsFragment.CancelStartOrStopClock();
    }
    #endregion

    #region IFragmentOnFragmentInteractionListener members
    public void UndoClockIn()
    {
      this.jobControlsFragment.UndoClockIn();
    }

    public void CancelUndoClockIn()
    {
      this.jobControlsFragment.CancelUndoClockIn();
    }

    public void ClockOutNow()
    {
      this.jobControlsFragment.ClockOutNow();
    }

    public void PauseNow()
    {
      this.jobControlsFragment.PauseNow();
    }

    public void BreakNow()
    {
      this.jobControlsFragment.BreakNow();
    }

    public void StopClockAt()
    {
      this.jobControlsFragment.StopClockAt();
    }

    public void PauseAt()
    {
      this.jobControlsFragment.PauseAt();
    }

    public void BreakAt()
    {
      this.jobControlsFragment.BreakAt();
    }

    public void ResumeNow()
    {
      this.jobControlsFragment.ResumeNow();
    }

    public void ResumeAt()
    {
      this.jobControlsFragment.ResumeAt();
    }
    #endregion

    /// <summary>
    /// Builds a notification target with a back stack of HomeActivity then this activity, so Back
    /// from the job returns home. The request code defaults to the job id, and CancelCurrent
    /// replaces an earlier pending intent with the same identity.
    /// </summary>
    public static PendingIntent CreatePendingIntent(Context context, int jobId,
        int? notificationId = null, JobItemActivityAction? dateAction = null, DateTime? actionDateTime = null, int? requestCode = null)
    {
      var intent = CreateIntent(context, jobId);

      // The action is added only when both the action and the date are given. It is folded into
      // the intent action string, for example StartClockAt vs StopClockAt, so intents for one job
      // that carry different actions are not treated as the same pending intent.
      if (dateAction != null && actionDateTime != null)
      {
        intent
          .SetAction(JobItemActivityActionType + dateAction.Value)
          .PutExtra(JobItemActivityActionType, (int)(dateAction.Value))
          .PutExtra(JobItemActivityActionDate, (DateTime?)actionDateTime.Value.ToUniversalTimeFast());
      }

      // Written even when null; OnResume reads it back as a nullable int.
      intent.PutExtra(JobItemActivityNotificationId, notificationId);

      return
        TaskStackBuilder.Create(context)
        .AddNextIntent(new Intent(context, typeof(HomeActivity)))
        .AddNextIntent(intent)
        .GetPendingIntent(requestCode ?? jobId, PendingIntentFlags.CancelCurrent);
    }

    public static Intent CreateIntent(Context context, int jobId)
    {
      var intent = new Intent(context, typeof(JobItemActivity));

      // ClearTop reuses an existing instance above which other activities are cleared instead of
      // stacking a second copy.
      intent.SetFlags(ActivityFlags.ClearTop);
      intent.PutExtra(JobItemActivityJobId, jobId);

      return intent;
    }

    protected override void OnSaveInstanceState(Bundle outState)
    {
      // Keeps the pending notification id across activity recreation; OnCreate restores it from
      // the bundle.
      outState.PutNullableInt(JobItemActivityNotificationId, this.notificationIdToCancel);

      base.OnSaveInstanceState(outState);
    }

    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);

      // The sentinel doubles as the default when the extra is absent.
      this.jobId = this.Intent.GetIntExtra(JobItemActivityJobId, Int32.MinValue);

      if (this.jobId == Int32.MinValue)
      {
        Finish();
        return;
      }

      if (bundle != null)
      {
        this.notificationIdToCancel = bundle.GetNullableInt(JobItemActivityNotificationId);
      }

      // On this path notificationIdToCancel comes only from the saved bundle, so a failed load
      // dismisses that notification.
      if (!this.TryGetJobFromDatabase())
      {
        Finish();
        return;
      }

      FlurryAgent.LogEventOnce("JobItemActivity_Opened");

      this.ActionBar.SetDisplayShowTitleEnabled(false);
      this.ActionBar.SetDisplayHomeAsUpEnabled(true);

      this.SetContentView(Resource.Layout.activity_job_item);

      this.adViewProvider = this.FindViewById<RelativeLayout>(Resource.Id.adViewProvider);

      this.jobControlsFragment = this.FragmentManager.FindFragmentById(Resource.Id.jobControlsFragment) as JobControlsFragment;
      this.entriesListFragment = this.FragmentManager.FindFragmentById(Resource.Id.entriesListFragment) as EntriesListFragment;

      // Set before the list loads, so an empty job shows the entries-empty message.
      this.entriesListFragment.EmptyTextToUse = this.Resources.GetString(Resource.String.EntriesListFragment_entriesEmptyMessage);

      // Paired with the Unsubscribe in OnDestroy; a completed purchase refreshes the ad area.
      NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.SubscribeToPosted(this, this.InAppPurchaseCompletedNotificationReceived);
    }

    protected override void OnDestroy()
    {
      base.OnDestroy();

      NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.Unsubscribe(this);
    }

    private void InAppPurchaseCompletedNotificationReceived(object sender, NotificationCenterEventArgs<InAppPurchaseCompletedNotification> e)
    {
      // Marshalled to the UI thread because it changes view visibility.
      this.RunOnUiThread(this.SetAdVisibility);
    }

    private void SetAdVisibility()
    {
      this.adViewProvider.Visibility = Entitlements.ShouldShowAds().ToVisibleOrGone();

      if (Entitlements.ShouldShowAds())
      {
        AdViewProvider.PlaceAdViewIntoView(this.adViewProvider, this);
      }
      else
      {
        AdViewProvider.DisposeAdView();
      }
    }

    /// <summary>
    /// Ad state is re-evaluated whenever a started activity returns a result.
    /// </summary>
    protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
    {
      base.OnActivityResult(requestCode, resultCode, data);

      this.SetAdVisibility();
    }

    /// <summary>
    /// Any exception from the model counts as "job not found". The caller finishes the activity,
    /// and the linked notification is dismissed first.
    /// </summary>
    private bool TryGetJobFromDatabase()
    {
      try
      {
        this.jobUiView = HoursTrackerUiModel.GetJob(this.jobId);

        return true;
      }
      catch
      {
        if (this.notificationIdToCancel != null)
        {
          NotificationManagerUtil.RunWithNotificationManager(
            this,
            notificationManager => notificationManager.Cancel(this.notificationIdToCancel.Value));
        }

        return false;
      }
    }

    protected override void OnResume()
    {
      base.OnResume();

      // Reloaded on each resume, so edits made in other screens show up and a job deleted
      // elsewhere closes this screen.
      if (!this.TryGetJobFromDatabase())
      {
        Finish();
        return;
      }

      this.SetAdVisibility();
      InterstitialAdManager.Instance.PreloadInterstitialAdIfAppropriate();

      // -1 means no pending action, either because none was sent or because it was already
      // consumed.
      var actionValue = this.Intent.GetIntExtra(JobItemActivityActionType, -1);

      if (actionValue != -1)
      {
        // The notification id is taken from the intent only when an action is present, so the
        // dialog can dismiss that notification.
        this.notificationIdToCancel = this.Intent.GetNullableIntExtra(JobItemActivityNotificationId);

        var jobItemAction = (JobItemActivityAction)actionValue;
        var actionDateTime = this.Intent.GetDateTimeExtra(JobItemActivityActionDate);

        // The action is handled once; later resumes must not show the dialog again.
        this.Intent.RemoveExtra(JobItemActivityActionType);

        // Actions other than the two handled cases, or a missing date, are consumed without
        // showing anything.
        if (actionDateTime != null)
        {
          switch (jobItemAction)
          {
            case JobItemActivityAction.StartClockAt:
              this.jobControlsFragment.ShowStartClockAt(actionDateTime.Value, true);
              break;

            case JobItemActivityAction.StopClockAt:
              this.jobControlsFragment.ShowStopClockAt(actionDateTime.Value, true);
              break;
          }
        }
      }
    }

    public override bool OnCreateOptionsMenu(IMenu menu)
    {
      this.MenuInflater.Inflate(Resource.Menu.menu_job_item_items, menu);

      return true;
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
      if (item.ItemId == Resource.Id.actionAddEntry)
      {
        this.StartActivity(Entries.EditTimeEntryActivity.CreateIntent(this, this.jobId));

        return true;
      }

      if (item.ItemId == Resource.Id.actionEditJob)
      {
        this.StartActivity(Jobs.EditJob.EditJobActivity.CreateIntent(this, this.jobId));

        return true;
      }

      if (item.ItemId == Resource.Id.actionDeleteJob)
      {
        var fragment = new DeleteJobDialogFragment();

        fragment.Show(this.FragmentManager, "deleteJobDialog");

        return true;
      }

      if (item.ItemId == Resource.Id.actionCopyJob)
      {
        // The copy editor is started with the application context, and this screen closes so Back
        // does not return to the source job.
        this.StartActivity(Jobs.EditJob.EditJobActivity.CreateIntentForCopy(this.ApplicationContext, this.jobId));

        this.Finish();

        return true;
      }

      if (item.ItemId == Resource.Id.actionSelectAll)
      {
        this.entriesListFragment.SelectAll();

        return true;
      }

      if (item.ItemId == Resource.Id.actionDeleteOldEntries)
      {
        // The dialog receives the job name; it reports the chosen date back through
        // DeleteOldEntries.
        var dialog = new DeleteOldEntriesByJobFragment(this.jobUiView.Job.JobName);

        dialog.Show(this.FragmentManager, "DeleteOldEntriesByJobFragment");

        return true;
      }

      return base.OnOptionsItemSelected(item);
    }
  }
}
