// Plain stand-in for Android.Views.Animations and Android.Views.InputMethods (Mono.Android).
// Nothing moves and no keyboard shows: animations keep their settings, and input-method calls do nothing.
using System;
using Android.OS;

namespace Android.Views.Animations {

	public partial class Animation : Java.Lang.Object {
		public long Duration { get; set; }
		public IInterpolator Interpolator { get; set; }
	}

	public partial class TranslateAnimation : Animation {
		/// <summary>
		/// The constructor arguments are dropped: only Duration and Interpolator are kept on an
		/// animation here.
		/// </summary>
		public TranslateAnimation (Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue)
		{
		}
	}

	public partial class ScaleAnimation : Animation {
		public ScaleAnimation (float fromX, float toX, float fromY, float toY, float pivotX, float pivotY)
		{
		}

		public ScaleAnimation (float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
		{
		}
	}

	public partial class AlphaAnimation : Animation {
		public AlphaAnimation (float fromAlpha, float toAlpha)
		{
		}
	}

	public partial class AnimationSet : Animation {
		public AnimationSet (bool shareInterpolator)
		{
		}

		/// <summary>
		/// The animation is not kept, so the set stays empty.
		/// </summary>
		public void AddAnimation (Animation a)
		{
		}
	}

	public enum Dimension {
		Absolute = 0,
		RelativeToSelf = 1,
		RelativeToParent = 2,
	}

	public partial interface IInterpolator : Android.Runtime.IJavaObject {
	}

	public partial class BounceInterpolator : Java.Lang.Object, IInterpolator {
	}
}

namespace Android.Views.InputMethods {

	public enum ImeAction {
		Done = 6,
	}

	[Flags]
	public enum HideSoftInputFlags {
		None = 0,
	}

	[Flags]
	public enum ShowFlags {
		Implicit = 1,
	}

	public partial class InputMethodManager : Java.Lang.Object {
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) => false;

		public bool ShowSoftInput (View view, ShowFlags flags) => false;
	}
}
