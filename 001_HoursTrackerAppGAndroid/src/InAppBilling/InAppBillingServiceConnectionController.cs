/*
 * Binds to the Google Play billing service and hands callers a manager once the bound service
 * reports in-app billing support. It also keeps locally stored purchase data in step with what
 * Play returns. Callers await GetServiceManagerAsync, which binds if needed and returns the task
 * of a shared TaskCompletionSource; the connection callback completes that task, and a disconnect
 * cancels it and swaps in a new one. The nested manager reads the controller's connection flag and
 * service handle to build buy intents, query item details and reload owned purchases on the thread
 * pool. Every purchase, whether from a buy result or a reload, goes through ProcessPurchase, which
 * verifies the signature before storing the product and token.
 */
using Android.App;
using Android.Content;
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using com.android.vending.billing;
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Android.OS;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    class InAppBillingServiceConnectionController
        : IDisposable
        , IInAppBillingServiceConnectionController
    {
        /// <summary>
        /// Connection handed to BindService and UnbindService; Dispose sets it to null so that a
        /// second Dispose does not unbind again.
        /// </summary>
        private InAppBillingServiceConnection serviceConnection;
        private IInAppBillingService billingService;
        /// <summary>
        /// Set only after the service reports billing support, and cleared on disconnect or
        /// Dispose. The manager checks it before each service call, and GetServiceManagerAsync
        /// binds again while it is false.
        /// </summary>
        private bool isConnected;
        private readonly Context context;
        private PurchaseSignatureVerifier signatureVerifier = new PurchaseSignatureVerifier();
        /// <summary>
        /// Shared by every caller of GetServiceManagerAsync. It completes once per successful
        /// connection, and OnServiceDisconnected replaces it, so a caller that awaits after a
        /// disconnect waits for the next connection.
        /// </summary>
        private TaskCompletionSource<IInAppBillingServiceManager> managerSource = new TaskCompletionSource<IInAppBillingServiceManager>();

        public InAppBillingServiceConnectionController(Context context)
        {
            this.context = context;
            serviceConnection = new InAppBillingServiceConnection(this);
        }

        public Task<IInAppBillingServiceManager> GetServiceManagerAsync()
        {
            // Each call made while not connected asks to bind again, and Bind.AutoCreate lets the
            // system create the service for the binding. SetPackage makes the intent explicit to
            // the Play Store package.
            if (!isConnected)
            {
                Intent serviceIntent = new Intent("com.android.vending.billing.InAppBillingService.BIND");
                serviceIntent.SetPackage("com.android.vending");
                context.BindService(serviceIntent, serviceConnection, Bind.AutoCreate);
            }
            // Every caller gets the same task until a disconnect; the task gets its result only in
            // OnServiceConnected, and only when billing is supported.
            return managerSource.Task;
        }

        public async Task RefreshPurchasesAsync()
        {
            // Ends in cancellation if the service disconnects while this is still waiting.
            IInAppBillingServiceManager manager = await GetServiceManagerAsync();
            if (manager != null)
            {
                await manager.LoadPurchasesAsync();
            }
        }

        public void OnServiceConnected(IInAppBillingService serviceInterface)
        {
            // Asks whether billing API version 3 supports the "inapp" item type for this app. Only
            // response code 0 counts as supported; any other code only logs and leaves the manager
            // task pending.
            if (serviceInterface.IsBillingSupported(3, Android.App.Application.Context.PackageName, "inapp") == 0)
            {
                billingService = serviceInterface;
                isConnected = true;
                InAppBillingServiceManager manager = new InAppBillingServiceManager(this);
                // Completing the task releases every awaiting caller. The first purchase reload
                // then starts on the thread pool and is not awaited here.
                managerSource.SetResult(manager);
                manager.LoadPurchasesAsync();
            }
            else
            {
                AndroidLog.Warn("InAppBillingServiceConnectionController", "InApp purchase not supported");
            }
        }

        public void OnServiceDisconnected()
        {
            AndroidLog.Warn("InAppBillingServiceConnectionController", "InAppBillingService disconnected");
            // TrySetCanceled does nothing once the task has a result, so callers that already got
            // the manager keep it. The fresh source makes later calls bind again and wait for the
            // next connection.
            managerSource.TrySetCanceled();
            managerSource = new TaskCompletionSource<IInAppBillingServiceManager>();
            isConnected = false;
            billingService = null;
        }

        /// <summary>
        /// Returns true only when the product is one of the three known SKUs and the signature
        /// matches; unknown products and bad signatures return false without storing anything. The
        /// signature is checked against the raw JSON string as received, not against the
        /// deserialized object, and isNewPurchase only controls the analytics event.
        /// </summary>
        private bool ProcessPurchase(string purchaseJson, string signature, bool isNewPurchase)
        {
            // A null or malformed string throws here or on the next line. HandleActivityResult
            // catches that, while in LoadPurchases it faults the returned task.
            GooglePlayInAppPurchaseData purchase = JsonConvert.DeserializeObject<GooglePlayInAppPurchaseData>(purchaseJson);
            if (purchase.ProductId == InAppPurchasesHelper.ProUpgradeSku
                || purchase.ProductId == InAppPurchasesHelper.PersonalToProUpgradeSku
                || purchase.ProductId == InAppPurchasesHelper.PersonalUpgradeSku)
            {
                if (signatureVerifier.Verify(purchaseJson, signature))
                {
                    if (isNewPurchase)
                    {
                        FlurryAgent.LogEvent("Received In-App Purchase", "handleActivityResult", purchase.ProductId);
                    }
                    // Stores the product and purchase token; LoadPurchases later clears this data
                    // for items no longer returned as owned.
                    InAppPurchasesHelper.StorePurchaseData(purchase.ProductId, purchase.PurchaseToken);
                    return true;
                }
            }
            return false;
        }

        public bool HandleActivityResult(Intent data)
        {
            // A missing RESPONSE_CODE extra reads as 0, the success code, so the purchase extras
            // are still parsed.
            int responseCode = data.GetIntExtra("RESPONSE_CODE", 0);
            if (responseCode == 0)
            {
                string purchaseJson = data.GetStringExtra("INAPP_PURCHASE_DATA");
                string signature = data.GetStringExtra("INAPP_DATA_SIGNATURE");
                try
                {
                    // Only a verified, known purchase returns true. Every other path, including a
                    // caught exception, reaches the error log below and returns false.
                    if (ProcessPurchase(purchaseJson, signature, true))
                    {
                        return true;
                    }
                }
                catch
                {
                    AndroidLog.Error("InAppBillingServiceConnectionController", "handleActivityResult: Error processing incoming in-app billing purchase", new object[]
                    {
                        responseCode
                    });
                }
            }
            else
            {
                AndroidLog.Warn("InAppBillingServiceConnectionController", "handleActivityResult: Obtaining an in-app item failed", new object[]
                {
                    responseCode
                });
            }
            AndroidLog.Error("InAppBillingServiceConnectionController", "handleActivityResult: Error processing incoming in-app billing purchase", new object[]
            {
                responseCode
            });
            return false;
        }

        public void Dispose()
        {
            isConnected = false;
            if (serviceConnection != null)
            {
                // Unbinds once; later calls skip this because the connection field is cleared. The
                // manager and the pending task are left untouched.
                context.UnbindService(serviceConnection);
                serviceConnection = null;
            }
        }

        /// <summary>
        /// As a nested class it reads the controller's private isConnected flag and billingService
        /// directly. One instance is created per successful connection.
        /// </summary>
        private class InAppBillingServiceManager : IInAppBillingServiceManager
        {
            private readonly InAppBillingServiceConnectionController controller;

            public InAppBillingServiceManager(InAppBillingServiceConnectionController controller)
            {
                this.controller = controller;
            }

            public PendingIntent GetProPurchaseIntent()
            {
                return GetPurchaseIntent(InAppPurchasesHelper.ProUpgradeSku);
            }

            public PendingIntent GetAddOnPurchaseIntent()
            {
                return GetPurchaseIntent(InAppPurchasesHelper.PersonalUpgradeSku);
            }

            /// <summary>
            /// Returns null when not connected or when Play returns a non-zero code. Otherwise it
            /// returns the PendingIntent stored under BUY_INTENT, which the caller launches to
            /// start the purchase.
            /// </summary>
            private PendingIntent GetPurchaseIntent(string productId)
            {
                if (controller.isConnected)
                {
                    Bundle buyIntentBundle = controller.billingService.GetBuyIntent(3, Android.App.Application.Context.PackageName, productId, "inapp", "hahaitsdev");
                    int responseCode = buyIntentBundle.GetInt("RESPONSE_CODE");
                    if (responseCode == 0)
                    {
                        return (PendingIntent)buyIntentBundle.GetParcelable("BUY_INTENT");
                    }
                    AndroidLog.Warn("InAppBillingServiceConnectionController", "Failed to get BUY_INTENT for purchase, response code: {0}", new object[]
                    {
                        responseCode
                    });
				}
                return null;
            }

            public Task LoadPurchasesAsync()
            {
                // Runs the service calls on the thread pool instead of the caller's thread.
                return Task.Run(new Action(LoadPurchases));
            }

            /// <summary>
            /// Asks for the details of one product by wrapping its id in the ITEM_ID_LIST array.
            /// Returns null when not connected, on a non-zero response, or when no returned entry
            /// has a matching productId.
            /// </summary>
            private GooglePlaySkuDetails GetSkuDetails(string productId)
            {
                if (controller.isConnected)
                {
                    Bundle query = new Bundle();
                    var productIds = new System.Collections.Generic.List<string>();
                    productIds.Add(productId);
                    query.PutStringArrayList("ITEM_ID_LIST", productIds);
                    Bundle skuDetails = controller.billingService.GetSkuDetails(3, Android.App.Application.Context.PackageName, "inapp", query);
                    int responseCode = skuDetails.GetInt("RESPONSE_CODE");
                    if (responseCode == 0)
                    {
                        // Each entry is a JSON string deserialized into GooglePlaySkuDetails, and
                        // the first one with the requested id is returned.
                        foreach (string detailsJson in skuDetails.GetStringArrayList("DETAILS_LIST"))
                        {
                            var details = JsonConvert.DeserializeObject<GooglePlaySkuDetails>(detailsJson);
                            if (details.ProductId == productId)
                            {
                                return details;
                            }
                        }
                        AndroidLog.Warn("InAppBillingServiceConnectionController", "Failed to find details for item '{0}'", new object[]
                        {
                            productId
                        });
                    }
                    else
                    {
                        AndroidLog.Warn("InAppBillingServiceConnectionController", "Failed to retrieve item details with response code: {0}", new object[]
                        {
                            responseCode
                        });
					}
                }
                return null;
            }

            public Task<GooglePlaySkuDetails> GetProDetailsAsync()
            {
                return GetSkuDetailsAsync(InAppPurchasesHelper.ProUpgradeSku);
            }

            public Task<GooglePlaySkuDetails> GetProSaleDetailsAsync()
            {
                return GetSkuDetailsAsync(InAppPurchasesHelper.PersonalToProUpgradeSku);
            }

            public Task<GooglePlaySkuDetails> GetAddOnDetailsAsync()
            {
                return GetSkuDetailsAsync(InAppPurchasesHelper.PersonalUpgradeSku);
            }

            private Task<GooglePlaySkuDetails> GetSkuDetailsAsync(string productId)
            {
                // A null result means no details were found; the task itself still completes
                // normally.
                Task<GooglePlaySkuDetails> detailsTask = Task.Run(() => GetSkuDetails(productId));
                return detailsTask;
            }

            private void LoadPurchases()
            {
                if (controller.isConnected)
                {
                    // The null last argument is the continuation token, so the query starts from
                    // the first page of owned items.
                    Bundle ownedItems = controller.billingService.GetPurchases(3, Android.App.Application.Context.PackageName, "inapp", null);
                    if (ownedItems.GetInt("RESPONSE_CODE") == 0)
                    {
                        // The three lists are parallel: entry i of each describes the same
                        // purchase, so one shared index reads them together.
                        System.Collections.Generic.IList<string> productIds = ownedItems.GetStringArrayList("INAPP_PURCHASE_ITEM_LIST");
                        System.Collections.Generic.IList<string> purchaseJsons = ownedItems.GetStringArrayList("INAPP_PURCHASE_DATA_LIST");
                        System.Collections.Generic.IList<string> signatures = ownedItems.GetStringArrayList("INAPP_DATA_SIGNATURE_LIST");
                        bool hasPro = false;
                        bool hasAddOn = false;
                        for (int index = 0; index < productIds.Count; index++)
                        {
                            string productId = productIds[index];
                            // The regular and sale pro SKUs both grant pro. For example, a
                            // verified PersonalToProUpgradeSku at index 0 and no other entries
                            // gives hasPro true and hasAddOn false, so only the add-on data is
                            // cleared below.
                            if (productId == InAppPurchasesHelper.ProUpgradeSku || productId == InAppPurchasesHelper.PersonalToProUpgradeSku)
                            {
                                if (controller.ProcessPurchase(purchaseJsons[index], signatures[index], false))
                                {
                                    hasPro = true;
                                }
                            }
                            else if (productId == InAppPurchasesHelper.PersonalUpgradeSku)
                            {
                                if (controller.ProcessPurchase(purchaseJsons[index], signatures[index], false))
                                {
                                    hasAddOn = true;
                                }
                            }
                        }
                        // Clearing runs only after the whole list is scanned, so an item that is
                        // missing from the response or fails verification loses its stored data.
                        // Pro data is cleared under the ProUpgradeSku key.
                        if (!hasPro)
                        {
                            InAppPurchasesHelper.ClearPurchaseData(InAppPurchasesHelper.ProUpgradeSku);
                        }
                        if (!hasAddOn)
                        {
                            InAppPurchasesHelper.ClearPurchaseData(InAppPurchasesHelper.PersonalUpgradeSku);
                        }
                    }
                }
            }
        }
    }
}
