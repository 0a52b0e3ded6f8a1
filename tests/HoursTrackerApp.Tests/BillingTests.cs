using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Com.Google.Android.Gms.Ads;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.InAppBilling;
using HoursTrackerApp.GAndroid.Jobs.EditJob;
using HoursTrackerApp.GAndroid.Model;
using Payload;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Xunit;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using Resource = HoursTrackerApp.GAndroid.Resource;

namespace HoursTracker.Tests
{
    /// <summary>
    /// Purchases, the free edition's limits, upsell, subscriptions, ads and the More list's edition
    /// footer. Every test begins as the free edition: the billing stand-ins answer unpaid, and a test
    /// that makes the store report a purchase removes it again.
    /// </summary>
    public class BillingTests
    {
        const string PersonalUpgradeSku = "personal_upgrade";
        const string PersonalUpgradeTokenSetting = "androidPersonalUpgradePurchaseToken";
        const string NextInterstitialAdShowTimeKey = "androidNextInterstitialAdShowTime";

        public BillingTests()
        {
            Assert.NotNull(AppHost.Application);
        }

        [Fact]
        public void NewJobPastTheFreeLimitShowsTheAddJobUpsell()
        {
            AddJobsUpToTheFreeLimit();

            var editJob = OpenNewJobFromHome();

            var upsell = Assert.IsType<UpsellDialogFragment>(editJob.FragmentManager.FindFragmentByTag("upsellDialog"));
            Assert.True(upsell.Shown);
            Assert.True(upsell.Dialog.IsShowing);
            Assert.False(upsell.Cancelable);
            Assert.True(PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetBoolean("MetFreeVersionLimit", false));
        }

        [Fact]
        public void PlayBillingPurchaseUnlocksThePersonalEditionAndClosesTheUpsell()
        {
            AddJobsUpToTheFreeLimit();
            var editJob = OpenNewJobFromHome();
            var upsell = (UpsellDialogFragment)editJob.FragmentManager.FindFragmentByTag("upsellDialog");
            Assert.True(Entitlements.IsTryingPersonal());
            BillingClientManager.Instance.GetProductsAsync().Wait();

            try
            {
                var purchase = Android.BillingClient.Api.BillingClient.ReportPurchaseForTests(PersonalUpgradeSku, Guid.NewGuid().ToString("N"));

                Assert.True(purchase.IsAcknowledged);
                Assert.False(Entitlements.IsTryingPersonal());
                Assert.True(Entitlements.IsTryingPremium());
                Assert.False(Entitlements.ShouldShowAds());
                // The upsell closes when the purchase lifted the job limit, else it leaves the screen.
                if (Entitlements.CanAddJob())
                    Assert.False(upsell.Shown);
                else
                    Assert.True(editJob.IsFinishing);
            }
            finally
            {
                Android.BillingClient.Api.BillingClient.ClearPurchasesForTests();
                UserSettings.UserSettingsProvider.WriteSettingWithName(PersonalUpgradeTokenSetting, "");
            }
            Assert.True(Entitlements.IsTryingPersonal());
        }

        [Fact]
        public void PlayPurchaseResultWithoutAVerifiedSignatureUnlocksNothing()
        {
            var home = AppHost.Launch<HomeActivity>();
            home.ShowPersonalUpgradePurchaseDialog();

            var result = new Intent();
            result.PutExtra("RESPONSE_CODE", 0);
            result.PutExtra("INAPP_PURCHASE_DATA", "{\"productId\":\"" + PersonalUpgradeSku + "\",\"purchaseToken\":\"unsigned\"}");
            result.PutExtra("INAPP_DATA_SIGNATURE", "not-signed-by-play");
            home.PerformActivityResult(1002, Result.Ok, result);

            Assert.True(Entitlements.IsTryingPersonal());
            Assert.True(Entitlements.ShouldShowAds());
            Assert.True(string.IsNullOrEmpty(UserSettings.UserSettingsProvider.GetSettingValueForName(PersonalUpgradeTokenSetting)));
        }

        [Fact]
        public void HomeSyncsPurchasesWhileResumedAndTheStoreRestoresNothing()
        {
            DataManagerActivity.SynchronizePurchasesAgain();
            var home = AppHost.Launch<HomeActivity>();

            var receiver = home.RegisteredReceivers.Single(r => r.GetType().Name == "PurchasesUpdatedReceiver");
            receiver.OnReceive(home, new Intent(MessageConstants.PurchasesListUpdated));
            Assert.True(Entitlements.IsTryingPersonal());

            home.PerformPause();
            Assert.DoesNotContain(receiver, home.RegisteredReceivers);
        }

