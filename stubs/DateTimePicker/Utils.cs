// Plain stand-in for com.android.datetimepicker.Utils of the date and time picker library (outside
// code, not in this repository): calendar arithmetic, accessibility announcements and the pulse of a
// header label. Nothing is drawn: the pulse is an animator that moves nothing.
using System;
using Android.Animation;
using Android.Views;

namespace com.android.datetimepicker
{
    public static class Utils
    {
        /// <summary>
        /// The month counts from 0, as in Java's Calendar: GetDaysInMonth(1, 2024) is 29.
        /// </summary>
        public static int GetDaysInMonth(int month, int year)
        {
            return DateTime.DaysInMonth(year, month + 1);
        }

        public static void TryAccessibilityAnnounce(View view, string text)
        {
            if (view != null && text != null)
            {
                view.AnnounceForAccessibility(text);
            }
        }

        public static ObjectAnimator GetPulseAnimator(View labelToAnimate, float decreaseRatio, float increaseRatio)
        {
            var k0 = Keyframe.OfFloat(0f, 1f);
            var k1 = Keyframe.OfFloat(0.3f, decreaseRatio);
            var k2 = Keyframe.OfFloat(0.7f, increaseRatio);
            var k3 = Keyframe.OfFloat(1f, 1f);

            var scaleX = PropertyValuesHolder.OfKeyframe("scaleX", k0, k1, k2, k3);
            var scaleY = PropertyValuesHolder.OfKeyframe("scaleY", k0, k1, k2, k3);

            var pulseAnimator = ObjectAnimator.OfPropertyValuesHolder(labelToAnimate, scaleX, scaleY);
            pulseAnimator.SetDuration(500);
            return pulseAnimator;
        }
    }
}
