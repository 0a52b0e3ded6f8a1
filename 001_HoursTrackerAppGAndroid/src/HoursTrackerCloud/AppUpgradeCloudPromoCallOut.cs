/*
 * Offers a sign-up or login prompt for the cloud service, only when no cloud credentials are
 * stored and a user setting shows the prompt has not been viewed. The setting is written before
 * the dialog is built, so the mark is recorded even if the user closes the dialog without
 * choosing. Each button starts the cloud activity in the matching mode and then closes the dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Util;
using Android.Views;
using Android.Widget;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Facade;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public static class AppUpgradeCloudPromoCallOut
    {
        const string HasViewedCloudPromSetting = "hasViewedCloudProm2";

        public static void ShowCloudPromoIfNotSeen(Activity activity)
        {
            if (AndroidHoursTrackerCloudClient.AreCredentialsAvailable()) return;
            // Any nonzero stored value means the prompt was already shown, so nothing is
            // displayed.
            if (AppServices2.UserSettingsProvider.GetSettingIntValueForName(HasViewedCloudPromSetting) != 0) return;

            // Show call out dialog.
            AppServices2.UserSettingsProvider.WriteSettingWithName(HasViewedCloudPromSetting, Payload.StringTable.GetText(7071));
            if (AndroidHoursTrackerCloudClient.AreCredentialsAvailable()) return;

            var alertDialogBuilder = new AlertDialog.Builder(activity);
            var contentView = activity.LayoutInflater.Inflate(Resource.Layout.PromptForHoursTrackerCloud, null);
            var signupButton = contentView.FindViewById<Button>(Resource.Id.cloudSignUpButton);
            var loginButton = contentView.FindViewById<Button>(Resource.Id.cloudLoginButton);
            var alert = alertDialogBuilder.SetTitle(Resource.String.promptForHoursCloudTitle)
                .SetView(contentView)
                .SetNeutralButton(Resource.String.laterButtonLabel, delegate {})
                .Create();
            // The sign-up and login buttons are part of the inflated layout rather than dialog
            // buttons, so their handlers must dismiss the alert themselves. The empty Later
            // handler relies on the dialog closing itself when a dialog button is pressed.
            signupButton.Click += (sender, args) =>
            {
                activity.StartActivity(HoursTrackerCloudActivity.CreateIntentWithSignUpOnResume(activity));
                alert.Dismiss();
            };
            loginButton.Click += (sender, args) =>
            {
                activity.StartActivity(HoursTrackerCloudActivity.CreateIntentWithLogInOnResume(activity));
                alert.Dismiss();
            };
            alert.Show();
        }
    }
}
