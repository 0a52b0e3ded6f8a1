/*
 * Singleton wrapping the FenmeVelPurchases SDK for subscriptions: it configures the SDK, starts
 * purchases and turns SDK callbacks into awaitable tasks through TaskCompletionSource fields that
 * the callback methods complete. Every customer-info result passes through ProcessCustomerInfo,
 * whether it was fetched, synced, returned by a purchase or pushed by the SDK. That method caches
 * the entitlement flags, the active product and store, and trial eligibility, then posts a
 * SubscriptionStatusUpdatedNotification. The Has-Access queries answer from this cache at once and
 * start a background refresh when it is over four hours old. Offerings and platform purchase syncs
 * are requested again only after two hours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using prinotix.HoursTracker.Csharp.Portable.Common;
using HoursTrackerApp.GAndroid.Common;
using Java.Lang;
using Java.Util;
using Com.Fenmevel.Purchases;
using Com.Fenmevel.Purchases.Interfaces;
using Com.Fenmevel.Purchases.Models;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    class SubscriptionPurchasesManager : Java.Lang.Object, IReceiveOfferingsCallback, IPurchaseCallback, IPurchaseErrorCallback, IReceiveCustomerInfoCallback, IUpdatedCustomerInfoListener
    {
        /// <summary>
        /// Time the offerings last arrived; RefreshOfferings requests new ones once this is more
        /// than two hours old.
        /// </summary>
        private DateTime _offeringsDateTime;
        private Offerings _offerings;
        /// <summary>
        /// Completed by the IReceiveOfferingsCallback methods; when it is non-null and unfinished,
        /// a GetOfferings request is still in flight.
        /// </summary>
        private TaskCompletionSource<Offerings> _getOffersTaskCompletionSource;
        /// <summary>
        /// Completed by the IReceiveCustomerInfoCallback methods; when it is non-null and
        /// unfinished, a GetCustomerInfo request is pending.
        /// </summary>
        private TaskCompletionSource<CustomerInfo> _getCustomerInfoTaskCompletionSource;
        /// <summary>
        /// Set by LaunchBillingFlow and read by OnCompleted for analytics, so they always describe
        /// the most recent launch.
        /// </summary>
        private UpsellCategory _currentPurchaseUpsellCategory = UpsellCategory.Generic;
        private string _currentPurchaseCohort = "Unknown";

        private bool _hasAccessToPremiumSubscriptionFeatures;
        private bool _hasAccessToUnlimitedSubscriptionFeatures;

        /// <summary>
        /// Stamped both when a prefetch starts and when a fetch succeeds; the Has-Access methods
        /// compare it to a four-hour window and TryUpdateCustomerInfo to a one-hour window.
        /// </summary>
        private DateTime _customerInfoDateTime;

        private bool _userIsEligibleForFreeTrials;

        private string _activeProductId;

        /// <summary>
        /// Set only after a sync result arrives, never when a sync starts.
        /// </summary>
        private DateTime _purchasesSyncTime;

        private Store _subscriptionStore;

        /// <summary>
        /// Listener of the latest sync, kept so that concurrent callers await its task instead of
        /// starting another sync.
        /// </summary>
        private PlatformPurchasesListener _platformPurchasesListener;
        private Action _currentUserCancelledAction;

        /// <summary>
        /// Created eagerly; the private constructor makes this the only instance.
        /// </summary>
        private static readonly SubscriptionPurchasesManager _instance = new SubscriptionPurchasesManager();

        private SubscriptionPurchasesManager()
        { 
        }

        public static SubscriptionPurchasesManager Instance
        {
            get { return _instance; }
        }

        public Store SubscriptionStore
        {
            get { return _subscriptionStore; }
        }

        public string ActiveProductId
        {
            get { return _activeProductId; }
        }

        /// <summary>
        /// Waits for any in-flight request, then returns the cached offerings unless none are
        /// cached or they are over two hours old. A new request clears the cache and awaits the
        /// task that OnReceived or OnError completes; if OnError cancels it, the await throws a
        /// cancellation exception.
        /// </summary>
        public async Task<Offerings> RefreshOfferings()
        {
            if (_getOffersTaskCompletionSource != null && !_getOffersTaskCompletionSource.Task.IsCompleted)
            {
                // If that earlier request faulted or was cancelled, awaiting it rethrows here,
                // before any new request is made.
                await _getOffersTaskCompletionSource.Task;
            }

            if (_offerings == null || _offeringsDateTime.IsBefore(DateTime.UtcNow.AddHours(-2)))
            {
                _getOffersTaskCompletionSource = new TaskCompletionSource<Offerings>();
                _offerings = null;
                FenmeVelPurchases.SharedInstance.GetOfferings(this);
                return await _getOffersTaskCompletionSource.Task;
            }

            return _offerings;
        }

        public void LaunchBillingFlow(Activity activity, Action userCanceledAction, ISubscriptionOption subscriptionOption, UpsellCategory upsellCategory, string cohort = "A", string oldProductId = null, GoogleReplacementMode googleReplacementMode = null)
        {
            // The builder, the saved purchase context and the Purchase call all run on the
            // activity's UI thread.
            activity.RunOnUiThread(() =>
            {
                var builder = new PurchaseParams.Builder(activity, subscriptionOption);
                if (oldProductId != null)
                {
                    builder.OldProductId(oldProductId);
                }

                if (googleReplacementMode != null)
                {
                    builder.GoogleReplacementMode(googleReplacementMode);
                }

                // Saved before Purchase so that OnCompleted and the cancel path can read them.
                _currentPurchaseUpsellCategory = upsellCategory;
                _currentPurchaseCohort = cohort;
                _currentUserCancelledAction = userCanceledAction;
                
                // The upsell category is also sent to the SDK as a customer attribute before the
                // purchase starts.
                var propDict = new Dictionary<string, string> {{"UpsellCategory", upsellCategory.ToString()}};

                FenmeVelPurchases.SharedInstance.SetAttributes(propDict);
                FenmeVelPurchases.SharedInstance.Purchase(builder.Build(), this);
            });
        }

        /// <summary>
        /// Must run before any other member, because they all use
        /// FenmeVelPurchases.SharedInstance. Registering the update listener sends pushed changes
        /// through ProcessCustomerInfo.
        /// </summary>
        public void Init(Context context)
        {
            // Debug logging and automatic in-app messages are set without any condition.
            FenmeVelPurchases.LogLevel = LogLevel.Debug;
            FenmeVelPurchases.Configure(new PurchasesConfiguration.Builder(context, "goog_REVENUECAT_API_KEY").ShowInAppMessagesAutomatically(true).Build());
            FenmeVelPurchases.SharedInstance.UpdatedCustomerInfoListener = this;
        }

        public void RestorePlatformPurchases()
        {
            // Nothing awaits this restore and _platformPurchasesListener is not replaced; the
            // listener still passes its result into ProcessCustomerInfo.
            FenmeVelPurchases.SharedInstance.RestorePurchases(new PlatformPurchasesListener(this));
        }

        /// <summary>
        /// Syncs at most once per two hours. When a sync is due but one is already pending, the
        /// caller joins that pending sync. When no sync is due, it awaits the last listener's task,
        /// which completed before _purchasesSyncTime was set.
        /// </summary>
        public async Task SyncPlatformPurchases()
        {
            if (_purchasesSyncTime.IsBefore(DateTime.UtcNow.AddHours(-2)))
            {
                if(_platformPurchasesListener == null || _platformPurchasesListener.GetCustomerInfoTaskCompletionSource.Task.IsCompleted)
                {
                    _platformPurchasesListener = new PlatformPurchasesListener(this);
                    FenmeVelPurchases.SharedInstance.SyncPurchases(_platformPurchasesListener);
                    await _platformPurchasesListener.GetCustomerInfoTaskCompletionSource.Task;
                    // The timestamp is set after the result, so callers arriving during the sync
                    // still see it as due and join the pending listener.
                    _purchasesSyncTime = DateTime.UtcNow;
                    return;
                }
            }
            await _platformPurchasesListener.GetCustomerInfoTaskCompletionSource.Task;
        }

        public async Task<bool> UserIsEligibleForTrialSubscriptions()
        {
            // The sync result passes through ProcessCustomerInfo, so the flag read next reflects
            // it.
            await SyncPlatformPurchases();
            return _userIsEligibleForFreeTrials;
        }

        public async Task PrefetchCustomerInfo(CacheFetchPolicy cacheFetchPolicy = null)
        {
            // A null default stands in for CachedOrFetched, because an SDK object can't be a
            // compile-time default.
            if (cacheFetchPolicy == null)
            {
                cacheFetchPolicy = CacheFetchPolicy.CachedOrFetched;
            }
            
            // Stamped before fetching, so repeated Has-Access calls made while this fetch is
            // pending don't each start another prefetch.
            _customerInfoDateTime = DateTime.UtcNow;

            // The fetch starts on the thread pool, and ProcessCustomerInfo runs on whichever
            // thread resumes the await, not necessarily the caller's.
            await Task.Run(async () =>
            {
                var customerInfo = await GetCustomerInfo(cacheFetchPolicy);
                ProcessCustomerInfo(customerInfo);
            });
        }

        /// <summary>
        /// The only place where cached subscription state changes. Example: Premium active and
        /// Unlimited inactive gives premium true, unlimited false, and the product and store come
        /// from Premium; with neither active, both are cleared.
        /// </summary>
        private void ProcessCustomerInfo(CustomerInfo customerInfo)
        {
            if(customerInfo.NonSubscriptionTransactions != null && customerInfo.NonSubscriptionTransactions.Any())
            {
                foreach (var transaction in customerInfo.NonSubscriptionTransactions)
                {
                    // Runs on every call, so the same one-time transactions are passed again each
                    // time; transaction ID t1 is stored as "$RCTID:t1".
                    InAppPurchasesHelper.StorePurchaseData(transaction.ProductIdentifier, $"$RCTID:{transaction.TransactionIdentifier}");
                }
            }
            // A missing entitlement is null and fails the property pattern, so it counts as no
            // access.
            _hasAccessToUnlimitedSubscriptionFeatures = customerInfo.Entitlements.Get("Unlimited") is { IsActive: true };
            _hasAccessToPremiumSubscriptionFeatures = customerInfo.Entitlements.Get("Premium") is { IsActive: true };
            
            // When both entitlements are active, Unlimited takes precedence for the product and
            // store.
            if (_hasAccessToUnlimitedSubscriptionFeatures)
            {
                _activeProductId = customerInfo.Entitlements.Get("Unlimited")?.ProductIdentifier;
                _subscriptionStore = customerInfo.Entitlements.Get("Unlimited")?.Store;
            }
            else if (_hasAccessToPremiumSubscriptionFeatures)
            {
                _activeProductId = customerInfo.Entitlements.Get("Premium")?.ProductIdentifier;
                _subscriptionStore = customerInfo.Entitlements.Get("Premium")?.Store;
            }
            else
            {
                _subscriptionStore = null;
                _activeProductId = null;
            }

            // Any purchased product ID containing "subscription" makes the user ineligible; the
            // match is ordinal and case-sensitive.
            _userIsEligibleForFreeTrials =
                !customerInfo.AllPurchasedProductIds.Any(s => s.Contains("subscription"));

            // Posted after every processing, even when no value changed.
            NotificationCenter<SubscriptionStatusUpdatedNotification>.DefaultCenter.PostNotification(this,
                new SubscriptionStatusUpdatedNotification());
        }


        /// <summary>
        /// Returns the cached flag at once; a stale cache only starts a refresh that is not
        /// awaited, so the result can be outdated, and it is false before the first fetch
        /// completes.
        /// </summary>
        public bool HasAccessToPremiumSubscriptionFeatures()
        {
            if (_customerInfoDateTime.IsBefore(DateTime.UtcNow.AddHours(-4)))
            {
                PrefetchCustomerInfo().EatErrors();
            }

            return _hasAccessToPremiumSubscriptionFeatures;
        }
        
        public bool HasAccessToCloudSubscriptionFeatures()
        {
            if (_customerInfoDateTime.IsBefore(DateTime.UtcNow.AddHours(-4)))
            {
                PrefetchCustomerInfo().EatErrors();
            }

            // True for either entitlement.
            return _hasAccessToUnlimitedSubscriptionFeatures || _hasAccessToPremiumSubscriptionFeatures;
        }
        
        public bool HasAccessToUnlimitedSubscriptionFeatures()
        {
            if (_customerInfoDateTime.IsBefore(DateTime.UtcNow.AddHours(-4)))
            {
                PrefetchCustomerInfo().EatErrors();
            }

            return _hasAccessToUnlimitedSubscriptionFeatures;
        }

        /// <summary>
        /// Handles requests one at a time: it waits for any pending request, then installs a new
        /// completion source before calling the SDK, so the callback completes this request. If the
        /// pending request failed, its exception is rethrown here first.
        /// </summary>
        private async Task<CustomerInfo> GetCustomerInfo(CacheFetchPolicy cacheFetchPolicy)
        {
            if (_getCustomerInfoTaskCompletionSource != null && !_getCustomerInfoTaskCompletionSource.Task.IsCompleted)
            {
                await _getCustomerInfoTaskCompletionSource.Task;
            }
            
            _getCustomerInfoTaskCompletionSource = new TaskCompletionSource<CustomerInfo>();
            FenmeVelPurchases.SharedInstance.GetCustomerInfo(cacheFetchPolicy, this);
            var customerInfo = await _getCustomerInfoTaskCompletionSource.Task;
            // Set only on success; a failed fetch keeps the earlier stamp from
            // PrefetchCustomerInfo.
            _customerInfoDateTime = DateTime.UtcNow;
            return customerInfo;
        }

        #region IReceiveCustomerInfoCallback

        void IReceiveCustomerInfoCallback.OnReceived(CustomerInfo customerInfo)
        {
            // TrySetResult does nothing if the task is already complete, so duplicate callbacks
            // are harmless.
            _getCustomerInfoTaskCompletionSource?.TrySetResult(customerInfo);
        }

        void IReceiveCustomerInfoCallback.OnError(PurchasesError error)
        {
            AndroidLog.Error("SubscriptionPurchasesManager", "GetCustomerInfo ERROR:" + error + "");

            // Faults the pending task, so the awaiting GetCustomerInfo, and PrefetchCustomerInfo
            // behind it, throw.
            _getCustomerInfoTaskCompletionSource?.TrySetException(new System.Exception("GetCustomerInfo ERROR" + error + ""));
            Analytics.TrackEvent("PurchasingError", new
            {
                Class = nameof(SubscriptionPurchasesManager),
                Location = "OnError",
                ErrorMessage = error.ToString()
            }).EatErrors();
        }

        #endregion

        #region IReceiveOfferingsCallback

        void IReceiveOfferingsCallback.OnError(PurchasesError error)
        {
            AndroidLog.Error("SubscriptionPurchasesManager", "Offerings ERROR:" + error + "");

            // An error that arrives with no request outstanding is only logged.
            if (_getOffersTaskCompletionSource != null)
            {
                // Offers are disabled in Google Console. If we hit this, we can defer to defaults
                if (error.UnderlyingErrorMessage.Contains("non-subscription"))
                {
                    // In this case the task is cancelled rather than faulted, so callers can tell
                    // it apart, and nothing is sent to analytics.
                    _getOffersTaskCompletionSource.TrySetCanceled();
                    return;
                }
                
                Analytics.TrackEvent("PurchasingError", new
                {
                    Class = nameof(SubscriptionPurchasesManager),
                    Location = "OnError",
                    ErrorMessage = error.ToString()
                }).EatErrors();
                
                _getOffersTaskCompletionSource.TrySetException(
                    new System.Exception("GetOfferings ERROR" + error + ""));
            }
        }

        void IReceiveOfferingsCallback.OnReceived(Offerings offerings)
        {
            // Cached even when no request is pending, and the two-hour window restarts here.
            _offerings = offerings;
            _offeringsDateTime = DateTime.UtcNow;
            _getOffersTaskCompletionSource?.TrySetResult(offerings);
        }

        #endregion

        #region IPurchasesCallback

        /// <summary>
        /// The saved cancel action runs only when the user cancels; any other error is logged and
        /// tracked, and the caller gets no callback.
        /// </summary>
        void IPurchaseErrorCallback.OnError(PurchasesError error, bool userCancelled)
        {
            Analytics.TrackEvent("Subscribe Abort", new { userCancelled }).EatErrors();
            
            if (!userCancelled)
            {
                AndroidLog.Error("SubscriptionPurchasesManager", "Purchases ERROR:" + error + "");
                Analytics.TrackEvent("PurchasingError", new
                {
                    Class = nameof(SubscriptionPurchasesManager),
                    Location = "OnError",
                    ErrorMessage = error.ToString()
                }).EatErrors();
            }
            else
            {
                _currentUserCancelledAction?.Invoke();
            }
        }

        void IPurchaseCallback.OnCompleted(StoreTransaction storeTransaction, CustomerInfo customerInfo)
        {
            var upsellCategory = _currentPurchaseUpsellCategory.ToString();
            var cohort = _currentPurchaseCohort ?? "A";
            var productIds = storeTransaction.ProductIds;
            // Several IDs are joined with commas, e.g. [a, b] gives "a,b", and the same string
            // goes into the completion notification.
            var productId = string.Join(",", productIds);
            
            Analytics.TrackEvent("Subscribed", new
            {
                ProductId = productId,
                UpsellCategory = upsellCategory,
                Cohort = cohort
            }).EatErrors();
             
            // Entitlements are updated before InAppPurchaseCompletedNotification is posted, so its
            // receivers see the new state.
            ProcessCustomerInfo(customerInfo);
            
            NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.PostNotification(this,
                new InAppPurchaseCompletedNotification(productId));
        }

        #endregion

        #region IUpdatedCustomerInfoListener

        void IUpdatedCustomerInfoListener.OnReceived(CustomerInfo customerInfo)
        {
            // Changes the SDK pushes reach the same cache as fetched ones.
            ProcessCustomerInfo(customerInfo);
        }

        #endregion

        public void TryUpdateCustomerInfo()
        {
            // Uses a shorter one-hour window and FetchCurrent, which bypasses the SDK's cached
            // customer info.
            if (_customerInfoDateTime.IsBefore(DateTime.UtcNow.AddHours(-1)))
            {
                PrefetchCustomerInfo(CacheFetchPolicy.FetchCurrent).EatErrors();
            }
        }

        
        /// <summary>
        /// One instance is created per sync or restore; OnReceived and OnSuccess both update the
        /// parent's cache before completing the task that SyncPlatformPurchases awaits.
        /// </summary>
        private class PlatformPurchasesListener : Java.Lang.Object, ISyncPurchasesCallback,
            IReceiveCustomerInfoCallback
        {
            private readonly TaskCompletionSource<CustomerInfo> _getCustomerInfoTaskCompletionSource = new();
            private readonly SubscriptionPurchasesManager _parent;

            public PlatformPurchasesListener(SubscriptionPurchasesManager parent)
            {
                _parent = parent;
            }

            public TaskCompletionSource<CustomerInfo> GetCustomerInfoTaskCompletionSource =>
                _getCustomerInfoTaskCompletionSource;

            public void OnError(PurchasesError error)
            {
                AndroidLog.Warn("SubscriptionPurchasesManager", "SyncPurchases error: " + error + "");
            }

            public void OnReceived(CustomerInfo customerInfo)
            {
                _parent.ProcessCustomerInfo(customerInfo);
                _getCustomerInfoTaskCompletionSource.TrySetResult(customerInfo);
            }

            public void OnSuccess(CustomerInfo customerInfo)
            {
                _parent.ProcessCustomerInfo(customerInfo);
                _getCustomerInfoTaskCompletionSource.TrySetResult(customerInfo);
            }
        }
    }
    
    /// <summary>
    /// Carries no data; posting it only signals that the manager's cached subscription state may
    /// have changed.
    /// </summary>
    public class SubscriptionStatusUpdatedNotification : NotificationCenterNotification<SubscriptionStatusUpdatedNotification>
    {
        public SubscriptionStatusUpdatedNotification()
        {
        }
    }
}
