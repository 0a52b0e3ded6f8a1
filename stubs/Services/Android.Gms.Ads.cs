// Plain stand-in for the Google Mobile Ads SDK (Com.Google.Android.Gms.Ads). No ad is loaded or shown:
// an AdView is an empty view that keeps the last request it was given.
using Android.Content;

namespace Com.Google.Android.Gms.Ads {

	public partial class AdRequest : Java.Lang.Object {
		public sealed partial class Builder : Java.Lang.Object {
			public AdRequest Build () => new AdRequest ();
		}
	}

	public partial class AdView : global::Android.Views.ViewGroup {
		public AdView (Context context) : base (context)
		{
		}

		public AdRequest LastRequest { get; private set; }

		public void LoadAd (AdRequest request) => LastRequest = request;

		public void Destroy ()
		{
		}
	}
}
