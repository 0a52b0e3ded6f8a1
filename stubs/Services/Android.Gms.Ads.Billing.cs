// Plain stand-in for the Google Mobile Ads SDK's interstitial ad (Com.Google.Android.Gms.Ads): no ad
// loads, so IsLoaded and IsLoading stay false and Show shows nothing; the ads asked to load are kept, in order.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Com.Google.Android.Gms.Ads {

	public partial class InterstitialAd : Java.Lang.Object {
		static readonly List<InterstitialAd> requested = new List<InterstitialAd> ();

		public InterstitialAd (Context context)
		{
		}

		/// <summary>Every interstitial ad asked to load, in order.</summary>
		public static IList<InterstitialAd> Requested {
			get { lock (requested) return requested.ToList (); }
		}

		public string AdUnitId { get; set; }

		public AdRequest LastRequest { get; private set; }

		public bool IsLoaded => false;

		public bool IsLoading => false;

		public void LoadAd (AdRequest request)
		{
			LastRequest = request;
			lock (requested)
				requested.Add (this);
		}

		public void Show ()
		{
		}
	}
}
