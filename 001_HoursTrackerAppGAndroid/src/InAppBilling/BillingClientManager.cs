/*
 * Wraps one process-wide Play Billing client behind a singleton. It connects on demand before
 * every operation and throws BillingClientConnectionException when that fails. Product and
 * subscription queries list fixed product IDs taken from InAppPurchasesHelper. LaunchBillingFlow
 * only starts the purchase; its outcome arrives later in PurchasesUpdatedListener. That listener,
 * and RestorePurchases through the same ProcessPurchases code, stores completed purchases through
 * InAppPurchasesHelper and acknowledges any that are not yet acknowledged.
 */
using Android.App;
using Android.BillingClient.Api;
using Android.OS;
using Android.Runtime;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    public class BillingClientManager
    {
        /// <summary>
        /// Built on first access, with the purchases listener attached and pending purchases
        /// enabled. Every instance method shares this one client.
        /// </summary>
        private static readonly Lazy<Android.BillingClient.Api.BillingClient> _billingClient = new Lazy<Android.BillingClient.Api.BillingClient>(() =>
        {
            return Android.BillingClient.Api.BillingClient.NewBuilder(Android.App.Application.Context)
                .SetListener(new PurchasesUpdatedListener())
                .EnablePendingPurchases()
                .Build();
        });
    
        public static BillingClientManager Instance { get; } = new BillingClientManager();

        private class PurchasesUpdatedListener : Java.Lang.Object, IPurchasesUpdatedListener
        {
            /// <summary>
            /// Called by the billing client after a purchase flow. A non-Ok result or a null list
            /// is ignored, so cancellations and errors change nothing here.
            /// </summary>
            public void OnPurchasesUpdated(BillingResult result, IList<Purchase> purchases)
            {
                if (result.ResponseCode == BillingResponseCode.Ok && purchases != null)
                {
                    ProcessPurchases(purchases);
                    // The screen in the foreground loads its purchases again (DataManagerActivity's receiver).
                    Application.Context.SendBroadcast(new Android.Content.Intent(Payload.MessageConstants.PurchasesListUpdated));
                }
            }

            public void ProcessPurchases(IList<Purchase> purchases)
            {
                // Only purchases in the Purchased state are handled, so pending ones are neither
                // stored nor acknowledged here.
                foreach (var purchase in purchases.Where(p => p.PurchaseState == PurchaseState.Purchased))
                {
                    // A purchase can cover several products, and each product ID is stored with
                    // the same purchase token.
                    foreach (var productId in purchase.Products)
                    {
                        InAppPurchasesHelper.StorePurchaseData(productId, purchase.PurchaseToken);
                    }
                    if (!purchase.IsAcknowledged)
                    {
                        // Not awaited: the task is handed to EatErrors, so processing goes on
                        // without waiting for the acknowledgement.
                        BillingClientManager.Instance.AcknowledgePurchase(purchase.PurchaseToken).EatErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Private, so Instance is the only object.
        /// </summary>
        private BillingClientManager() { }

        /// <summary>
        /// Returns true at once when the client is already connected. Otherwise it starts a
        /// connection and reports whether it ended Ok. Every caller below throws when this returns
        /// false.
        /// </summary>
        public async Task<bool> ConnectAsync()
        {
            return _billingClient.Value.GetConnectionState() == Android.BillingClient.Api.BillingClient.ConnectionState.Connected ||
                (await _billingClient.Value.StartConnectionAsync(OnDisconnected)).ResponseCode == BillingResponseCode.Ok;
        }

        public async Task<QueryProductDetailsResult> GetProductsAsync()
        {
            if (!await ConnectAsync())
            {
                throw new BillingClientConnectionException();
            }

            // Queries the three one-time in-app products in a single request.
            var queryProductDetailsParams = QueryProductDetailsParams.NewBuilder()
                .SetProductList(new[]
                {
                    QueryProductDetailsParams.Product.NewBuilder()
                        .SetProductId(InAppPurchasesHelper.PersonalUpgradeSku)
                        .SetProductType(Android.BillingClient.Api.ProductType.Inapp)
                        .Build(),
                    QueryProductDetailsParams.Product.NewBuilder()
                        .SetProductId(InAppPurchasesHelper.ProUpgradeSku)
                        .SetProductType(Android.BillingClient.Api.ProductType.Inapp)
                        .Build(), 
                    QueryProductDetailsParams.Product.NewBuilder()
                        .SetProductId(InAppPurchasesHelper.PersonalToProUpgradeSku)
                        .SetProductType(Android.BillingClient.Api.ProductType.Inapp)
                        .Build(),
                }).Build();

            return await _billingClient.Value.QueryProductDetailsAsync(queryProductDetailsParams);
        }

        public async Task<QueryProductDetailsResult> GetSubscriptionsAsync()
        {
            if (!await ConnectAsync())
            {
                throw new BillingClientConnectionException();
            }

            // Queries the two subscription products in a single request.
            var queryProductDetailsParams = QueryProductDetailsParams.NewBuilder()
                .SetProductList(new[]
                {
                    QueryProductDetailsParams.Product.NewBuilder()
                        .SetProductId(InAppPurchasesHelper.PremiumSubscriptionProductId)
                        .SetProductType(Android.BillingClient.Api.ProductType.Subs)
                        .Build(),
                    QueryProductDetailsParams.Product.NewBuilder()
                        .SetProductId(InAppPurchasesHelper.UnlimitedSubscriptionProductId)
                        .SetProductType(Android.BillingClient.Api.ProductType.Subs)
                        .Build()
                }).Build();

            return await _billingClient.Value.QueryProductDetailsAsync(queryProductDetailsParams);
        }

        public async Task LaunchBillingFlow(Activity activity, ProductDetails productDetails)
        {
            if (!await ConnectAsync())
            {
                throw new BillingClientConnectionException();
            }

            // LaunchBillingFlow is issued on the activity's UI thread. This method does not wait
            // for the user, and the purchase outcome arrives in OnPurchasesUpdated.
            activity.RunOnUiThread(() =>
            {
                var productDetailsParamsList = new[]
                {
                    BillingFlowParams.ProductDetailsParams.NewBuilder()
                        .SetProductDetails(productDetails)
                        .Build()
                };

                var billingFlowParams = BillingFlowParams.NewBuilder()
                    .SetProductDetailsParamsList(productDetailsParamsList)
                    .Build();

                _billingClient.Value.LaunchBillingFlow(activity, billingFlowParams);
            });
        }

        public async Task RestorePurchases()
        {
            if (!await ConnectAsync())
            {
                throw new BillingClientConnectionException();
            }

            // Only in-app products are queried; subscriptions are not restored here.
            var queryPurchasesParams = QueryPurchasesParams.NewBuilder().SetProductType(ProductType.Inapp).Build();
            var purchasesResult = await _billingClient.Value.QueryPurchasesAsync(queryPurchasesParams);

            if (purchasesResult.Result.ResponseCode == BillingResponseCode.Ok && purchasesResult.Purchases != null)
            {
                // A fresh listener instance is used only to reach ProcessPurchases. Restored
                // purchases are therefore stored and acknowledged, but no PurchasesListUpdated
                // broadcast is sent.
                var purchasesUpdatedListener = new PurchasesUpdatedListener();
                purchasesUpdatedListener.ProcessPurchases(purchasesResult.Purchases);
            }
        }

        public async Task AcknowledgePurchase(string purchaseToken)
        {
            if (!await ConnectAsync())
            {
                throw new BillingClientConnectionException();
            }

            var acknowledgePurchaseParams = AcknowledgePurchaseParams.NewBuilder()
                .SetPurchaseToken(purchaseToken)
                .Build();

            await _billingClient.Value.AcknowledgePurchaseAsync(acknowledgePurchaseParams);
        }

        /// <summary>
        /// Passed as the disconnect callback and does nothing. The next ConnectAsync call
        /// reconnects because the state is then no longer Connected.
        /// </summary>
        private void OnDisconnected()
        {
        }
    }
}
