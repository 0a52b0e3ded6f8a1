/*
 * Drives the free edition's paid-feature paths through the app host: the job-count upsell, a
 * reported Play purchase, an unverified purchase result, billing-service binding on start and
 * while resumed, the More page's edition footer, the subscription trial dialog and its restore,
 * and interstitial ad timing. Data is shared across the whole run. For that reason, helpers add
 * jobs only up to a count, and any test that reports a purchase clears it and blanks the stored
 * token in a finally block. The nested UiThread and FailureRecordingContext let a test run a tap
 * at once and release the work it schedules later, keeping async failures for assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Com.Google.Android.Gms.Ads;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.InAppBilling;
using HoursTrackerApp.GAndroid.Jobs;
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
        /// <summary>
        /// These are key names the app's settings and preferences use; tests write and read them
        /// directly.
        /// </summary>
        const string PersonalUpgradeSku = "personal_upgrade";
        const string PersonalUpgradeTokenSetting = "androidPersonalUpgradePurchaseToken";
        const string NextInterstitialAdShowTimeKey = "androidNextInterstitialAdShowTime";

        public BillingTests()
        {
            // Every test first checks that the host application exists, so a failed start shows up
            // before any screen is launched.
            Assert.NotNull(AppHost.Application);
        }

        [Fact]
        public void NewJobPastTheFreeLimitShowsTheAddJobUpsell()
        {
            // Three jobs reach the free limit, so asking for a new one opens the upsell in the job
            // editor.
            AddJobsUpTo(3);

            var editJob = OpenNewJobFromHome();

            var upsell = Assert.IsType<UpsellDialogFragment>(editJob.FragmentManager.FindFragmentByTag("upsellDialog"));
            Assert.True(upsell.Shown);
            Assert.True(upsell.Dialog.IsShowing);
            // With Cancelable false, the upsell cannot be dismissed by back or by a tap outside
            // it.
            Assert.False(upsell.Cancelable);
            // Reaching the limit is remembered in default shared preferences under
            // MetFreeVersionLimit.
            Assert.True(PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetBoolean("MetFreeVersionLimit", false));
        }

        [Fact]
        public void PlayBillingPurchaseUnlocksThePersonalEditionWhoseFiveJobsStillLeaveTheNewJob()
        {
            // Five jobs: past the free edition's three and at the personal edition's five.
            AddJobsUpTo(5);
            var editJob = OpenNewJobFromHome();
            var upsell = (UpsellDialogFragment)editJob.FragmentManager.FindFragmentByTag("upsellDialog");
            // Before any purchase, the app reads as trying the personal edition and the editor
            // stays open.
            Assert.True(Entitlements.IsTryingPersonal());
            Assert.False(editJob.IsFinishing);
            // Waited on synchronously so the product list is loaded before the purchase is
            // reported.
            BillingClientManager.Instance.GetProductsAsync().Wait();

            try
            {
                // A fresh GUID token keeps each reported purchase distinct; its effects are
                // asserted straight after, with no wait.
                var purchase = Android.BillingClient.Api.BillingClient.ReportPurchaseForTests(PersonalUpgradeSku, Guid.NewGuid().ToString("N"));

                Assert.True(purchase.IsAcknowledged);
                Assert.False(Entitlements.IsTryingPersonal());
                Assert.True(Entitlements.IsTryingPremium());
                Assert.False(Entitlements.ShouldShowAds());
                // The purchase did not lift the limit the upsell was shown for: it leaves the screen.
                Assert.False(Entitlements.CanAddJob());
                Assert.True(upsell.Shown);
                Assert.True(editJob.IsFinishing);
            }
            finally
            {
                // Clearing the purchase and blanking the token returns later tests to the free
                // edition; the assertion after the block shows this is enough.
                Android.BillingClient.Api.BillingClient.ClearPurchasesForTests();
                UserSettings.UserSettingsProvider.WriteSettingWithName(PersonalUpgradeTokenSetting, "");
            }
            Assert.True(Entitlements.IsTryingPersonal());
        }

        [Fact]
        public void PlayPurchaseResultWithoutAVerifiedSignatureUnlocksNothing()
        {
            AddJobsUpTo(3);
            var editJob = OpenNewJobFromHome();
            var upsell = (UpsellDialogFragment)editJob.FragmentManager.FindFragmentByTag("upsellDialog");
            // Tapping the personal option starts the purchase flow whose result is delivered below
            // as an activity result.
            upsell.Dialog.FindViewById<View>(Resource.Id.personal_upsell_container).PerformClick();

            var result = new Intent();
            result.PutExtra("RESPONSE_CODE", 0);
            // The purchase data names the real SKU but carries a signature that fails
            // verification; response code 0 is the billing success code.
            result.PutExtra("INAPP_PURCHASE_DATA", "{\"productId\":\"" + PersonalUpgradeSku + "\",\"purchaseToken\":\"unsigned\"}");
            result.PutExtra("INAPP_DATA_SIGNATURE", "not-signed-by-play");
            // The result is delivered as Ok; the assertions show nothing is unlocked and no token
            // is stored.
            editJob.PerformActivityResult(1002, Result.Ok, result);

            Assert.True(Entitlements.IsTryingPersonal());
            Assert.True(Entitlements.ShouldShowAds());
            Assert.True(string.IsNullOrEmpty(UserSettings.UserSettingsProvider.GetSettingValueForName(PersonalUpgradeTokenSetting)));
        }

        [Fact]
        public void HomeAsksForTheBillingServiceOnStartAndOnPurchaseUpdatesWhileResumed()
        {
            // Called before the launch so that home's start performs a purchase sync, which asks
            // to bind the billing service.
            DataManagerActivity.SynchronizePurchasesAgain();
            var home = AppHost.Launch<HomeActivity>();

            // The device has no billing service: each sync asks for it and it never connects.
            Assert.Equal("com.android.vending", BillingServiceRequests(home).Single().Package);
            BillingClientManager.Instance.GetProductsAsync().Wait();
            try
            {
                Android.BillingClient.Api.BillingClient.ReportPurchaseForTests(PersonalUpgradeSku, Guid.NewGuid().ToString("N"));
                // A purchase update while home is resumed sends a second binding request, so the
                // count goes from one to two.
                Assert.Equal(2, BillingServiceRequests(home).Count());

                // After the pause, a further purchase update adds no binding, and the count stays
                // at two.
                home.PerformPause();
                Android.BillingClient.Api.BillingClient.ReportPurchaseForTests(PersonalUpgradeSku, Guid.NewGuid().ToString("N"));
                Assert.Equal(2, BillingServiceRequests(home).Count());
            }
            finally
            {
                Android.BillingClient.Api.BillingClient.ClearPurchasesForTests();
                UserSettings.UserSettingsProvider.WriteSettingWithName(PersonalUpgradeTokenSetting, "");
            }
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
            // The free edition hides the subscription update link.
            Assert.Equal(ViewStates.Gone, footer.FindViewById<TextView>(Resource.Id.subscriptionUpdateNowText).Visibility);
            // The version the manifest gives the package.
            Assert.Equal("HoursTracker 1.0", footer.FindViewById<TextView>(Resource.Id.appEditionVersionText).Text);
        }

        [Fact]
        public void SubscribeFromMoreOffersTheTrialWhichFindsNoOfferingAndUnlocksNothing()
        {
            var home = AppHost.Launch<HomeActivity>();
            var upgradeNow = MoreFooter(home).FindViewById<TextView>(Resource.Id.upgradeNowText);
            // Taps go through UiThread so that the work a click schedules can be released later
            // with RunPosted.
            var ui = new UiThread();

            ui.Run(() => upgradeNow.PerformClick());

            // The trial check asks the configured SDK, whose customer bought nothing: the trial is offered.
            var trial = Assert.IsType<SubscriptionNewUserTrialDialogFragment>(home.FragmentManager.FindFragmentByTag("subscribe from More footer"));
            Assert.True(trial.Dialog.IsShowing);
            // No "upgrade now" fragment exists, so the click took the trial path.
            Assert.Null(home.FragmentManager.FindFragmentByTag("upgrade now"));

            // The SDK's offerings hold no current offering, so there is no trial to start: it closes.
            ui.RunPosted();
            Assert.False(trial.Shown);
            Assert.Null(home.FragmentManager.FindFragmentByTag("subscribe from More footer"));
            // An empty Failures list means no async handler threw while the dialog closed.
            Assert.Empty(ui.Failures);
            Assert.True(Entitlements.IsTryingPersonal());
            Assert.True(Entitlements.ShouldShowAds());
        }

        [Fact]
        public void RestoreInTheTrialOfferFindsNothingToUnlock()
        {
            var home = AppHost.Launch<HomeActivity>();
            var upgradeNow = MoreFooter(home).FindViewById<TextView>(Resource.Id.upgradeNowText);
            var ui = new UiThread();
            ui.Run(() => upgradeNow.PerformClick());
            var trial = (SubscriptionNewUserTrialDialogFragment)home.FragmentManager.FindFragmentByTag("subscribe from More footer");
            var answers = 0;
            // Each status notification increments answers; Interlocked keeps the count right if
            // posts arrive off the test thread.
            NotificationCenter<SubscriptionStatusUpdatedNotification>.DefaultCenter.SubscribeToPosted(this, (sender, e) => Interlocked.Increment(ref answers));

            try
            {
                // Restore asks Play's billing and the purchase SDK, which find nothing this user bought.
                ui.Run(() => trial.Dialog.FindViewById<View>(Resource.Id.redeemCodeLayout).PerformClick());
                ui.RunPosted();
            }
            finally
            {
                // Unsubscribing in finally keeps this handler from counting in later tests,
                // because the default center is shared.
                NotificationCenter<SubscriptionStatusUpdatedNotification>.DefaultCenter.Unsubscribe(this);
            }

            // At least one status notification shows that restore answered, even though nothing
            // was unlocked.
            Assert.True(answers > 0);
            Assert.False(trial.Shown);
            Assert.Null(home.FragmentManager.FindFragmentByTag("subscribe from More footer"));
            Assert.Empty(ui.Failures);
            Assert.True(Entitlements.IsTryingPersonal());
            Assert.Equal("Free", MoreFooter(home).FindViewById<TextView>(Resource.Id.appEditionHelpText).Text);
        }

        [Fact]
        public void TheJobScreenLoadsAnInterstitialAdForTheFreeEditionOnceItsTimeHasCome()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            // A due time one minute in the past makes the job screen treat the ad as due.
            var due = DateTime.UtcNow.AddMinutes(-1);
            prefs.Edit().PutDateTime(NextInterstitialAdShowTimeKey, due).Apply();
            var job = new Job { JobName = "Billing ads " + Guid.NewGuid().ToString("N") };
            AppContext.SharedDataManager.InsertIntoDatabase(job);

            var screen = AppHost.Launch<JobItemActivity>(JobItemActivity.CreateIntent(AppHost.Application, job.JobId));

            // There must be exactly one interstitial request; its unit ID is compared with the
            // string-table entry as is.
            var ad = Assert.Single(InterstitialAd.Requested);
            Assert.Equal(StringTable.GetText(13203), ad.AdUnitId);
            Assert.NotNull(ad.LastRequest);

            // No ad loads through the stand-in, so the clock changes' opportunities show nothing and keep the time.
            var go = screen.FragmentManager.FindFragmentById(Resource.Id.jobControlsFragment).View.FindViewById<View>(Resource.Id.editclockin_stop_clock);
            // Two taps on the clock control clock in and then out, leaving one entry and the job
            // clocked out.
            go.PerformClick();
            go.PerformClick();
            Assert.Equal(JobClockState.ClockedOut, AppContext.SharedDataManager.GetJob(job.JobId).ClockState);
            Assert.Single(AppContext.SharedDataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None));
            // The stored time still equals the due time to within a second, so no shown ad moved
            // it.
            Assert.Equal(due, prefs.GetDateTime(NextInterstitialAdShowTimeKey).Value, TimeSpan.FromSeconds(1));
        }

        [Fact]
        public void FirstInterstitialCheckDefersAdsByEightHours()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            prefs.Edit().Remove(NextInterstitialAdShowTimeKey).Apply();

            // With no stored time, the first check answers no and stores now plus eight hours; a
            // second check, still before that time, also answers no.
            Assert.False(Entitlements.IsInterstitialAdAppropriateNow());
            Assert.Equal(DateTime.UtcNow.AddHours(8), prefs.GetDateTime(NextInterstitialAdShowTimeKey).Value, TimeSpan.FromMinutes(1));
            Assert.False(Entitlements.IsInterstitialAdAppropriateNow());
        }

        /// <summary>
        /// Adds jobs until there are as many as asked (data is shared across the run).
        /// </summary>
        static void AddJobsUpTo(int count)
        {
            // Jobs are counted through the UI model, and uniquely named jobs are inserted until
            // the count is reached; if more already exist, nothing is removed.
            while (HoursTrackerUiModel.JobsAnyOrder.Result.Count() < count)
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
            // New job on home's list menu must start EditJobActivity, which is then launched with
            // that intent.
            home.JobsList.OnOptionsItemSelected(new MenuItem(Resource.Id.New_job));
            var intent = home.StartedIntents.Last();
            Assert.Equal(typeof(EditJobActivity), intent.Component.Type);
            return AppHost.Launch<EditJobActivity>(intent);
        }

        /// <summary>
        /// The bindings to Play's billing service that the screen asked Android for.
        /// </summary>
        static IEnumerable<Intent> BillingServiceRequests(Activity activity)
        {
            // Keeps only the bindings whose action is the billing service's bind action.
            return activity.ServiceBindings.Select(binding => binding.Key).Where(intent => intent.Action == "com.android.vending.billing.InAppBillingService.BIND");
        }

        /// <summary>
        /// The edition row that ends Home's More page (its last tab), as the page's list draws it.
        /// </summary>
        static View MoreFooter(HomeActivity home)
        {
            // Selects tab 3, then has the adapter draw its last row, which is the footer.
            home.ActionBar.GetTabAt(3).Select();
            var list = ((ListFragment)home.FragmentManager.FindFragmentById(Resource.Id.fragmentContainer)).ListView;
            return list.Adapter.GetView(list.Adapter.Count - 1, null, list);
        }

        /// <summary>
        /// The device's UI thread for a tap: the tap runs at once, and the work it schedules to run
        /// after it waits until the test lets the thread go on. Async handlers' failures are kept.
        /// </summary>
        sealed class UiThread : TaskScheduler
        {
            /// <summary>
            /// Tasks scheduled on this scheduler wait here until RunPosted; a lock guards the queue
            /// because task machinery may queue from other threads.
            /// </summary>
            readonly Queue<Task> scheduled = new Queue<Task>();
            readonly FailureRecordingContext context = new FailureRecordingContext();

            public List<Exception> Failures => context.Exceptions;

            public void Run(Action tap)
            {
                // The recording context is installed only for the tap, so continuations the tap
                // posts run through it; it is cleared in finally so nothing else on the test
                // thread posts there.
                SynchronizationContext.SetSynchronizationContext(context);
                try
                {
                    var task = new Task(tap);
                    // RunSynchronously on this scheduler runs the tap inline on the calling
                    // thread; GetResult then rethrows anything the tap threw.
                    task.RunSynchronously(this);
                    task.GetAwaiter().GetResult();
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(null);
                }
            }

            public void RunPosted()
            {
                // Drains the queue one task at a time; tasks queued while running are picked up by
                // the same loop, and it returns once the queue is empty.
                while (true)
                {
                    Task next;
                    lock (scheduled)
                    {
                        if (scheduled.Count == 0)
                        {
                            return;
                        }
                        // The lock is released before the task runs, so a running task can queue
                        // more work without blocking on it.
                        next = scheduled.Dequeue();
                    }
                    Run(() => TryExecuteTask(next));
                }
            }

            protected override void QueueTask(Task task)
            {
                lock (scheduled)
                {
                    scheduled.Enqueue(task);
                }
            }

            /// <summary>
            /// Only tasks that were never queued may run inline, so queued work always waits for
            /// RunPosted.
            /// </summary>
            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) => !taskWasPreviouslyQueued && TryExecuteTask(task);

            protected override IEnumerable<Task> GetScheduledTasks()
            {
                lock (scheduled)
                {
                    // Returns a snapshot array, so callers can enumerate it while the queue
                    // changes.
                    return scheduled.ToArray();
                }
            }
        }

        /// <summary>
        /// Takes what async handlers post to their context, keeping the failures they end with.
        /// </summary>
        sealed class FailureRecordingContext : SynchronizationContext
        {
            public List<Exception> Exceptions { get; } = new List<Exception>();

            /// <summary>
            /// Post runs the callback at once on the caller's thread instead of queuing it; a
            /// thrown exception is recorded instead of escaping.
            /// </summary>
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
