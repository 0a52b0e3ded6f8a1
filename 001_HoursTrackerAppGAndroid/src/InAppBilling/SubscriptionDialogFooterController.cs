/*
 * Wires the footer buttons of a subscription dialog: restore, privacy policy and terms of service.
 * The last two open web pages through a view intent.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Views;
using System;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    public class SubscriptionDialogFooterController
    {
        public SubscriptionDialogFooterController(DialogFragment dialog, View restorePurchasesButton, View privacyPolicyButton, View termsOfServiceButton)
        {
            // Both restore calls start without being awaited and the dialog closes at once, so
            // their results arrive after it is gone.
            restorePurchasesButton.Click += (sender, args) =>
            {
                BillingClientManager.Instance.RestorePurchases().EatErrors();
                SubscriptionPurchasesManager.Instance.RestorePlatformPurchases();
                Analytics.TrackEvent(Analytics.Events.SubscriptionDialogRestorePurchases).EatErrors();
                dialog.Dismiss();
            };

            privacyPolicyButton.Click += (sender, args) =>
            {
                dialog.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.timesheet-app.example/privacy/")));
            };

            termsOfServiceButton.Click += (sender, args) =>
            {
                dialog.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.timesheet-app.example/terms/")));
            };
        }

    }
}
