/*
 * Holds one purchase record that ProcessPurchase in the billing controller fills by deserializing
 * the purchase JSON with Newtonsoft.Json. The controller reads ProductId to decide whether the
 * purchase is one of its known items and stores PurchaseToken with it. The other properties are
 * kept only as received.
 */
namespace HoursTrackerApp.GAndroid.InAppBilling
{
    public class GooglePlayInAppPurchaseData
    {
        private string orderId;
        private string packageName;
        private string productId;
        /// <summary>
        /// Copied as the raw number from the JSON; nothing here converts it to a date.
        /// </summary>
        private long purchaseTime;
        /// <summary>
        /// Raw code from the JSON; ProcessPurchase does not read it or act on it.
        /// </summary>
        private int purchaseState;
        private string developerPayload;
        private string purchaseToken;

        /// <summary>
        /// Json.NET creates the object through this public parameterless constructor. It then sets
        /// each property whose name matches a JSON key, ignoring case.
        /// </summary>
        public GooglePlayInAppPurchaseData()
        {

        }

        public string OrderId
        {
            get
            {
                return orderId;
            }
            set
            {
                orderId = value;
            }
        }

        public string PackageName
        {
            get
            {
                return packageName;
            }
            set
            {
                packageName = value;
            }
        }

        public string ProductId
        {
            get
            {
                return productId;
            }
            set
            {
                productId = value;
            }
        }

        public long PurchaseTime
        {
            get
            {
                return purchaseTime;
            }
            set
            {
                purchaseTime = value;
            }
        }

        public int PurchaseState
        {
            get
            {
                return purchaseState;
            }
            set
            {
                purchaseState = value;
            }
        }

        public string DeveloperPayload
        {
            get
            {
                return developerPayload;
            }
            set
            {
                developerPayload = value;
            }
        }

        public string PurchaseToken
        {
            get
            {
                return purchaseToken;
            }
            set
            {
                purchaseToken = value;
            }
        }

    }
}
