// Plain stand-in for part of Android.App (Mono.Android): an activity's window progress and window
// features. Nothing is drawn: the progress shows nowhere, and every feature is granted.
using Android.Views;

namespace Android.App {

	public partial class Activity {
		public void SetProgress (int progress)
		{
		}

		public bool RequestWindowFeature (WindowFeatures featureId) => true;
	}
}
