// Plain stand-in for Android.Widget (Mono.Android), the seek bar held down: the touch starts at a value
// and ends later, as a finger that rests on the thumb before lifting.
namespace Android.Widget {

	public partial class SeekBar {
		/// <summary>Raises the touch start with the thumb at the value; PerformTouchUp ends it.</summary>
		public void PerformTouchDown (int progress)
		{
			base.Progress = progress;
			StartTrackingTouch?.Invoke (this, new StartTrackingTouchEventArgs (this));
		}

		public void PerformTouchUp () => StopTrackingTouch?.Invoke (this, new StopTrackingTouchEventArgs (this));
	}
}
