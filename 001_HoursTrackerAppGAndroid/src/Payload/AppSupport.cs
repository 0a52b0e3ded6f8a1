using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Com.Google.Android.Gms.Ads;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.InAppBilling;
using HoursTrackerApp.GAndroid.Model;

namespace Payload
{
    /// <summary>
    /// What the user's edition allows. Every answer comes from the purchase checks in
    /// InAppPurchasesHelper, so nothing here grants more than the purchases do.
    /// </summary>
    public static class Entitlements
    {
        private const int PersonalJobLimit = 5;

        public static bool CanAddEntry() => InAppPurchasesHelper.ShouldAllowCreatingNewTimeEntry();

        public static bool CanAddJob() => InAppPurchasesHelper.ShouldAllowCreatingNewJob();

        public static bool CanPurchaseAnotherJob() => InAppPurchasesHelper.ShouldAllowCreatingNewJob();

        public static bool IsFreeLimitReached() => InAppPurchasesHelper.ShouldShowTimeEntriesLimitNotice();

        /// <summary>
        /// The banner ad shows while no edition was bought.
        /// </summary>
        public static bool ShouldShowAds() => InAppPurchasesHelper.IsStillFreeVersionUser();

        /// <summary>
        /// An interstitial ad may show: free edition, and the next allowed showing time has passed.
        /// </summary>
        public static bool IsInterstitialAdAppropriateNow() => InAppPurchasesHelper.ShouldShowInterstitialAds();

        /// <summary>
        /// No edition was bought: the user is trying the app within the free limits.
        /// </summary>
        public static bool IsTryingPersonal() => InAppPurchasesHelper.IsStillFreeVersionUser();

        /// <summary>
        /// The personal (premium) edition, limited to five jobs, was bought but not pro.
        /// </summary>
        public static bool IsTryingPremium() => InAppPurchasesHelper.IsLimitedToOnlyFiveJobs();

        /// <summary>
        /// Pro at the personal owner's discount (PersonalToProUpgradeSku): the billing controller
        /// makes no purchase intent for that product, so this build does not offer it and pro is
        /// sold at its full price to everyone.
        /// </summary>
        public static bool IsPersonalDiscountSupported() => false;

        /// <summary>
        /// A tablet: the device's smallest screen width is at least 600 dp.
        /// </summary>
        public static bool IsTablet() => Application.Context.Resources.Configuration.SmallestScreenWidthDp >= 600;

        /// <summary>
        /// The names of the jobs that the personal (premium) edition's job limit keeps, A to Z.
        /// </summary>
        public static IList<string> GetLimitsJobNames()
        {
            return HoursTrackerUiModel.JobsAtoZ.Result.Take(PersonalJobLimit).Select(job => job.JobName).ToList();
        }
    }

    public static class AppConstantStrings
    {
        public const string FacadeEdit_add_job = "FacadeEdit_add_job";
        public const string FacadeEdit_edit_job = "FacadeEdit_edit_job";

        public static string Toast_job_saved => Application.Context.GetString(HoursTrackerApp.GAndroid.Resource.String.toast_job_saved);
        public static string Toast_no_changes_saved => Application.Context.GetString(HoursTrackerApp.GAndroid.Resource.String.toast_no_changes_saved);
    }

    public static class EditTagsViewModel
    {
        public const string DialogTag = "EditTagsDialog";
    }

    /// <summary>
    /// Places the banner ad into its container while the edition shows ads.
    /// </summary>
    public static class AdViewProvider
    {
        private static AdView _adView;

        public static void PlaceAdViewIntoView(ViewGroup container, Activity activity)
        {
            if (_adView == null)
            {
                _adView = new AdView(activity);
                _adView.LoadAd(new AdRequest.Builder().Build());
            }

            (_adView.Parent as ViewGroup)?.RemoveView(_adView);
            container.AddView(_adView);
        }

        public static void DisposeAdView()
        {
            if (_adView == null)
                return;

            (_adView.Parent as ViewGroup)?.RemoveView(_adView);
            _adView.Destroy();
            _adView = null;
        }
    }

    /// <summary>
    /// Jobs of this data model are local only: none carries a remote id.
    /// </summary>
    public static class RemoteJobExtensions
    {
        public static int? RemoteJobId(this Job job) => null;

        public static Job GetFirstJobByRemoteJobId(this JobFacade jobFacade, Job job) => job;
    }

    public static class SerialWorkQueueExtensions
    {
        /// <summary>
        /// A SerialWorkQueue starts its loop on every Enqueue while idle, so there is nothing left
        /// to start here.
        /// </summary>
        public static void StartTaskLoopIfNotRunning(this Toolkit.SerialWorkQueue queue)
        {
        }
    }
}
