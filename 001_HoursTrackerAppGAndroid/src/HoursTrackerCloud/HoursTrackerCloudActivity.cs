/*
 * Lets the user turn cloud backups on and off, sign in or out, start a manual backup, browse
 * backups and reach the subscription page. OnCreate reads the launch extras once and wires click
 * handlers. OnResume loads the saved backup setting into the checkbox and redraws the account
 * panels with UpdateViews. It then opens the sign-in dialog or the sign-up screen if a launch flag
 * asked for one. The sign-in fragment calls back through the controller interface so the panels
 * redraw after the dialog closes. The checkbox state is written back to user settings only in
 * Finish.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Data;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Payload;
using prinotix.HoursTracker.Csharp.Portable.Common;
using A=Android;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud {
  [Activity (Label = "HoursTracker Cloud")]
  public class HoursTrackerCloudActivity:
    DataManagerActivity, IHoursTrackerCloudSignInFragmentController {
    private LinearLayout _activeAccountView;
    private CheckBox _enableCloudBackupsView;
    private LinearLayout _signInView;
    private RelativeLayout _backUpNowView;
    private TextView _serverTimeView;
    private LinearLayout _inactiveAccountView;
    private RelativeLayout _changeAccountView;
    private TextView _signInStatusView;
    private LinearLayout _nonvalidAccountView;
    private TextView _accountStatusView;
    private RelativeLayout _viewBackupsView;
    private TextView _subscriptionStatusView;
    private HyperlinkTextView _signupHyperlinkView;
    private TextView _accountUsernameView;
    private TextView _signinUsernameView;

    public HoursTrackerCloudActivity() {}

    /// <summary>
    /// Set from intent extras in OnCreate and cleared in OnResume, so each requested action happens
    /// on one resume only.
    /// </summary>
    public bool SignUpOnResume {get; set;}
    public bool LogInOnResume {get; set;}

    /// <summary>
    /// ClearTop removes any activities stacked above an existing instance of this screen in the
    /// task, so the user lands here with the sign-up request instead of on a deeper screen.
    /// </summary>
    public static Intent CreateIntentWithSignUpOnResume(Activity activity) {
      var intent = new Intent(activity, typeof (HoursTrackerCloudActivity));
      intent.SetFlags(ActivityFlags.ClearTop);
      intent.PutExtra(Constants.IntentExtraKeys.SignUpOnActivityResume,
          true);
      return intent;
    }

    public static Intent CreateIntentWithLogInOnResume(Activity activity) {
      var intent = new Intent(activity, typeof (HoursTrackerCloudActivity));
      intent.SetFlags(ActivityFlags.ClearTop);
      intent.PutExtra(Constants.IntentExtraKeys.LogInOnResume, true);
      return intent;
    }

    /// <summary>
    /// Called by the sign-in fragment when it closes. The panels are redrawn first so they show any
    /// new sign-in state, and the dialog is reopened only when the fragment asks for another
    /// attempt.
    /// </summary>
    public void SignInDialogDismissed(bool tryAgain) {
      UpdateViews();
      if (tryAgain == true) {
        ShowSignInDialogFragment();
      }
    }

    public void SignInSuccessAlertDismissed() {
      //Do nothing
    }

    protected override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);
      // The extras are read only on first creation. A recreated activity gets a saved bundle and
      // does not pick up the launch request again.
      if (savedInstanceState == null) {
        this.SignUpOnResume =
          this.Intent.GetBooleanExtra(
            Constants.IntentExtraKeys.SignUpOnActivityResume, false);
        this.LogInOnResume =
          this.Intent.GetBooleanExtra(
            Constants.IntentExtraKeys.LogInOnResume, false);
      }
      
      this.ActionBar.SetDisplayHomeAsUpEnabled (true);

      this.SetContentView(HoursTrackerApp.GAndroid.Resource.Layout.HoursTrackerCloud_main_view);
      
      _enableCloudBackupsView = this.FindViewById<CheckBox>(HoursTrackerApp.GAndroid.Resource.Id.enableCloudBackupsView);
      _signInView = this.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.signInView);
      _changeAccountView = this.FindViewById<RelativeLayout>(HoursTrackerApp.GAndroid.Resource.Id.changeAccountView);
      _backUpNowView = this.FindViewById<RelativeLayout>(HoursTrackerApp.GAndroid.Resource.Id.backUpNowView);
      _viewBackupsView = this.FindViewById<RelativeLayout>(HoursTrackerApp.GAndroid.Resource.Id.viewBackupsView);
      _signInStatusView = this.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.signInStatusView);
      _nonvalidAccountView = this.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.nonvalidAccountView);
      _inactiveAccountView = this.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.inactiveAccountView);
      _activeAccountView = this.FindViewById<LinearLayout>(HoursTrackerApp.GAndroid.Resource.Id.activeAccountView);
      _serverTimeView = this.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.serverTimeView);
      _accountStatusView = this.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.accountStatusView);
      _subscriptionStatusView = this.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.subscriptionStatusView);
      _signupHyperlinkView = this.FindViewById<HyperlinkTextView>(HoursTrackerApp.GAndroid.Resource.Id.signupHyperlinkView);
      // The sign-up link and the subscribe button in the subscription alert both lead to this same
      // page.
      _signupHyperlinkView.Uri = HoursTrackerCloud.SubscribePageUri;
      _accountUsernameView = this.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.accountUsernameView);
      _signinUsernameView = this.FindViewById<TextView>(HoursTrackerApp.GAndroid.Resource.Id.signinUsernameView);
      
      // Tapping the whole sign-in row toggles the checkbox, and that toggle runs the same checks
      // as tapping the box itself.
      _signInView.Click += HandleEnableCloudBackupsLinearLayoutClick;
      // The same button signs in or signs out, depending on whether credentials are stored.
      _changeAccountView.Click += HandleSignInButtonClick;
      _viewBackupsView.Click += HandleViewBackupsButtonClick;
      _backUpNowView.Click += HandleBackupNowButtonClick;
      _accountUsernameView.Click += (sender, e) => this.StartActivity(typeof(DeleteCloudAccountActivity));
    }

    /// <summary>
    /// All three account panels are hidden first, then one is shown for the current state, so a
    /// panel left over from an earlier state can't stay visible. The signed-in branch returns
    /// early, so the signed-out text only runs when no credentials are available.
    /// </summary>
    private void UpdateViews() {
      _nonvalidAccountView.Visibility = ViewStates.Gone;
      _inactiveAccountView.Visibility = ViewStates.Gone;
      _activeAccountView.Visibility = ViewStates.Gone;

      if (AndroidHoursTrackerCloudClient.AreCredentialsAvailable()) {
        _signInStatusView.Text = GetString(Resource.String.HoursTracker_Cloud_SignInStatusAuthenticated);

        // The same spannable text goes to both username views: the label in default color and the
        // username in black.
        var usernameString = new Android.Text.SpannableStringBuilder();
            usernameString.Append("Username: ");
            usernameString.AppendWithColor(
              AndroidHoursTrackerCloudClient.GetUsername(),
            Android.Graphics.Color.Black);
        _signinUsernameView.SetText(usernameString, TextView.BufferType.Spannable);
        _accountUsernameView.SetText(usernameString, TextView.BufferType.Spannable);
        
        CloudSubscriptionStatus subscriptionStatus;
        DateTime? trialExpirationDate;
        // Status and trial date both come back through out parameters. The date is used only in
        // the Active/Trial branch.
        AndroidHoursTrackerCloud.GetSubscriptionStatus(
            out subscriptionStatus, out trialExpirationDate);

        var subscriptionStatusBuilder = new Android.Text.SpannableStringBuilder();
        subscriptionStatusBuilder.Append("Subscription Status: ");
        switch (subscriptionStatus) {
          // Expired and Free both show the inactive panel, which offers subscribing, and both use
          // dark gray text.
          case CloudSubscriptionStatus.Expired: {
                  subscriptionStatusBuilder.AppendWithColor(
                      GetString(Resource.String.HoursTracker_Cloud_SubscriptionStatus_Expired),
                              Android.Graphics.Color.DarkGray);
            _inactiveAccountView.Visibility = ViewStates.Visible;
            break;
          }
          case CloudSubscriptionStatus.Free: {
                  subscriptionStatusBuilder.AppendWithColor(
                      GetString(Resource.String.HoursTracker_Cloud_SubscriptionStatus_Free),
                              Android.Graphics.Color.DarkGray);
            _inactiveAccountView.Visibility = ViewStates.Visible;
            break;
          }
          // Active and Trial share the active panel and green text. Only the label differs.
          case CloudSubscriptionStatus.Active:
          case CloudSubscriptionStatus.Trial: {
            _activeAccountView.Visibility = ViewStates.Visible;

            subscriptionStatusBuilder.AppendWithColor(
              subscriptionStatus == CloudSubscriptionStatus.Trial ? 
                      GetString(Resource.String.HoursTracker_Cloud_SubscriptionStatus_Trial) : GetString(Resource.String.HoursTracker_Cloud_SubscriptionStatus_Active),
                Android.Graphics.Color.DarkGreen);
            // The date line is hidden when no date is returned. Otherwise an old date from an
            // earlier call would stay on screen.
            if (trialExpirationDate.HasValue) {
            // The server date is changed to local time before it is formatted as a long date.
            _serverTimeView.Text = GetString(Resource.String.HoursTracker_Cloud_TrialEndDatePreamble) + DateTimeKindExtensions.ToLocalTimeFast(trialExpirationDate.Value).ToLongDateString();
            _serverTimeView.Visibility = ViewStates.Visible;
            } else {
            _serverTimeView.Visibility = ViewStates.Gone;
            }
            break;
          }
        }
        _subscriptionStatusView.SetText(subscriptionStatusBuilder, 
            TextView.BufferType.Spannable);
      
        return;
      }

      // Reached only when no credentials are stored.
      _signInStatusView.Text = GetString(Resource.String.HoursTracker_Cloud_SignInStatusUnauthenticated);
      _nonvalidAccountView.Visibility = ViewStates.Visible;

        var signinSignupStatus = new Android.Text.SpannableStringBuilder();
        signinSignupStatus.Append("You are Signed Out. ");
            signinSignupStatus.AppendWithColor(
            "Please sign in or signup to enable cloud backups.",
            Android.Graphics.Color.Red);
      _accountStatusView.SetText(signinSignupStatus, 
        TextView.BufferType.Spannable);
    }

    /// <summary>
    /// The handler is detached while the box is set in code, so setting it does not run the sign-in
    /// and subscription checks. Without this, OnResume setting the box to true could open the
    /// sign-in dialog or the subscription alert.
    /// </summary>
    private void SetEnableCloudBackupsAndRemoveEventHandler(
      bool value) {
      _enableCloudBackupsView.CheckedChange -= HandleEnableCloudBackupChange;
      _enableCloudBackupsView.Checked = value;
      _enableCloudBackupsView.CheckedChange += HandleEnableCloudBackupChange;
    }

    protected override void OnResume() {
      base.OnResume();

      // The checkbox is loaded from the stored setting on each resume. It reflects what Finish
      // last wrote, not an unsaved toggle.
      var enabled = (AppServices2.UserSettingsProvider.GetSettingValueForName(
          SettingsConstants.DriveFilesBackupSettingName) == 
        BooleanSetting.On);
      SetEnableCloudBackupsAndRemoveEventHandler(enabled);

      UpdateViews();
      // If both flags are set, sign-in wins. SignUpOnResume then stays true and runs on the next
      // resume.
      if (this.LogInOnResume == true) {
        this.LogInOnResume = false;
        ShowSignInDialogFragment();
      } else if (this.SignUpOnResume == true) {
        this.SignUpOnResume = false;
        this.StartActivity(typeof (HoursTrackerCloudSignUpActivity));
      }
    }

    private void ShowSignInDialogFragment() {
      var dialog = new HoursTrackerCloudSignInFragment();
      dialog.Show(this.FragmentManager, "HoursTrackerCloudAccountFragment");
    }

    /// <summary>
    /// Only turning backups on is checked. Turning them off is accepted as is and saved later in
    /// Finish. A turn-on is undone when no credentials are stored (the sign-in dialog opens) or
    /// when there is no subscription (an alert offers the subscribe page).
    /// </summary>
    private void HandleEnableCloudBackupChange(
      object sender, CompoundButton.CheckedChangeEventArgs e) {
        if (_enableCloudBackupsView.Checked == true) {
        if (AndroidHoursTrackerCloudClient.AreCredentialsAvailable() == false) {
          SetEnableCloudBackupsAndRemoveEventHandler(false);
          ShowSignInDialogFragment();
          return;
        }        
        
        if (AndroidHoursTrackerCloud.IsCloudSubscribed() == false) {
      // Analytics event recorded before the box is reset and the alert shown.
      FlurryAgent.LogEvent("subscription-nonvalid-cloud-backups-enable-attempt");
          SetEnableCloudBackupsAndRemoveEventHandler(false);
          var builder = new A::App.AlertDialog.Builder(this);

          builder
            .SetNegativeButton(GetString(Android.Resource.String.Cancel), delegate(
                object dialogSender, 
                DialogClickEventArgs args) { 
                    //Do Nothing 
                }
            )
            .SetPositiveButton(
              GetString(Resource.String.HoursTracker_Cloud_SubscriptionRequiredLink),
              HandleSubscribeLinkButtonClick)
            .SetTitle(
                GetString(Resource.String.HoursTracker_Cloud_SubscriptionRequiredTitle))
            .SetMessage(
                GetString(Resource.String.HoursTracker_Cloud_SubscriptionRequiredMessage));

          builder.Create().Show();
          return;
        }
      }      
    }

    /// <summary>
    /// The setting is saved here, from the checkbox's current state, so every change made on this
    /// screen is stored when it closes through Finish.
    /// </summary>
    public override void Finish() {
      var enabled = _enableCloudBackupsView.Checked;
      AppServices2.UserSettingsProvider.WriteSettingWithName(
        SettingsConstants.DriveFilesBackupSettingName,
        enabled ? BooleanSetting.On : BooleanSetting.Off);
      base.Finish();
    }
    
    private void HandleEnableCloudBackupsLinearLayoutClick(
        object sender, EventArgs e) {
      _enableCloudBackupsView.Toggle();
    }

    /// <summary>
    /// When credentials exist, this signs out: it clears them and redraws the panels, which then
    /// show the signed-out state. With no credentials it opens the sign-in dialog.
    /// </summary>
    private void HandleSignInButtonClick(object sender, EventArgs e) {
      if (AndroidHoursTrackerCloudClient.AreCredentialsAvailable() == true) {
        AndroidHoursTrackerCloudClient.ClearCredentials();
        UpdateViews();
        return;
      }

      ShowSignInDialogFragment();
    }

    /// <summary>
    /// Both backup actions need credentials and open the sign-in dialog when there are none. A
    /// manual backup opens as a dialog fragment.
    /// </summary>
    private void HandleBackupNowButtonClick(object sender, EventArgs e) {
      if (AndroidHoursTrackerCloudClient.AreCredentialsAvailable() == false) {
        ShowSignInDialogFragment();
        return;
      }

      var fragment = new CloudManualBackupFragment();
      fragment.Show(this.FragmentManager,
          "CloudManualBackupFragmentTag");
    }

    private void HandleViewBackupsButtonClick(object sender, EventArgs e) {
      if (AndroidHoursTrackerCloudClient.AreCredentialsAvailable() == false) {
        ShowSignInDialogFragment();
        return;
      }

      this.StartActivity(typeof(CloudBackupsListActivity));
    }
    
    /// <summary>
    /// Opens the subscribe page in whatever app handles ACTION_VIEW for that URI, after logging two
    /// analytics events.
    /// </summary>
    private void HandleSubscribeLinkButtonClick(object sender, Android.Content.DialogClickEventArgs e) {
      FlurryAgent.LogEvent("cloud-manage-subscription");
      FlurryAgent.LogEvent("view-payment-options");
      Android.Content.Intent browserIntent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(HoursTrackerCloud.SubscribePageUri.AbsoluteUri));
      this.StartActivity(browserIntent);
    }
  }
}
