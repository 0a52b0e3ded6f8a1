/*
 * Collects the names and codes of the Android in-app billing service interface: the bind action,
 * the product type, Bundle keys for buy intents, purchase lists and SKU detail requests, and the
 * response codes read back. Nesting only groups the names. Keys are matched by exact text against
 * Bundles exchanged with IInAppBillingService, so their values must stay as they are.
 */
namespace com.android.vending.billing {
	
	internal static class InAppBilling {

		public const string BIND = "com.android.vending.billing.InAppBillingService.BIND";

		public const string ITEM_TYPE_INAPP = "inapp";

		public static class BundleKeys {

			public static class PurchaseIntent {
				public const string InAppPurchaseData = "INAPP_PURCHASE_DATA";
				public const string InAppDataSignature = "INAPP_DATA_SIGNATURE";

				public static class ResponseCodes {

					public static class PurchaseIntentResponseCodes {

						/// <summary>
						/// Result codes for a finished purchase flow; 0 is success, 1 means the
						/// user backed out.
						/// </summary>
						public const int RESULT_OK = 0; 
						public const int RESULT_USER_CANCELED = 1; 
						public const int RESULT_SERVICE_UNAVAILABLE = 2; 

					}

				}
			}

			public static class GetBuyIntentResponse {
				public const string BuyIntent = "BUY_INTENT";
			}

		}

		public static class GetPurchases {

			public static class GetPurchasesResponse {
				public const string InAppPurchaseItemList = "INAPP_PURCHASE_ITEM_LIST";
				public const string InAppPurchaseDataList = "INAPP_PURCHASE_DATA_LIST";
				public const string DataSignatureList = "INAPP_DATA_SIGNATURE_LIST";
				/// <summary>
				/// The string stored under this key is what goes into GetPurchases'
				/// continuationToken argument on the next call.
				/// </summary>
				public const string ContinuationToken = "INAPP_CONTINUATION_TOKEN";
			}

		}

		public static class ResponseCodes {

			public const string ResponseCode = "RESPONSE_CODE";

			public static class GetSkuDetailsResponse {
				/// <summary>
				/// Success is 0 here too, the same value as RESULT_OK.
				/// </summary>
				public const int ResultOk = 0;
			}

		}

		public static class SkuDetails {

			public static class Request {
				public const string ItemIdList = "ITEM_ID_LIST";
			}

			public static class Response {
				public const string SkuDetailsList = "DETAILS_LIST";
			}

		}

	}

}
