/*
 * Shows a non-cancelable upgrade dialog whose message, price labels and clickable purchase options
 * depend on an upsell category and the user's current entitlements. OnCreateDialog requires a
 * DataManagerActivity host, builds the view, and hooks the buttons to that activity's purchase
 * dialogs. It then starts a background load of store details that appends prices to the labels. A
 * purchase-completed notification, subscribed in OnCreate and dropped in OnDestroy, is moved to
 * the UI thread, where the category decides whether to dismiss the dialog or finish the activity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Payload;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    public class UpsellDialogFragment : DialogFragment
    {
        /// <summary>
        /// Both fields are written to the bundle in OnSaveInstanceState and read back in
        /// OnCreateDialog, so a recreated fragment keeps them.
        /// </summary>
        private UpsellCategory _category;
        private bool _finishActivityOnNoThanks;
        /// <summary>
        /// Set only in OnCreateDialog and null before it runs, which is why AppendPriceWhenLoaded
        /// checks it.
        /// </summary>
        private DataManagerActivity DataMgr;

        public UpsellDialogFragment(UpsellCategory category, bool finishActivityOnNoThanks)
        {
            _finishActivityOnNoThanks = finishActivityOnNoThanks;
            _category = category;
        }

        /// <summary>
        /// Defaults to AddEntry with finishing enabled; when a saved bundle exists, OnCreateDialog
        /// replaces both values.
        /// </summary>
        public UpsellDialogFragment() : this(UpsellCategory.AddEntry, true)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Paired with Unsubscribe in OnDestroy so the handler is not kept after the fragment
            // is destroyed.
            NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.SubscribeToPosted(this, HandleInAppPurchaseCompleted);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.Unsubscribe(this);
        }

        private void HandleInAppPurchaseCompleted(object sender, NotificationCenterEventArgs<InAppPurchaseCompletedNotification> notification)
        {
            // The notification can be posted from any thread, so the view and dismiss logic is run
            // on the UI thread.
            Activity.RunOnUiThread(OnInAppPurchaseCompleted);
        }

        /// <summary>
        /// Returns the message text itself, or null to keep the text from the inflated layout.
        /// AddJob gives the free-jobs text formatted with 3 while trying personal, the limit text
        /// while trying premium, and otherwise null. Any category without a case throws.
        /// </summary>
        private string GetMessageResource(UpsellCategory category)
        {
            switch (category)
            {
                case UpsellCategory.Generic:
                    return null;
                case UpsellCategory.AddJob:
                    if (Entitlements.IsTryingPersonal())
                        return String.Format(Resources.GetString(Resource.String.first_3_jobs_are_free_print), 3);
                    if (Entitlements.IsTryingPremium())
                        return Resources.GetString(Resource.String.free_premium_limit_reached);
                    return null;
                case UpsellCategory.AddEntry:
                case UpsellCategory.FreeLimitsWarning:
                    return Resources.GetString(Resource.String.enjoying_hours_tracker); ;
                default:
                    throw new ArgumentOutOfRangeException("category");
            }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The buttons and price loading call into DataManagerActivity, so any other host is
            // rejected before anything is built.
            if (!(Activity is DataManagerActivity))
                throw new InvalidOperationException();
            DataMgr = (DataManagerActivity)Activity;
            // On recreation the constructor defaults are overwritten with the values saved under
            // "category" and "finishactivity".
            if (savedInstanceState != null)
            {
                _category = (UpsellCategory)Enum.Parse(typeof(UpsellCategory), savedInstanceState.GetString("category"));
                _finishActivityOnNoThanks = savedInstanceState.GetBoolean("finishactivity");
            }
            // VIEWS
            View rootView = Activity.LayoutInflater.Inflate(Resource.Layout.upsell_dialog, (ViewGroup)null);

            TextView messageText = rootView.FindViewById<TextView>(Resource.Id.message);
            View premiumButton = rootView.FindViewById<View>(Resource.Id.premium_upsell_container);
            TextView premiumPriceLabel = rootView.FindViewById<TextView>(Resource.Id.premium_upsell_price);
            ViewGroup personalPriceContainer = rootView.FindViewById<ViewGroup>(Resource.Id.personal_upsell_price_container);
            View personalButton = rootView.FindViewById<View>(Resource.Id.personal_upsell_container);
            TextView personalPriceLabel = rootView.FindViewById<TextView>(Resource.Id.personal_upsell_price);
            View noThanksButton = rootView.FindViewById<View>(Resource.Id.no_thanks);
            ViewGroup noThanksContainer = rootView.FindViewById<ViewGroup>(Resource.Id.no_thanks_container);
            RelativeLayout premiumLimitWarningContainer = rootView.FindViewById<RelativeLayout>(Resource.Id.premium_too_many_jobs_warning);
            TextView premiumLimitWarningText = rootView.FindViewById<TextView>(Resource.Id.premium_too_many_jobs_warning_text);

            // VIEW INITIALIZATION
            noThanksButton.Click += delegate
            {
                Dismiss();
            };
            var messageResId = GetMessageResource(_category);
            if (messageResId != null)
                messageText.Text = messageResId;
            // One visibility value is assigned to both the warning container and the no-thanks
            // container, and it depends on whether the category is FreeLimitsWarning.
            premiumLimitWarningContainer.Visibility = noThanksContainer.Visibility = (_category == UpsellCategory.FreeLimitsWarning).ToVisibleOrGone();
            if (premiumLimitWarningContainer.Visibility == ViewStates.Visible)
            {
                // The format placeholder is filled with the number of names returned by
                // GetLimitsJobNames.
                premiumLimitWarningText.Text = string.Format(Resources.GetString(Resource.String.it_seems_like_you_have_too_many_jobs_for_a_premium_license_premium_is_limited_to_jobs_print), Entitlements.GetLimitsJobNames().Count);
            }
            // While premium is on trial, the personal option is dimmed to 0.35 alpha, relabelled
            // and made non-clickable. It also gets no click handler and no price load below.
            var isUpgradeDisabled = Entitlements.IsTryingPremium();
            premiumPriceLabel.Text = Resources.GetString(Resource.String.premium_license);
            if (isUpgradeDisabled)
            {
                personalPriceContainer.Alpha = 0.35f;
                personalPriceLabel.Text = Resources.GetString(Resource.String.tried_premium);
                personalButton.Clickable = false;
            }
            else
            {
                personalPriceContainer.Alpha = 1f;
                personalPriceLabel.Text = Resources.GetString(Resource.String.premium_license);
                personalButton.Clickable = true;
            }

            // The premium button gets a handler only when the personal discount is not supported;
            // otherwise this code attaches no handler to it.
            if (!Entitlements.IsPersonalDiscountSupported())
            {
                premiumButton.Click += delegate
                {
                    DataMgr.ShowPremiumUpgradePurchaseDialog();
                };
            }

            if (!isUpgradeDisabled)
            {
                personalButton.Click += delegate
                {
                    DataMgr.ShowPersonalUpgradePurchaseDialog();
                };
            }

            async Task LoadSkuDetailsAsync()
            {
                // With the discount supported and premium on trial, neither price would be loaded
                // below, so the billing service is not contacted.
                if (Entitlements.IsPersonalDiscountSupported() && Entitlements.IsTryingPremium())
                    return;

                // If no service manager is returned, no prices are appended and the labels keep
                // their plain text.
                var IAB = await DataMgr.BillingService.GetServiceManagerAsync();

                if (IAB != null)
                {
                    if (!Entitlements.IsPersonalDiscountSupported())
                    {
                        // The premium price is appended only after its details task finishes.
                        TaskExtensions.EatErrors(IAB.GetProDetailsAsync().ContinueWith(delegate (Task<GooglePlaySkuDetails> task)
                        {
                            AppendPriceWhenLoaded(task, premiumButton, premiumPriceLabel);
                        }));
                    }

                    if (!isUpgradeDisabled)
                    {
                        TaskExtensions.EatErrors(IAB.GetAddOnDetailsAsync().ContinueWith(delegate (Task<GooglePlaySkuDetails> task)
                        {
                            AppendPriceWhenLoaded(task, personalButton, personalPriceLabel);
                        }));
                    }
                }
            }

            // Runs the loading off the UI thread; the returned task is not awaited, so dialog
            // creation continues right away.
            TaskExtensions.EatErrors(Task.Run(LoadSkuDetailsAsync));

            //ADD TO DIALOG
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            builder.SetView(rootView);

            // FreeLimitsWarning gets no Cancel button; its own exit is the no-thanks button, which
            // only dismisses.
            if (_category != UpsellCategory.FreeLimitsWarning)
            {
                builder.SetNegativeButton(Android.Resource.String.Cancel, delegate
                {
                    InvokeFinishActivityOnNoThanks();
                });
            }

            // Back and outside taps do not close the dialog, leaving the buttons and a completed
            // purchase as the ways out.
            Cancelable = false;

            // The same showing is logged twice: once with the category as a parameter and once
            // with it in the event name.
            Flurry.Analytics.FlurryAgent.LogEvent("upsell dialog shown", new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("category", _category.ToString()) });
            Flurry.Analytics.FlurryAgent.LogEvent("upsell dialog shown: " + _category);

            return builder.Create();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Stored as the enum name so OnCreateDialog can read it back with Enum.Parse.
            outState.PutString("category", _category.ToString());
            outState.PutBoolean("finishactivity", _finishActivityOnNoThanks);
        }

        /// <summary>
        /// Called from a continuation, so the task has already finished when awaited. The price is
        /// appended after a space: label "Premium" and price "1.99" become "Premium 1.99".
        /// </summary>
        private async void AppendPriceWhenLoaded(Task<GooglePlaySkuDetails> skuTask, View button, TextView priceLabel)
        {
            var skuDetails = await skuTask;
            // Skips the update when the fragment never reached OnCreateDialog or the store
            // returned no details.
            if (DataMgr != null && skuDetails != null)
            {
                DataMgr.RunOnUiThread(delegate
                {
                    priceLabel.Text = priceLabel.Text + " " + skuDetails.Price;
                });
            }
        }

        /// <summary>
        /// When the flag is false nothing is done here, so a Cancel click only closes the dialog
        /// the way AlertDialog buttons do by default.
        /// </summary>
        private void InvokeFinishActivityOnNoThanks()
        {
            if (_finishActivityOnNoThanks)
            {
                Activity.Finish();
            }
        }

        /// <summary>
        /// Generic finishes the activity if personal is still on trial and dismisses otherwise.
        /// AddJob and AddEntry dismiss once adding is allowed and finish the activity otherwise.
        /// FreeLimitsWarning has no case, so a purchase leaves that dialog open.
        /// </summary>
        private void OnInAppPurchaseCompleted()
        {
            switch (_category)
            {
                case UpsellCategory.Generic:
                    if (Entitlements.IsTryingPersonal())
                    {
                        InvokeFinishActivityOnNoThanks();
                    }
                    else
                        Dismiss();
                    break;
                case UpsellCategory.AddJob:
                    if (Entitlements.CanAddJob())
                        Dismiss();
                    else
                        InvokeFinishActivityOnNoThanks();
                    break;
                case UpsellCategory.AddEntry:
                    if (Entitlements.CanAddEntry())
                        Dismiss();
                    else
                        InvokeFinishActivityOnNoThanks();
                    break;
            }
        }
    }
}
