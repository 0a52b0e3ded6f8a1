/*
 * Decides which app edition the user has and which free-version limits apply. It reads purchase
 * tokens stored in user settings and subscription state from SubscriptionPurchasesManager. An
 * edition counts as owned when its token setting is non-empty or an equivalent subscription is
 * active: Unlimited counts as Pro, and Premium counts as Personal. StorePurchaseData and
 * ClearPurchaseData write those token settings, and the limit checks read them along with the jobs
 * and time entries of HoursTrackerUiModel, setting the MetFreeVersionLimit preference that
 * Analytics reports. Several checks block on .Result of model tasks, so they run synchronously on
 * the calling thread.
 */
using System;
using HoursTrackerApp.GAndroid.Model;
using HoursTrackerApp.GAndroid.Common;
using NodaTime;
using Android.Preferences;
using Android.App;
using System.Linq;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using static prinotix.HoursTracker.Csharp.Portable.Business.UserSettings;
using Com.Fenmevel.Purchases;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
	internal static class InAppPurchasesHelper
	{
        const string _showedTimeEntriesLimitNoticeKey = "ShowedTimeEntriesLimitNotice";

        /// <summary>
        /// Both this SKU and the personal-to-pro SKU grant Pro and share the same token setting.
        /// </summary>
        const string _proUpgradeSku = "premium_upgrade";
        const string _proUpgradePurchaseTokenKey = "androidPremiumUpgradePurchaseToken";
        const string _personalToProUpgradeSku = "personal_to_pro_upgrade";


		const string _personalUpgradeSku = "personal_upgrade";
		const string _personalUpgradePurchaseTokenKey = "androidPersonalUpgradePurchaseToken";

        const string _premiumSubscriptionProductId = "subscription.premium";
        const string _unlimitedSubscriptionProductId = "subscription.unlimited";

        public static string ProUpgradeSku
		{
			get { return _proUpgradeSku; }
		}

		public static string PersonalUpgradeSku
		{
			get { return _personalUpgradeSku; }
		}
        
        public static string PersonalToProUpgradeSku
        {
        	get { return _personalToProUpgradeSku; }
        }

        public static string PremiumSubscriptionProductId 
        {
            get { return _premiumSubscriptionProductId; }
        }

        public static string UnlimitedSubscriptionProductId 
        {
            get { return _unlimitedSubscriptionProductId; }
        }

		/// <summary>
		/// True for everyone without Pro, including Personal owners and Premium subscribers.
		/// </summary>
		public static bool ShouldOfferUpgradeButton()
		{
			return !IsProUpgradePurchased();
		}

        /// <summary>
        /// Checked from highest to lowest, so a user with both an Unlimited subscription and a
        /// Personal token reports Unlimited Subscription.
        /// </summary>
        public static string GetAppEditionString()
        {
            string appEdition;
            if (SubscriptionPurchasesManager.Instance.HasAccessToUnlimitedSubscriptionFeatures())
            {
                appEdition = "Unlimited Subscription";
            }
            else if (SubscriptionPurchasesManager.Instance.HasAccessToPremiumSubscriptionFeatures())
            {
                appEdition = "Premium Subscription";
            }
            else if (IsProUpgradePurchased())
            {
                appEdition = "Pro";
            }
            else if (IsPersonalUpgradePurchased())
            {
                appEdition = "Personal";
            }
            else
            {
                appEdition = "Free";
            }

            return appEdition;
        }

		/// <summary>
		/// True for Personal without Pro. An Unlimited subscription makes IsProUpgradePurchased
		/// true and so lifts this limit.
		/// </summary>
		public static bool IsLimitedToOnlyFiveJobs()
		{
			return IsPersonalUpgradePurchased() && !IsProUpgradePurchased();
		}

		public static bool IsStillFreeVersionUser()
		{
			return !IsProUpgradePurchased() && !IsPersonalUpgradePurchased();
		}

        /// <summary>
        /// Only free users see interstitials. The first call stores a time eight hours ahead and
        /// returns false, and later calls return true once that stored UTC time has passed. Nothing
        /// in this method moves the stored time forward.
        /// </summary>
        public static bool ShouldShowInterstitialAds()
        {
            if (!IsStillFreeVersionUser())
            {
                return false;
            }

            var defaultSharedPrefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

            var nextAllowedInterstitialAdShowTime = defaultSharedPrefs.GetDateTime("androidNextInterstitialAdShowTime");

            if (nextAllowedInterstitialAdShowTime == null)
            {
                // set next interstitial ad to 8 hours from now.
                var prefEditor = defaultSharedPrefs.Edit();
                prefEditor.PutDateTime("androidNextInterstitialAdShowTime", DateTime.UtcNow.AddHours(8));
                prefEditor.Apply();
                return false;
            }

            return nextAllowedInterstitialAdShowTime.Value.IsBefore(DateTime.UtcNow);
        }

		public static bool IsProUpgradePurchased()
		{
            // A null or empty setting means not purchased, which is why ClearPurchaseData writes
            // an empty string.
            if (!string.IsNullOrEmpty(UserSettingsProvider.GetSettingValueForName(_proUpgradePurchaseTokenKey)))
            {
                return true;
            }

            return SubscriptionPurchasesManager.Instance.HasAccessToUnlimitedSubscriptionFeatures();
		}

        public static bool IsPersonalUpgradePurchased()
        {
            if (!string.IsNullOrEmpty(UserSettingsProvider.GetSettingValueForName(_personalUpgradePurchaseTokenKey)))
            {
                return true;
            }

            // A Premium subscription counts as Personal only while no Unlimited subscription is
            // active, because Unlimited is reported as Pro.
            return SubscriptionPurchasesManager.Instance.HasAccessToPremiumSubscriptionFeatures() && !SubscriptionPurchasesManager.Instance.HasAccessToUnlimitedSubscriptionFeatures();
        }

        public static void StorePurchaseData(string productId, string purchaseToken)
        {
            // The notification fires only on the change from not owned to owned. Ownership is read
            // before the token is written, so storing an existing purchase again, as
            // RestorePurchases does, only rewrites the token.
            if (productId == _proUpgradeSku || productId == _personalToProUpgradeSku)
            {
                var isPurchased = IsProUpgradePurchased();
                UserSettingsProvider.WriteSettingWithName(_proUpgradePurchaseTokenKey, "token:" + purchaseToken);
                if (!isPurchased)
                {
                    var notification = new InAppPurchaseCompletedNotification(productId);
                    NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.PostNotification(null, notification);
                }
            }
            else if (productId == _personalUpgradeSku)
            {
                // Read before writing. An active Premium subscription already makes this true, so
                // buying Personal while subscribed posts no notification.
                var wasPersonalUpgradePurchased = IsPersonalUpgradePurchased();
                UserSettingsProvider.WriteSettingWithName(_personalUpgradePurchaseTokenKey, "token:" + purchaseToken);
                if (!wasPersonalUpgradePurchased)
                {
                    var notification = new InAppPurchaseCompletedNotification(productId);
                    NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.PostNotification(null, notification);
                }
            }
        }

        public static void ClearPurchaseData(string sku)
        {
            // Nothing is written unless the edition currently reads as owned. If Pro comes only
            // from an Unlimited subscription, the token setting is still emptied, and the
            // subscription keeps the user reporting as Pro.
            if ((sku == _proUpgradeSku || sku == _personalToProUpgradeSku) && IsProUpgradePurchased())
            {
                AndroidLog.Warn("InAppProductCatalog", "Removing purchase for pro edition.");
                UserSettingsProvider.WriteSettingWithName(_proUpgradePurchaseTokenKey, "");
            }
            else if (sku == _personalUpgradeSku && IsPersonalUpgradePurchased())
            {
                AndroidLog.Warn("InAppProductCatalog", "Removing purchase for personal edition.");
                UserSettingsProvider.WriteSettingWithName(_personalUpgradePurchaseTokenKey, "");
            }
        }

		/// <summary>
		/// Checks the count before a new job is added. Personal blocks at five existing jobs (count
		/// &gt; 4) and free blocks at three (count &gt; 2), so the new job would have been the
		/// sixth or the fourth. Pro, including an Unlimited subscription, is never limited.
		/// </summary>
		public static bool ShouldAllowCreatingNewJob()
		{
			if (!InAppPurchasesHelper.IsProUpgradePurchased())
			{
				if (InAppPurchasesHelper.IsPersonalUpgradePurchased())
				{
					// user purchased "personal", limit to 5 jobs only
					if (HoursTrackerUiModel.JobsAnyOrder.Result.Count() > 4)
					{
						return false;
					}
				}
				else
				{
					// no purchase ever, still free, limit to 3 jobs only
					if (HoursTrackerUiModel.JobsAnyOrder.Result.Count() > 2)
					{
						// Blocking a free user records MetFreeVersionLimit, which Analytics adds
						// to its client properties when that client is created.
						var prefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit(); 
						prefs.PutBoolean("MetFreeVersionLimit", true);
						prefs.Apply();
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Uses the edition maxima themselves, more than five for Personal and more than three for
		/// free, so it flags job lists already over the limit; for example, six jobs under Personal
		/// returns true.
		/// </summary>
		public static bool HasTooManyJobsForCurrentEdition()
		{
			if (!InAppPurchasesHelper.IsProUpgradePurchased())
			{
				if (InAppPurchasesHelper.IsPersonalUpgradePurchased())
				{
					// user purchased "personal", limit to 5 jobs only
					if (HoursTrackerUiModel.JobsAnyOrder.Result.Count() > 5)
					{
						return true;
					}
				}
				else
				{
					// no purchase ever, still free, limit to 3 jobs only
					if (HoursTrackerUiModel.JobsAnyOrder.Result.Count() > 3)
					{
						var prefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit(); 
						prefs.PutBoolean("MetFreeVersionLimit", true);
						prefs.Apply();
						return true;
					}
				}
			}
			return false;
		}

        public static HashSet<DateTime> GetUniqueDaysWithTimeEntries()
        {
            // Blocks on the model task and keeps only the distinct JustAnchorDateLocal values, so
            // several entries on one day count once.
            var timeEntries = HoursTrackerUiModel.GetAllTimeWorkedEntryWithJobPayDetailsViews(System.Threading.CancellationToken.None).Result.OrderBy(entry => entry.DateTimeStarted);

            var uniqueDays = new HashSet<DateTime>();
            uniqueDays.UnionWith(timeEntries.Select(entry => entry.JustAnchorDateLocal));

            return uniqueDays;
        }

        public static bool ShouldAllowCreatingNewTimeEntry()
        {
            if (!InAppPurchasesHelper.IsProUpgradePurchased() && !InAppPurchasesHelper.IsPersonalUpgradePurchased())
            {
                var uniqueDays = GetUniqueDaysWithTimeEntries();
                // Free users are blocked once their entries span more than 21 distinct days. With
                // 21 days a new entry is still allowed; with 22 it is refused.
                if (uniqueDays.Count > 21)
                {
                    var prefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit(); 
                    prefs.PutBoolean("MetFreeVersionLimit", true);
                    prefs.Apply();
                    return false;
                }
            }

            return true;
        }

        public static bool ShouldShowTimeEntriesLimitNotice()
        {
            if (!InAppPurchasesHelper.IsProUpgradePurchased() && !InAppPurchasesHelper.IsPersonalUpgradePurchased())
            {
                // Shown at most once. When the distinct day count is above this status value and
                // at most 18, the flag is set and true is returned, and later calls return false;
                // with a value of 14, counts from 15 to 18 qualify.
                var reminderDays = HTStatus.SharedStatus.NumberOfDaysBeforeEntriesLimitWarning;

                var uniqueDays = GetUniqueDaysWithTimeEntries();
                if (uniqueDays.Count > reminderDays && uniqueDays.Count <= 18)
                {
                    var prefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
                    if (prefs.GetBoolean(_showedTimeEntriesLimitNoticeKey, false))
                    {
                        return false;
                    }

                    var prefsEditor = prefs.Edit(); 
                    prefsEditor.PutBoolean(_showedTimeEntriesLimitNoticeKey, true);
                    prefsEditor.Apply();

                    return true;
                }
            }

            return false;
        }
	}
}
