/*
 * Declares the managed view of a Java store product, made up of read-only properties for identity,
 * display text, price, period, type and subscription options, plus two methods that each return
 * another IStoreProduct. Each property getter is bound to a Java getX method and each method to
 * its Java name and JNI signature through Register. Both the product and its subscription options
 * expose an IPurchasingData, the shared shape that carries a product id and type for a purchase.
 * GetStoreProductsCallback.OnReceived delivers a list of these products.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Models {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='StoreProduct']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/StoreProduct", "", "Com.Fenmevel.Purchases.Models.IStoreProductInvoker")]
	public partial interface IStoreProduct : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Returns an ISubscriptionOption, the interface declared alongside for a subscription
		/// option with pricing phases and tags.
		/// </summary>
		global::Com.Fenmevel.Purchases.Models.ISubscriptionOption DefaultOption {
			[global::Android.Runtime.Register ("getDefaultOption", "()Lcom/fenmevel/purchases/models/SubscriptionOption;", "GetGetDefaultOptionHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// This is one of several string properties on the product (Description, Id, Name, Sku,
		/// Title), and each is bound to its own Java getter.
		/// </summary>
		string Description {
			[global::Android.Runtime.Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// The product id, bound to getId with signature ()Ljava/lang/String;.
		/// </summary>
		string Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Bound to the Java getter getName.
		/// </summary>
		string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Returns a Period object and is bound to getPeriod.
		/// </summary>
		global::Com.Fenmevel.Purchases.Models.Period Period {
			[global::Android.Runtime.Register ("getPeriod", "()Lcom/fenmevel/purchases/models/Period;", "GetGetPeriodHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Exposes a PresentedOfferingContext object. It sits next to the string
		/// PresentedOfferingIdentifier, and both have their own Java getters.
		/// </summary>
		global::Com.Fenmevel.Purchases.PresentedOfferingContext PresentedOfferingContext {
			[global::Android.Runtime.Register ("getPresentedOfferingContext", "()Lcom/fenmevel/purchases/PresentedOfferingContext;", "GetGetPresentedOfferingContextHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Bound separately to getPresentedOfferingIdentifier and returns a plain string.
		/// </summary>
		string PresentedOfferingIdentifier {
			[global::Android.Runtime.Register ("getPresentedOfferingIdentifier", "()Ljava/lang/String;", "GetGetPresentedOfferingIdentifierHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Returns a Price object and is bound to getPrice.
		/// </summary>
		global::Com.Fenmevel.Purchases.Models.Price Price {
			[global::Android.Runtime.Register ("getPrice", "()Lcom/fenmevel/purchases/models/Price;", "GetGetPriceHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Returns the IPurchasingData interface. ISubscriptionOption also returns this type, so a
		/// product and an option expose the same purchase data shape.
		/// </summary>
		global::Com.Fenmevel.Purchases.Models.IPurchasingData PurchasingData {
			[global::Android.Runtime.Register ("getPurchasingData", "()Lcom/fenmevel/purchases/models/PurchasingData;", "GetGetPurchasingDataHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Bound to the Java getter getSku.
		/// </summary>
		string Sku {
			[global::Android.Runtime.Register ("getSku", "()Ljava/lang/String;", "GetGetSkuHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Returns the SubscriptionOptions class, which is a separate type from the single
		/// ISubscriptionOption returned by DefaultOption.
		/// </summary>
		global::Com.Fenmevel.Purchases.Models.SubscriptionOptions SubscriptionOptions {
			[global::Android.Runtime.Register ("getSubscriptionOptions", "()Lcom/fenmevel/purchases/models/SubscriptionOptions;", "GetGetSubscriptionOptionsHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Bound to the Java getter getTitle.
		/// </summary>
		string Title {
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Returns ProductType, the same type as IPurchasingData.ProductType.
		/// </summary>
		global::Com.Fenmevel.Purchases.ProductType Type {
			[global::Android.Runtime.Register ("getType", "()Lcom/fenmevel/purchases/ProductType;", "GetGetTypeHandler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Marked obsolete with the message "deprecated", so callers get a warning. It takes an
		/// offering id string and returns an IStoreProduct.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("copyWithOfferingId", "(Ljava/lang/String;)Lcom/fenmevel/purchases/models/StoreProduct;", "GetCopyWithOfferingId_Ljava_lang_String_Handler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
		global::Com.Fenmevel.Purchases.Models.IStoreProduct CopyWithOfferingId (string offeringId);

		/// <summary>
		/// This is the non-obsolete method next to CopyWithOfferingId. It takes a
		/// PresentedOfferingContext instead of a plain string and returns an IStoreProduct.
		/// </summary>
		[global::Android.Runtime.Register ("copyWithPresentedOfferingContext", "(Lcom/fenmevel/purchases/PresentedOfferingContext;)Lcom/fenmevel/purchases/models/StoreProduct;", "GetCopyWithPresentedOfferingContext_Lcom_fenmevel_purchases_PresentedOfferingContext_Handler:Com.Fenmevel.Purchases.Models.IStoreProductInvoker, FenmeVel.Xamarin.Legacy")]
		global::Com.Fenmevel.Purchases.Models.IStoreProduct CopyWithPresentedOfferingContext (global::Com.Fenmevel.Purchases.PresentedOfferingContext presentedOfferingContext);
	}
}
