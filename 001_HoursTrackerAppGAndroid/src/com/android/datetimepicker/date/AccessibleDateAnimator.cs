using Android.Content;
using Android.Util;
using Android.Widget;

namespace com.android.datetimepicker.date
{
    /// <summary>
    /// The animator that switches between the day, year and time views; it keeps the picker's date
    /// so accessibility can read it out.
    /// </summary>
    public class AccessibleDateAnimator : ViewAnimator
    {
        public AccessibleDateAnimator(Context context) : base(context)
        {
        }

        public AccessibleDateAnimator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public long DateMillis { get; private set; }

        public void SetDateMillis(long dateMillis)
        {
            DateMillis = dateMillis;
        }
    }
}
