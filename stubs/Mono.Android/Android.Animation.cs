// Plain stand-in for Android.Animation (Mono.Android): animators keep their settings and nothing moves.
using System;

namespace Android.Animation {

	public partial class Animator : Java.Lang.Object {
		public virtual long StartDelay { get; set; }
		public virtual long Duration { get; set; }
		public virtual bool IsRunning { get; private set; }
		/// <summary>
		/// This only sets IsRunning, which then stays true; Android plays the animation and clears
		/// the flag when it ends.
		/// </summary>
		public virtual void Start () => IsRunning = true;
	}

	public partial class ValueAnimator : Animator {
	}

	public sealed partial class Keyframe : Java.Lang.Object {
		public static Keyframe OfFloat (float fraction, float value) => new Keyframe ();
	}

	public partial class PropertyValuesHolder : Java.Lang.Object {
		public static PropertyValuesHolder OfKeyframe (string propertyName, params Keyframe [] values) => new PropertyValuesHolder ();
	}

	public sealed partial class ObjectAnimator : ValueAnimator {
		public static ObjectAnimator OfPropertyValuesHolder (Java.Lang.Object target, params PropertyValuesHolder [] values) => new ObjectAnimator ();
		public new ObjectAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}
	}
}
