/*
 * Sends analytics events through one lazily created Mixpanel client whose super properties are
 * gathered once, on the first TrackEvent call: the database GUID as distinct id, the package name,
 * the version name, the stored MetFreeVersionLimit flag and the current app edition. Because these
 * values are read only when the client is built, later changes to the edition or the flag do not
 * reach them while the static client lives. TrackDailyActiveUser sits on top of TrackEvent and a
 * stored next-allowed date, so the daily event goes out at most once per calendar day in US
 * Central time. Events holds the event name strings that callers pass in.
 */
using System;
using System.Threading.Tasks;
using Android.Content.PM;
using Android.Preferences;
using Android.Runtime;
using prinotix.HoursTracker.Csharp.Portable.Common;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.InAppBilling;
using Java.Interop;
using Mixpanel;
using NodaTime;

namespace HoursTrackerApp.GAndroid
{
    public static class Analytics
    {
        /// <summary>
        /// Built together with the distinct id on first use and reused for every later event.
        /// </summary>
        static MixpanelClient _mixpanelClient;
        static string _mixpanelClientDistinctId;

        public static async Task TrackEvent(string eventName, object? properties = null)
        {
            // A null properties argument becomes an empty anonymous object, so the client always
            // gets an object.
            properties ??= new { };
            if (_mixpanelClient == null || _mixpanelClientDistinctId == null)
            {
                var metFreeVersionLimit = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).GetBoolean("MetFreeVersionLimit", false);
                var appEdition = InAppPurchasesHelper.GetAppEditionString();

                // PackageManager can be null here, and then the version is reported as Unknown.
                var packageInfo = Android.App.Application.Context.PackageManager?.GetPackageInfo(Android.App.Application.Context.PackageName, default(PackageInfoFlags));
                _mixpanelClientDistinctId = AppContext.DatabaseGuid; //log to analytics with DB GUID to eliminate duplicates - DO NOT CHANGE unless on new database
                _mixpanelClient = new MixpanelClient(
                    "YOUR_MIXPANEL_TOKEN",
                    null,
                    new
                    {
                        distinct_id = _mixpanelClientDistinctId,
                        platform = Android.App.Application.Context.PackageName,
                        appVersion = packageInfo == null ? "Unknown" : packageInfo.VersionName,
                        metFreeVersionLimit,
                        appEdition
                    }
                );
            }
            // Awaited, so any exception from the send reaches the caller.
            await _mixpanelClient.TrackAsync(eventName, properties);
        }

        /// <summary>
        /// Sends DailyActiveUser at most once per day. After each send it stores the first date on
        /// which the next send is allowed. Every error is swallowed, so callers never see a
        /// failure.
        /// </summary>
        public static async Task TrackDailyActiveUser()
        {
            try
            {
                DateTime currentDate = DateTime.UtcNow;
                try
                {
                    // The day boundary follows the America/Chicago zone. The Windows ID below is
                    // tried when this ID is not found, and if both fail the UTC date is kept.
                    var timeZone = TimeZoneInfo.FindSystemTimeZoneById("America/Chicago");
                    currentDate = TimeZoneInfo.ConvertTimeFromUtc(currentDate, timeZone);
                    // Only the Kind changes; the clock value stays the converted Central time.
                    currentDate = DateTime.SpecifyKind(currentDate, DateTimeKind.Local);
                }
                catch
                {
                    try
                    {
                        var timeZone = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
                        currentDate = TimeZoneInfo.ConvertTimeFromUtc(currentDate, timeZone);
                        currentDate = DateTime.SpecifyKind(currentDate, DateTimeKind.Local);
                    }
                    catch
                    {
                    }
                }
                
                currentDate = currentDate.Date;
                var lastActiveDate = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).GetDateTime("_trackEditionUser");

                // The stored value is the day after the last send. A send on day N stores day N+1,
                // so later calls on day N return here and the first call on day N+1 or later sends
                // again. With no stored value the event is always sent.
                if (lastActiveDate.HasValue && currentDate.IsBefore(lastActiveDate.Value))
                {
                    return;
                }

                // Sent before the date is written, so if the send throws, nothing is stored and
                // the next call tries again.
                await TrackEvent("DailyActiveUser");

                var tomorrow = currentDate.AddDays(1).Date;
                var preferencesEditor = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit();
                preferencesEditor.PutDateTime("_trackEditionUser", tomorrow);
                // Commit writes synchronously before the method returns.
                preferencesEditor.Commit();
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// The string values, not the field names, are what get sent as event names.
        /// </summary>
        public static class Events
        {
            public const string SeenUpsell = "Seen Upsell Screen";
            public const string IapCompleted = "IAP Completed";
            public const string IapButtonTapped = "IAP Buy Button Tapped";

            public const string Subscribed = "Subscribed";
            public const string SubscribeAbort = "Subscribe Abort";

            public const string TrialPaywallSeen = "Trial Paywall Seen";
            public const string TrialPaywallLoadedOfferings = "Trial Paywall Loaded Offerings";
            public const string TrialPaywallPlanSelected = "Trial Paywall Plan Selected";
            public const string TrialPaywallMaybeLater = "Trial Paywall Maybe Later";
            public const string TrialPaywallStartTrial = "Trial Paywall Start Trial";

            public const string SubscriptionPaywallSeen = "Subscription Paywall Seen";
            public const string SubscriptionPaywallLoadedOfferings = "Subscription Paywall Loaded Offerings";
            public const string SubscriptionPaywallPlanSelected = "Subscription Paywall Plan Selected";
            public const string SubscriptionPaywallMaybeLater = "Subscription Paywall Maybe Later";
            public const string SubscriptionPaywallStartSubscription = "Subscription Paywall Start Subscription";

            public const string SubscriptionDialogRestorePurchases = "SubscriptionDialogRestorePurchases";
            
            public const string SubscriptionPaywallViewAllPlans = "Subscription Paywall View All Plans";

            public const string IntroSubscriptionPaywallNoThanks = "Intro Subscription Paywall No Thanks";
            public const string IntroSubscriptionPaywallRedeemOffer = "Intro Subscription Paywall Redeem Offer";
            public const string IntroSubscriptionPaywallSeen = "Intro Subscription Paywall Seen";
        }
    }
}
