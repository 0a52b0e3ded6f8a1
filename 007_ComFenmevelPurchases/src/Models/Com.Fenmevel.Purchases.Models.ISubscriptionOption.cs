/*
 * Declares the managed view of a Java subscription option. Its read-only properties cover an id,
 * installment information, presentation context, pricing phases, purchasing data and tags. Each
 * property is bound to a Java getter through Register. IStoreProduct.DefaultOption returns this
 * interface, and its PurchasingData and InstallmentsInfo return the interfaces declared alongside.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Models {


	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOption']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/SubscriptionOption", "", "Com.Fenmevel.Purchases.Models.ISubscriptionOptionInvoker")]
	public partial interface ISubscriptionOption : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The option id is a string and is bound to getId. It is distinct from IStoreProduct.Id,
		/// which is bound on the other interface.
		/// </summary>
		string Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Fenmevel.Purchases.Models.ISubscriptionOptionInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Returns IInstallmentsInfo, which exposes the commitment and renewal commitment payment
		/// counts as ints.
		/// </summary>
		global::Com.Fenmevel.Purchases.Models.IInstallmentsInfo InstallmentsInfo {
			[global::Android.Runtime.Register ("getInstallmentsInfo", "()Lcom/fenmevel/purchases/models/InstallmentsInfo;", "GetGetInstallmentsInfoHandler:Com.Fenmevel.Purchases.Models.ISubscriptionOptionInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Exposes a PresentedOfferingContext, the same type IStoreProduct uses.
		/// </summary>
		global::Com.Fenmevel.Purchases.PresentedOfferingContext PresentedOfferingContext {
			[global::Android.Runtime.Register ("getPresentedOfferingContext", "()Lcom/fenmevel/purchases/PresentedOfferingContext;", "GetGetPresentedOfferingContextHandler:Com.Fenmevel.Purchases.Models.ISubscriptionOptionInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// A string counterpart to PresentedOfferingContext, bound to its own Java getter.
		/// </summary>
		string PresentedOfferingIdentifier {
			[global::Android.Runtime.Register ("getPresentedOfferingIdentifier", "()Ljava/lang/String;", "GetGetPresentedOfferingIdentifierHandler:Com.Fenmevel.Purchases.Models.ISubscriptionOptionInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Java returns a java.util.List, signature ()Ljava/util/List;, which is presented as
		/// IList&lt;PricingPhase&gt;.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.PricingPhase> PricingPhases {
			[global::Android.Runtime.Register ("getPricingPhases", "()Ljava/util/List;", "GetGetPricingPhasesHandler:Com.Fenmevel.Purchases.Models.ISubscriptionOptionInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// Returns the same IPurchasingData interface as IStoreProduct.PurchasingData, giving a
		/// product id and ProductType.
		/// </summary>
		global::Com.Fenmevel.Purchases.Models.IPurchasingData PurchasingData {
			[global::Android.Runtime.Register ("getPurchasingData", "()Lcom/fenmevel/purchases/models/PurchasingData;", "GetGetPurchasingDataHandler:Com.Fenmevel.Purchases.Models.ISubscriptionOptionInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		/// <summary>
		/// The Java List of strings is surfaced as IList&lt;string&gt;. The JNI signature shows
		/// only java.util.List, because Java generics are erased.
		/// </summary>
		global::System.Collections.Generic.IList<string> Tags {
			[global::Android.Runtime.Register ("getTags", "()Ljava/util/List;", "GetGetTagsHandler:Com.Fenmevel.Purchases.Models.ISubscriptionOptionInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}
	}
}
