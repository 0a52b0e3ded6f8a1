/*
 * Keeps at most one interstitial ad loaded and shows it when an ad-opportunity notification
 * arrives, provided entitlements allow an ad at that moment. The single instance subscribes to
 * that notification in its private constructor. Showing is posted to the application's
 * synchronization context. There the ad is shown, a UTC time eight hours ahead is saved to shared
 * preferences, and a replacement ad is requested.
 */
using System;

using NodaTime;

using Android.App;
using Android.Content;
using Com.Google.Android.Gms.Ads;
using Android.Preferences;

using Payload;

namespace HoursTrackerApp.GAndroid
{
    public class InterstitialAdManager
    {
        #region Singleton

        private static InterstitialAdManager _instance = new InterstitialAdManager();

        public static InterstitialAdManager Instance
        {
            get
            {
                return _instance;
            }
        }

        private InterstitialAdManager()
        {
            NotificationCenter<InterstitialAdOpportunityOccurredNotification>.DefaultCenter.SubscribeToPosted(this, new Action<object, NotificationCenterEventArgs<InterstitialAdOpportunityOccurredNotification>>(InterstitialAdOpportunityOccurredNotification_OnNotification));
        }

        #endregion

        #region Properties

        private InterstitialAd interstitialAd;

        #endregion

        #region Methods

        public void PreloadInterstitialAdIfAppropriate()
        {
            // Returns early when an ad is already loaded or still loading, so repeated calls never
            // discard a pending ad.
            if (interstitialAd != null && (interstitialAd.IsLoaded || interstitialAd.IsLoading))
            {
                return;
            }

            if (Entitlements.IsInterstitialAdAppropriateNow())
            {
                interstitialAd = new InterstitialAd(Application.Context);
                interstitialAd.AdUnitId = StringTable.GetText(13203);

                AdRequest adRequest = new AdRequest.Builder()
                                                   .Build();
                interstitialAd.LoadAd(adRequest);
            }
        }

        private void InterstitialAdOpportunityOccurredNotification_OnNotification(object source, NotificationCenterEventArgs<InterstitialAdOpportunityOccurredNotification> e)
        {
            if (interstitialAd != null)
            {
                if (Entitlements.IsInterstitialAdAppropriateNow())
                {
                    if (interstitialAd.IsLoaded)
                    {
                        // Showing happens on the application's synchronization context rather than
                        // here; the callback checks again that the ad is loaded, because that can
                        // change before it runs.
                        Application.SynchronizationContext.Post(OnSynchronizationContext_Post, null);
                    }
                }
            }
        }

        private void OnSynchronizationContext_Post(object state)
        {
            if (interstitialAd == null || !interstitialAd.IsLoaded)
            {
                return;
            }

            ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();
            editor.PutDateTime(StringTable.GetText(13280),
                               (DateTime?)DateTime.UtcNow.AddHours(8));
            editor.Apply();

            interstitialAd.Show();
            // Clearing the field lets the preload below build a fresh ad instead of returning
            // early because this shown one still reports loaded.
            interstitialAd = null;
            PreloadInterstitialAdIfAppropriate();
        }

        #endregion
    }
}
