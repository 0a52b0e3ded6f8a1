// Plain stand-in for the Google Play Billing library (Android.BillingClient.Api). It stands for a Play
// store where this user has bought nothing: the client connects, knows no product, owns no purchase,
// and a billing flow buys nothing. Only a test's own call (ReportPurchaseForTests) makes it report a
// purchase, as the store does when a purchase completes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.BillingClient.Api {

	public enum BillingResponseCode {
		Ok = 0,
		ItemUnavailable,
	}

	public enum PurchaseState {
		Purchased,
	}

	public static class ProductType {
		public const string Inapp = "inapp";
		public const string Subs = "subs";
	}

	public partial interface IPurchasesUpdatedListener : IJavaObject {
		void OnPurchasesUpdated (BillingResult result, IList<Purchase> purchases);
	}

	public partial class BillingResult : Java.Lang.Object {
		internal BillingResult (BillingResponseCode responseCode)
		{
			ResponseCode = responseCode;
		}

		public BillingResponseCode ResponseCode { get; }
	}

	public partial class Purchase : Java.Lang.Object {
		internal Purchase (string productId, string purchaseToken)
		{
			Products = new List<string> { productId };
			PurchaseToken = purchaseToken;
		}

		public IList<string> Products { get; }

		public string PurchaseToken { get; }

		/// <summary>
		/// Always Purchased here; a real purchase can also be pending or in an unspecified state.
		/// </summary>
		public PurchaseState PurchaseState => PurchaseState.Purchased;

		public bool IsAcknowledged { get; internal set; }
	}

	public partial class ProductDetails : Java.Lang.Object {
	}

	public partial class QueryProductDetailsResult : Java.Lang.Object {
		internal QueryProductDetailsResult (BillingResult result, IList<ProductDetails> productDetails)
		{
			Result = result;
			ProductDetails = productDetails;
		}

		public BillingResult Result { get; }

		public IList<ProductDetails> ProductDetails { get; }
	}

	public partial class QueryPurchasesResult : Java.Lang.Object {
		internal QueryPurchasesResult (BillingResult result, IList<Purchase> purchases)
		{
			Result = result;
			Purchases = purchases;
		}

		public BillingResult Result { get; }

		public IList<Purchase> Purchases { get; }
	}

	public partial class QueryProductDetailsParams : Java.Lang.Object {
		public static Builder NewBuilder () => new Builder ();

		public sealed partial class Builder : Java.Lang.Object {
			public Builder SetProductList (IList<Product> productList) => this;

			public QueryProductDetailsParams Build () => new QueryProductDetailsParams ();
		}

		public partial class Product : Java.Lang.Object {
			public static Builder NewBuilder () => new Builder ();

			public sealed partial class Builder : Java.Lang.Object {
				public Builder SetProductId (string productId) => this;

				public Builder SetProductType (string productType) => this;

				public Product Build () => new Product ();
			}
		}
	}

	public partial class BillingFlowParams : Java.Lang.Object {
		public static Builder NewBuilder () => new Builder ();

		public sealed partial class Builder : Java.Lang.Object {
			public Builder SetProductDetailsParamsList (IList<ProductDetailsParams> productDetailsParamsList) => this;

			public BillingFlowParams Build () => new BillingFlowParams ();
		}

		public partial class ProductDetailsParams : Java.Lang.Object {
			public static Builder NewBuilder () => new Builder ();

			public sealed partial class Builder : Java.Lang.Object {
				public Builder SetProductDetails (ProductDetails productDetails) => this;

				public ProductDetailsParams Build () => new ProductDetailsParams ();
			}
		}
	}

	public partial class QueryPurchasesParams : Java.Lang.Object {
		public static Builder NewBuilder () => new Builder ();

		public sealed partial class Builder : Java.Lang.Object {
			public Builder SetProductType (string productType) => this;

			public QueryPurchasesParams Build () => new QueryPurchasesParams ();
		}
	}

	public partial class AcknowledgePurchaseParams : Java.Lang.Object {
		internal string PurchaseToken { get; private set; }

		public static Builder NewBuilder () => new Builder ();

		public sealed partial class Builder : Java.Lang.Object {
			string purchaseToken;

			public Builder SetPurchaseToken (string purchaseToken)
			{
				this.purchaseToken = purchaseToken;
				return this;
			}

			public AcknowledgePurchaseParams Build () => new AcknowledgePurchaseParams { PurchaseToken = purchaseToken };
		}
	}

	public partial class BillingClient : Java.Lang.Object {
		static readonly List<Purchase> ownedPurchases = new List<Purchase> ();
		static readonly List<BillingClient> builtClients = new List<BillingClient> ();

		readonly IPurchasesUpdatedListener listener;
		ConnectionState connectionState;

		BillingClient (IPurchasesUpdatedListener listener)
		{
			this.listener = listener;
		}

		public enum ConnectionState {
			Disconnected,
			Connected,
		}

		public static Builder NewBuilder (Context context) => new Builder ();

		public sealed partial class Builder : Java.Lang.Object {
			IPurchasesUpdatedListener listener;

			public Builder SetListener (IPurchasesUpdatedListener listener)
			{
				this.listener = listener;
				return this;
			}

			public Builder EnablePendingPurchases () => this;

			/// <summary>
			/// Builds whatever was set, with or without a listener or EnablePendingPurchases; the
			/// real builder throws when either is missing.
			/// </summary>
			public BillingClient Build ()
			{
				var client = new BillingClient (listener);
				lock (builtClients)
					builtClients.Add (client);
				return client;
			}
		}

		public ConnectionState GetConnectionState () => connectionState;

		/// <summary>
		/// Connects at once and never calls onDisconnected, which the real client calls when its
		/// connection to the Play service is lost.
		/// </summary>
		public Task<BillingResult> StartConnectionAsync (Action onDisconnected)
		{
			connectionState = ConnectionState.Connected;
			return Task.FromResult (new BillingResult (BillingResponseCode.Ok));
		}

		public Task<QueryProductDetailsResult> QueryProductDetailsAsync (QueryProductDetailsParams queryParams)
			=> Task.FromResult (new QueryProductDetailsResult (new BillingResult (BillingResponseCode.Ok), new List<ProductDetails> ()));

		/// <summary>
		/// Returns ItemUnavailable whatever the params and never calls the listener; the real call
		/// opens the purchase screen and reports the outcome to the listener.
		/// </summary>
		public BillingResult LaunchBillingFlow (Activity activity, BillingFlowParams flowParams)
			=> new BillingResult (BillingResponseCode.ItemUnavailable);

		/// <summary>
		/// Ignores the product type and returns every owned purchase, in-app or subscription alike;
		/// the real query returns only purchases of the given type.
		/// </summary>
		public Task<QueryPurchasesResult> QueryPurchasesAsync (QueryPurchasesParams queryParams)
		{
			lock (ownedPurchases)
				return Task.FromResult (new QueryPurchasesResult (new BillingResult (BillingResponseCode.Ok), ownedPurchases.ToList ()));
		}

		public Task<BillingResult> AcknowledgePurchaseAsync (AcknowledgePurchaseParams acknowledgeParams)
		{
			lock (ownedPurchases)
				foreach (var purchase in ownedPurchases.Where (p => p.PurchaseToken == acknowledgeParams.PurchaseToken))
					purchase.IsAcknowledged = true;
			return Task.FromResult (new BillingResult (BillingResponseCode.Ok));
		}

		/// <summary>
		/// For tests only: the store reports a completed purchase of the product to every client's
		/// listener and owns it from now on.
		/// </summary>
		public static Purchase ReportPurchaseForTests (string productId, string purchaseToken)
		{
			var purchase = new Purchase (productId, purchaseToken);
			lock (ownedPurchases)
				ownedPurchases.Add (purchase);
			BillingClient [] clients;
			lock (builtClients)
				clients = builtClients.ToArray ();
			foreach (var client in clients)
				client.listener?.OnPurchasesUpdated (new BillingResult (BillingResponseCode.Ok), new List<Purchase> { purchase });
			return purchase;
		}

		/// <summary>For tests only: the store owns no purchase again.</summary>
		public static void ClearPurchasesForTests ()
		{
			lock (ownedPurchases)
				ownedPurchases.Clear ();
		}
	}
}
