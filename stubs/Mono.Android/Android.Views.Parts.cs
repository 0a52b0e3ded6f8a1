// Plain stand-in for Android.Views.Animations and Android.Views.InputMethods (Mono.Android).
// Nothing moves and no keyboard shows: animations keep their settings, and input-method calls do nothing.
using System;
using Android.Content;
using Android.OS;

namespace Android.Views.Animations {

	public partial class Animation : Java.Lang.Object {
		public long Duration { get; set; }
		public bool FillAfter { get; set; }
		public long StartOffset { get; set; }
		public IInterpolator Interpolator { get; set; }

		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		public void SetAnimationListener (IAnimationListener listener)
		{
		}

		public partial interface IAnimationListener : Android.Runtime.IJavaObject {
			void OnAnimationEnd (Animation animation);
			void OnAnimationRepeat (Animation animation);
			void OnAnimationStart (Animation animation);
		}

		public partial class AnimationEndEventArgs : EventArgs {
			public AnimationEndEventArgs (Animation animation)
			{
				Animation = animation;
			}

			public Animation Animation { get; }
		}
	}

	public partial class TranslateAnimation : Animation {
		public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
		{
		}

		public TranslateAnimation (Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue)
		{
		}
	}

	public partial class ScaleAnimation : Animation {
		public ScaleAnimation (float fromX, float toX, float fromY, float toY)
		{
		}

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

	public partial class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator {
	}

	public partial class DecelerateInterpolator : Java.Lang.Object, IInterpolator {
	}

	public partial class BounceInterpolator : Java.Lang.Object, IInterpolator {
	}

	public partial class AnimationUtils : Java.Lang.Object {
		public static Animation LoadAnimation (Context context, int id) => new Animation ();
	}
}

namespace Android.Views.InputMethods {

	public enum ImeAction {
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
	}

	[Flags]
	public enum HideSoftInputFlags {
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	[Flags]
	public enum ShowFlags {
		Implicit = 1,
		Forced = 2,
	}

	public partial class InputMethodManager : Java.Lang.Object {
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) => false;

		public bool ShowSoftInput (View view, ShowFlags flags) => false;
	}
}
