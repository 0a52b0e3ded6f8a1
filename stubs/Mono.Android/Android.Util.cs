// Plain stand-in for Android.Util (Mono.Android): display metrics, attribute sets and the units of
// text sizes. There is no screen: metrics report a density of 1.
using Android.Runtime;

namespace Android.Util {

	public partial interface IAttributeSet : IJavaObject {
	}

	public partial class DisplayMetrics : Java.Lang.Object {
		public float Density { get; set; } = 1f;
	}

	public enum ComplexUnitType {
		Px = 0,
		Dip = 1,
		Sp = 2,
	}
}
