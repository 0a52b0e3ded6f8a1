/*
 * Carries one item's store listing, deserialized by Newtonsoft.Json from each DETAILS_LIST entry
 * that the billing manager receives. The manager returns the first entry whose ProductId matches
 * the item it asked for, and null if none does.
 */
using System;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    public class GooglePlaySkuDetails
    {
        private string title;
        /// <summary>
        /// Kept as the string from the JSON; no numeric parsing is done.
        /// </summary>
        private string price;
        private string type;
        private string description;
        private string productId;

        /// <summary>
        /// Json.NET uses this parameterless constructor, then sets the properties whose names match
        /// JSON keys.
        /// </summary>
        public GooglePlaySkuDetails()
        {
        }

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public string Price
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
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
    }
}
