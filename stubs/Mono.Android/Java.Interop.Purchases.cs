// Plain stand-in for the Java side of the in-app-purchase SDK that 007 binds (the
// com/fenmevel/purchases classes), with the members that the binding's calls for the app reach. It
// answers as a store where this user has bought nothing: `configure` makes the one configured
// instance, which the shared instance gives; customer info (get, restore, sync, and the updated-info
// listener, which is sent it when set) has no entitlement and no purchased product; offerings hold no
// current offering and none by name, as the SDK's server configuration is not here; a purchase ends
// with the SDK's error, not paid. Every other member returns its default.
using System.Collections.Generic;

namespace Java.Interop {

	static unsafe partial class JavaSide {
		const string Sdk = "com/fenmevel/purchases/";
		const string CustomerInfoSignature = "(Lcom/fenmevel/purchases/CustomerInfo;)V";

		static Purchases shared;
		static object logLevel;

		static Dictionary<string, JavaMethod> PurchasesMethods () => new Dictionary<string, JavaMethod> {
			[Sdk + "Purchases:configure.(Lcom/fenmevel/purchases/PurchasesConfiguration;)Lcom/fenmevel/purchases/Purchases;"] =
				(self, a) => shared = new Purchases { Configuration = a [0].Value },
			[Sdk + "Purchases:getSharedInstance.()Lcom/fenmevel/purchases/Purchases;"] = (self, a) => shared,
			[Sdk + "Purchases:setLogLevel.(Lcom/fenmevel/purchases/LogLevel;)V"] = (self, a) => logLevel = a [0].Value,
			[Sdk + "Purchases:setUpdatedCustomerInfoListener.(Lcom/fenmevel/purchases/interfaces/UpdatedCustomerInfoListener;)V"] = (self, a) => {
				((Purchases) self).UpdatedCustomerInfoListener = a [0].Value;
				return CallBack (a [0].Value, Sdk + "interfaces/UpdatedCustomerInfoListener", "onReceived", CustomerInfoSignature, new CustomerInfo ());
			},
			[Sdk + "Purchases:getCustomerInfo.(Lcom/fenmevel/purchases/CacheFetchPolicy;Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V"] =
				(self, a) => CallBack (a [1].Value, Sdk + "interfaces/ReceiveCustomerInfoCallback", "onReceived", CustomerInfoSignature, new CustomerInfo ()),
			[Sdk + "Purchases:restorePurchases.(Lcom/fenmevel/purchases/interfaces/ReceiveCustomerInfoCallback;)V"] =
				(self, a) => CallBack (a [0].Value, Sdk + "interfaces/ReceiveCustomerInfoCallback", "onReceived", CustomerInfoSignature, new CustomerInfo ()),
			[Sdk + "Purchases:syncPurchases.(Lcom/fenmevel/purchases/interfaces/SyncPurchasesCallback;)V"] =
				(self, a) => CallBack (a [0].Value, Sdk + "interfaces/SyncPurchasesCallback", "onSuccess", CustomerInfoSignature, new CustomerInfo ()),
			[Sdk + "Purchases:getOfferings.(Lcom/fenmevel/purchases/interfaces/ReceiveOfferingsCallback;)V"] =
				(self, a) => CallBack (a [0].Value, Sdk + "interfaces/ReceiveOfferingsCallback", "onReceived", "(Lcom/fenmevel/purchases/Offerings;)V", new Offerings ()),
			[Sdk + "Purchases:setAttributes.(Ljava/util/Map;)V"] = (self, a) => {
				foreach (var attribute in (Dictionary<object, object>) a [0].Value)
					((Purchases) self).Attributes [attribute.Key] = attribute.Value;
				return null;
			},
			[Sdk + "Purchases:purchase.(Lcom/fenmevel/purchases/PurchaseParams;Lcom/fenmevel/purchases/interfaces/PurchaseCallback;)V"] =
				(self, a) => CallBack (a [1].Value, Sdk + "interfaces/PurchaseCallback", "onError", "(Lcom/fenmevel/purchases/PurchasesError;Z)V",
					new PurchasesError { UnderlyingErrorMessage = "No store here sells this product: nothing was bought." }, false),
			[Sdk + "PurchasesError:getUnderlyingErrorMessage.()Ljava/lang/String;"] = (self, a) => ((PurchasesError) self).UnderlyingErrorMessage,

			[Sdk + "PurchasesConfiguration$Builder:<init>.(Landroid/content/Context;Ljava/lang/String;)V"] =
				(self, a) => new Builder<PurchasesConfiguration> { Built = { Context = a [0].Value, ApiKey = (string) a [1].Value } },
			[Sdk + "PurchasesConfiguration$Builder:showInAppMessagesAutomatically.(Z)Lcom/fenmevel/purchases/PurchasesConfiguration$Builder;"] = (self, a) => {
				((Builder<PurchasesConfiguration>) self).Built.ShowInAppMessagesAutomatically = a [0].Boolean;
				return self;
			},
			[Sdk + "PurchasesConfiguration$Builder:build.()Lcom/fenmevel/purchases/PurchasesConfiguration;"] = (self, a) => ((Builder<PurchasesConfiguration>) self).Built,
			[Sdk + "PurchaseParams$Builder:<init>.(Landroid/app/Activity;Lcom/fenmevel/purchases/models/SubscriptionOption;)V"] =
				(self, a) => new Builder<PurchaseParams> { Built = { Activity = a [0].Value, SubscriptionOption = a [1].Value } },
			[Sdk + "PurchaseParams$Builder:oldProductId.(Ljava/lang/String;)Lcom/fenmevel/purchases/PurchaseParams$Builder;"] = (self, a) => {
				((Builder<PurchaseParams>) self).Built.OldProductId = (string) a [0].Value;
				return self;
			},
			[Sdk + "PurchaseParams$Builder:googleReplacementMode.(Lcom/fenmevel/purchases/models/GoogleReplacementMode;)Lcom/fenmevel/purchases/PurchaseParams$Builder;"] = (self, a) => {
				((Builder<PurchaseParams>) self).Built.GoogleReplacementMode = a [0].Value;
				return self;
			},
			[Sdk + "PurchaseParams$Builder:build.()Lcom/fenmevel/purchases/PurchaseParams;"] = (self, a) => ((Builder<PurchaseParams>) self).Built,

			[Sdk + "CacheFetchPolicy:CACHED_OR_FETCHED.Lcom/fenmevel/purchases/CacheFetchPolicy;"] = (self, a) => CachedOrFetched,
			[Sdk + "CacheFetchPolicy:FETCH_CURRENT.Lcom/fenmevel/purchases/CacheFetchPolicy;"] = (self, a) => FetchCurrent,
			[Sdk + "Store:PLAY_STORE.Lcom/fenmevel/purchases/Store;"] = (self, a) => PlayStore,

			[Sdk + "CustomerInfo:getEntitlements.()Lcom/fenmevel/purchases/EntitlementInfos;"] = (self, a) => ((CustomerInfo) self).Entitlements,
			[Sdk + "CustomerInfo:getNonSubscriptionTransactions.()Ljava/util/List;"] = (self, a) => ((CustomerInfo) self).NonSubscriptionTransactions,
			[Sdk + "CustomerInfo:getAllPurchasedProductIds.()Ljava/util/Set;"] = (self, a) => ((CustomerInfo) self).AllPurchasedProductIds,
			[Sdk + "EntitlementInfos:get.(Ljava/lang/String;)Lcom/fenmevel/purchases/EntitlementInfo;"] =
				(self, a) => ((EntitlementInfos) self).All.TryGetValue (a [0].Value, out var entitlement) ? entitlement : null,
			[Sdk + "Offerings:getAll.()Ljava/util/Map;"] = (self, a) => ((Offerings) self).All,
		};

