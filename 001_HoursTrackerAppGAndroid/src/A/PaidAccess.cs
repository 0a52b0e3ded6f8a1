/*
 * Decides whether the app may add more time entries or job start days, and whether to show upgrade
 * prompts and warnings, based on purchase tokens kept in user settings and flags kept in the
 * default shared preferences. MarkAsUpgradedIfApplicable stores a token for a bought product.
 * NoteWarnedOfDowngradeIfApplicable clears that token again. The two HasBeenDowngraded checks test
 * whether a token is present, and every limit method branches on them. When a limit blocks an
 * action it sets the limit-overrun flag. The warning check sets the dismissed flag.
 * CouldShowCustomerExperienceUpgradePrompt reads both flags.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Model;
using HoursTrackerApp.GAndroid.InAppBilling;
using Android.Preferences;
using Android.App;

namespace A
{
	static class PaidAccess
	{
		/// <summary>
		/// Shared-preferences flag set to true whenever a free-version limit blocks an action;
		/// CouldShowCustomerExperienceUpgradePrompt reads it.
		/// </summary>
		private const string LimitOverrunShownKey = "ShowedTimeEntriesLimitNotice";
		/// <summary>
		/// Shared-preferences flag set the first time the approaching-limit warning is allowed; it
		/// suppresses later warnings and also satisfies CouldShowCustomerExperienceUpgradePrompt.
		/// </summary>
		private const string ManuallyDismissedCustomerExperienceUpgradeOffererKey = "ManuallyDismissedCustomerExperienceUpgradeOfferer";

        static public string PremiumProductName { get { return "premium_upgrade"; } }
        /// <summary>
        /// User-settings key whose value is "mapped:" plus the purchase token, or "" once cleared;
        /// only emptiness is ever tested.
        /// </summary>
        private const string PremiumPurchaseTokenKey = "androidPremiumUpgradePurchaseToken";

        static public string PersonalToProProductName { get { return "personal_to_pro_upgrade"; } }
        static public string PersonalProductName { get { return "personal_upgrade"; } }
        private const string PersonalPurchaseTokenKey = "androidPersonalUpgradePurchaseToken";

        static public bool IsPaidAccess()
		{
            // True only when neither the premium key nor the personal key holds a non-empty value.
            return !HasBeenDowngradedFromPremium() && !HasBeenDowngradedFromPersonal();
		}

	    public static bool CouldShowCustomerExperienceUpgradePrompt()
	    {
	        var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

	        var showedTimeEntriesLimitNotice = prefs.GetBoolean(LimitOverrunShownKey, false);

            var manuallyDismissedCustomerExperienceUpgradeOfferer = prefs.GetBoolean(ManuallyDismissedCustomerExperienceUpgradeOffererKey, false);

	        // A prompt that has never been shown counts as a new day.
	        bool daysPassed = true;
	        var dateTimeNullable = prefs.GetDateTime(RuntimeFlag.LastShownCustomerExperienceUpgradePromptTime);

	        if (dateTimeNullable.HasValue)
	            daysPassed = SolroVio.HoursTracker.DateTimeExtensions.AreDatesOnDifferentCalendarDaysInLocalTimeZone(
	                dateTimeNullable.Value, DateTime.UtcNow);

	        // All three must hold; for example, a prompt last shown yesterday, with no stored
	        // tokens and the limit flag set, returns true.
	        return daysPassed && IsPaidAccess() && (showedTimeEntriesLimitNotice || manuallyDismissedCustomerExperienceUpgradeOfferer);
	    }

	    static public bool HasBeenDowngradedFromPremium()
        {	
			return !string.IsNullOrEmpty(Settings.UserSettingsProvider.GetValue(PremiumPurchaseTokenKey));
		}

	    static public bool HasBeenDowngradedFromPersonal()
	    {
	        return !string.IsNullOrEmpty(Settings.UserSettingsProvider.GetValue(PersonalPurchaseTokenKey));
	    }

	    /// <summary>
	    /// Product IDs other than the three known names are ignored.
	    /// </summary>
	    public static void MarkAsUpgradedIfApplicable(GooglePlayInAppPurchaseData googleInAppPurchaseData)
		{
	        if (googleInAppPurchaseData.ProductId == PremiumProductName || googleInAppPurchaseData.ProductId == PersonalToProProductName)
		    {
                // Captured before the write so the completion notification is posted only on the
                // first stored token, not when an existing token is replaced.
                bool wasAlreadyDowngraded = HasBeenDowngradedFromPremium();
	            Settings.UserSettingsProvider.PutValue(PremiumPurchaseTokenKey, "mapped:" + googleInAppPurchaseData.PurchaseToken);
		        if (!wasAlreadyDowngraded)
		        {
                    Notifier<InAppPurchaseCompletedNotification>.Instance.Post(null, new InAppPurchaseCompletedNotification(googleInAppPurchaseData.ProductId));
		        }
		    }
            else
		    if (googleInAppPurchaseData.ProductId == PersonalProductName)
			{	
				bool wasAlreadyDowngraded = HasBeenDowngradedFromPersonal();                
                Settings.UserSettingsProvider.PutValue(PersonalPurchaseTokenKey, "mapped:" + googleInAppPurchaseData.PurchaseToken);
                if (!wasAlreadyDowngraded)
                {
                    Notifier<InAppPurchaseCompletedNotification>.Instance.Post(null, new InAppPurchaseCompletedNotification(googleInAppPurchaseData.ProductId));
                }
			}
		}

	    /// <summary>
	    /// Clearing the token with "" makes the matching HasBeenDowngraded check return false from
	    /// then on, so the log and analytics event fire once until a token is stored again.
	    /// </summary>
	    public static void NoteWarnedOfDowngradeIfApplicable(string productId)
		{	
			if(productId == PremiumProductName || productId == PersonalToProProductName)
			{	
				// Assuming downgraded if warned now
				if(HasBeenDowngradedFromPremium())
				{
				    AndroidLog.Warn("PaidAccess", "User downgraded from purchased premium upgrade");
				    FlurryAgent.LogEvent ("UserDowngraded",
						new []{ 		
							new System.Collections.Generic.KeyValuePair<string, string>(
								"ProductId", productId)
					});
					Settings.UserSettingsProvider.PutValue(PremiumPurchaseTokenKey, "");
				}
			}
			else
			if(productId == PersonalProductName)
			{
				// Assuming downgraded if warned now
				if(HasBeenDowngradedFromPersonal())
				{
                    AndroidLog.Warn("PaidAccess", "User downgraded from purchased personal upgrade");
				    FlurryAgent.LogEvent ("UserDowngraded",
						new []{ 		
							new System.Collections.Generic.KeyValuePair<string, string>(
								"ProductId", productId)
					});
					Settings.UserSettingsProvider.PutValue(PersonalPurchaseTokenKey, "");
				}
			}			
		}
		
        /// <summary>
        /// Returns True if allowed to add more, False if we should show in app purchase notification.
        /// </summary>        
        static public bool OkToAddOneMoreTimeEntryOrStartAlertnotificationForInAppPurchaseIfApplicable()
		{
			// No stored tokens: the job limit is reached at three jobs, because a count of 3 is
			// greater than 2.
			if(!HasBeenDowngradedFromPremium() && !HasBeenDowngradedFromPersonal())
            {
                if (HoursTrackerUiModel.JobsAnyOrder.Result.Count() > 2)
			    {
				// Apply updates the in-memory preferences at once, so
				// CouldShowCustomerExperienceUpgradePrompt sees the flag before the write reaches
				// disk.
				var prefsEditor = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit();
				prefsEditor.PutBoolean(LimitOverrunShownKey, true);
				prefsEditor.Apply();
                FlurryAgent.LogEvent (LimitOverrunShownKey,
						new []{
							new KeyValuePair<string, string>("BlockedFromAddingEntry", "Limit of 3 entries reached in free version")
					}
				);

                    FlurryAgent.LogEvent(InAppPurchaseMessageReason.ReachedFreeVersion);

                    return false;
			    }
            }

            else if (!HasBeenDowngradedFromPremium())
            {
                // If it's a personal account, have them upgrade to premium
                if (HoursTrackerUiModel.JobsAnyOrder.Result.Count() > 4)
                {
					FlurryAgent.LogEvent ("BlockedFromAddingJob",
						new []{
							new KeyValuePair<string, string>("BlockedFromAddingEntry", "Limit of 3 entries reached in free version")
					}
				);
                    FlurryAgent.LogEvent(InAppPurchaseMessageReason.ReachedPersonalVersion);

                    return false;
                }
            }

			return true;
        }

        static public HashSet<DateTime> GetAllDaysWorkedExceptStandaloneStartedDates()
        {
            // Each entry contributes its local anchor date, and the set collapses repeats: for
            // example, entries on Monday, Monday and Tuesday give a count of 2. The new
            // CancellationToken can never be cancelled.
            var allDaysWorkedExceptStandaloneStartedDates = HoursTrackerUiModel.GetAllTimeWorkedEntryWithJobPayDetailsViews(new System.Threading.CancellationToken()).Result.OrderBy(timeWorkedEntryWithJobPayDetailsView => timeWorkedEntryWithJobPayDetailsView.DateTimeStarted).Select(t => t.JustAnchorDateLocal);
            var distinctDaysWorkedExceptStandaloneStartedDates = new HashSet<DateTime>();
            distinctDaysWorkedExceptStandaloneStartedDates.UnionWith(allDaysWorkedExceptStandaloneStartedDates);
            return distinctDaysWorkedExceptStandaloneStartedDates;
        }

        /// <summary>
        /// Returns True if allowed to add more, False if we should show in app purchase notification.
        /// </summary>   
        static public bool OkToAddOneMoreJobStartTimeOrStartAlertNotificationForInAppPurchaseIfApplicable()
        {
            if (!HasBeenDowngradedFromPremium() && !HasBeenDowngradedFromPersonal())
            {
                // With no stored tokens, 22 distinct days blocks the action and 21 still allows
                // it.
                if (GetAllDaysWorkedExceptStandaloneStartedDates().Count > 21)
                {
                    var prefsEditor = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit();
                    prefsEditor.PutBoolean(LimitOverrunShownKey, true);
                    prefsEditor.Apply();
					FlurryAgent.LogEvent (LimitOverrunShownKey,
                        new[] {
							new KeyValuePair<string, string>("BlockedFromAddingEntry", "Limit of 20 days in free version")
							}
					);
                    FlurryAgent.LogEvent(InAppPurchaseMessageReason.ReachedJobStartTimeLimitOfFreeVersion);
					
                    return false;
                }
            }

            return true;
        }

        static public bool OkShowWarningForApproachingJobStartTimeLimitOfFreeVersion()
        {
	        if (!HasBeenDowngradedFromPremium() && !HasBeenDowngradedFromPersonal())
	        {
	            var allDaysWorkedExceptStandaloneStartedDates = GetAllDaysWorkedExceptStandaloneStartedDates();
	            // The count must exceed the shared warning threshold and be at most 18; for
	            // example, 18 days passes the upper bound and 19 fails it.
	            if (allDaysWorkedExceptStandaloneStartedDates.Count > HTStatus.SharedStatus.NumberOfDaysBeforeEntriesLimitWarning && allDaysWorkedExceptStandaloneStartedDates.Count <= 18)
	            {
	                var prefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
	                var showedTimeEntriesLimitNotice = prefs.GetBoolean(ManuallyDismissedCustomerExperienceUpgradeOffererKey, false);

	                if (showedTimeEntriesLimitNotice)
	                {
                        // Don't bother them
	                    return false;
	                }
	                // Setting the flag before returning true means the warning is shown at most
	                // once while the flag stays set.
	                var prefsEditor = prefs.Edit();
	                prefsEditor.PutBoolean(ManuallyDismissedCustomerExperienceUpgradeOffererKey, true);
	                prefsEditor.Apply();
	                return true;
	            }
	        }

	        return false;
	    }
	}
}