        [Fact]
        public void MoreFooterShowsTheFreeEditionWithSubscribe()
        {
            var home = AppHost.Launch<HomeActivity>();

            var footer = MoreFooter(home);

            Assert.Equal("Free", footer.FindViewById<TextView>(Resource.Id.appEditionHelpText).Text);
            var upgradeNow = footer.FindViewById<TextView>(Resource.Id.upgradeNowText);
            Assert.Equal("Subscribe", upgradeNow.Text);
            Assert.True(upgradeNow.PaintFlags.HasFlag(Android.Graphics.PaintFlags.UnderlineText));
            Assert.Equal(ViewStates.Gone, footer.FindViewById<TextView>(Resource.Id.subscriptionUpdateNowText).Visibility);
            // The version the manifest gives the package.
            Assert.Equal("HoursTracker 1.0", footer.FindViewById<TextView>(Resource.Id.appEditionVersionText).Text);
        }

        [Fact]
        public void SubscribeWithThePurchaseSdkAbsentShowsNoTrialAndSubscribesNothing()
        {
            var home = AppHost.Launch<HomeActivity>();
            var upgradeNow = MoreFooter(home).FindViewById<TextView>(Resource.Id.upgradeNowText);

            var failures = new FailureRecordingContext();
            SynchronizationContext.SetSynchronizationContext(failures);
            try
            {
                upgradeNow.PerformClick();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(null);
            }

            // The trial check asks the SDK, whose shared instance is not there.
            Assert.IsType<NullReferenceException>(failures.Exceptions.Single());
            Assert.Null(home.FragmentManager.FindFragmentByTag("subscribe from More footer"));
            Assert.Null(home.FragmentManager.FindFragmentByTag("upgrade now"));
            Assert.True(Entitlements.IsTryingPersonal());
        }

        [Fact]
        public void InterstitialAdLoadsForTheFreeEditionOnceItsTimeHasCome()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            var due = DateTime.UtcNow.AddMinutes(-1);
            prefs.Edit().PutDateTime(NextInterstitialAdShowTimeKey, due).Apply();

            InterstitialAdManager.Instance.PreloadInterstitialAdIfAppropriate();

            var ad = (InterstitialAd)typeof(InterstitialAdManager)
                .GetField("interstitialAd", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(InterstitialAdManager.Instance);
            Assert.NotNull(ad);
            Assert.Equal(StringTable.GetText(13203), ad.AdUnitId);
            Assert.NotNull(ad.LastRequest);

            // No ad loads through the stand-in, so the opportunity shows nothing and keeps the time.
            NotificationCenter<InterstitialAdOpportunityOccurredNotification>.DefaultCenter.PostNotification(this, new InterstitialAdOpportunityOccurredNotification());
            Assert.Equal(due, prefs.GetDateTime(NextInterstitialAdShowTimeKey).Value, TimeSpan.FromSeconds(1));
        }

        [Fact]
        public void FirstInterstitialCheckDefersAdsByEightHours()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            prefs.Edit().Remove(NextInterstitialAdShowTimeKey).Apply();

            Assert.False(Entitlements.IsInterstitialAdAppropriateNow());
            Assert.Equal(DateTime.UtcNow.AddHours(8), prefs.GetDateTime(NextInterstitialAdShowTimeKey).Value, TimeSpan.FromMinutes(1));
            Assert.False(Entitlements.IsInterstitialAdAppropriateNow());
        }

        /// <summary>
        /// Adds jobs until the free edition's three are there (data is shared across the run).
        /// </summary>
        static void AddJobsUpToTheFreeLimit()
        {
            while (HoursTrackerUiModel.JobsAnyOrder.Result.Count() < 3)
            {
                AppContext.SharedDataManager.InsertIntoDatabase(new Job { JobName = "Billing " + Guid.NewGuid().ToString("N") });
            }
        }

        /// <summary>
        /// Home's jobs list menu: New job opens the job editor.
        /// </summary>
        static EditJobActivity OpenNewJobFromHome()
        {
            var home = AppHost.Launch<HomeActivity>();
            home.JobsList.OnOptionsItemSelected(new MenuItem(Resource.Id.New_job));
            var intent = home.StartedIntents.Last();
            Assert.Equal(typeof(EditJobActivity), intent.Component.Type);
            return AppHost.Launch<EditJobActivity>(intent);
        }

        /// <summary>
        /// The edition row that ends Home's More page (its last tab), as the page's list draws it.
        /// </summary>
        static View MoreFooter(HomeActivity home)
        {
            home.ActionBar.GetTabAt(3).Select();
            var list = ((ListFragment)home.FragmentManager.FindFragmentById(Resource.Id.fragmentContainer)).ListView;
            return list.Adapter.GetView(list.Adapter.Count - 1, null, list);
        }

        /// <summary>
        /// Takes what async handlers post to their context, keeping the failures they end with.
        /// </summary>
        sealed class FailureRecordingContext : SynchronizationContext
        {
            public List<Exception> Exceptions { get; } = new List<Exception>();

            public override void Post(SendOrPostCallback d, object state)
            {
                try
                {
                    d(state);
                }
                catch (Exception e)
                {
                    Exceptions.Add(e);
                }
            }
        }
    }
}