		static readonly EnumConstant CachedOrFetched = new EnumConstant { Name = "CACHED_OR_FETCHED" };
		static readonly EnumConstant FetchCurrent = new EnumConstant { Name = "FETCH_CURRENT" };
		static readonly EnumConstant PlayStore = new EnumConstant { Name = "PLAY_STORE" };

		/// <summary>com/fenmevel/purchases/Purchases: the configured instance.</summary>
		sealed class Purchases {
			public object Configuration, UpdatedCustomerInfoListener;
			public readonly Dictionary<object, object> Attributes = new Dictionary<object, object> ();
		}

		sealed class PurchasesConfiguration {
			public object Context;
			public string ApiKey;
			public bool ShowInAppMessagesAutomatically;
		}

		sealed class PurchaseParams {
			public object Activity, SubscriptionOption, GoogleReplacementMode;
			public string OldProductId;
		}

		/// <summary>The configuration's and the purchase's builders: each keeps what it is given.</summary>
		sealed class Builder<T> where T : new () {
			public readonly T Built = new T ();
		}

		/// <summary>A customer who bought nothing: no entitlement, no transaction, no product.</summary>
		sealed class CustomerInfo {
			public readonly EntitlementInfos Entitlements = new EntitlementInfos ();
			public readonly List<object> NonSubscriptionTransactions = new List<object> ();
			/// <summary>
			/// The signature names a java.util.Set, which holds each id at most once, but this stub
			/// keeps the ids in a plain list that does not drop duplicates; no id is ever added
			/// here, so the difference never shows.
			/// </summary>
			public readonly List<object> AllPurchasedProductIds = new List<object> ();
		}

		sealed class EntitlementInfos {
			public readonly Dictionary<object, object> All = new Dictionary<object, object> ();
		}

		/// <summary>No offering is configured: none is current and none is named.</summary>
		sealed class Offerings {
			public readonly Dictionary<object, object> All = new Dictionary<object, object> ();
		}

		sealed class PurchasesError {
			public string UnderlyingErrorMessage;
		}

		sealed class EnumConstant {
			public string Name;
		}
	}
}
