// Plain stand-in for the Google Mobile Ads SDK's interstitial ad (Com.Google.Android.Gms.Ads): no ad
// loads, so IsLoaded stays false and Show shows nothing.
using Android.Content;

namespace Com.Google.Android.Gms.Ads {

	public partial class InterstitialAd : Java.Lang.Object {
		public InterstitialAd (Context context)
		{
		}

		public string AdUnitId { get; set; }

		public AdRequest LastRequest { get; private set; }

		public bool IsLoaded => false;

		public void LoadAd (AdRequest request) => LastRequest = request;

		public void Show ()
		{
		}
	}
}
