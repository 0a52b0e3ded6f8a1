// Plain stand-in for com.android.datetimepicker.date.AccessibleDateAnimator of the date and time
// picker library (outside code, not in this repository): the animator that switches the picker's
// views; it keeps the picker's date for accessibility.
using Android.Content;
using Android.Widget;

namespace com.android.datetimepicker.date
{
    public class AccessibleDateAnimator : ViewAnimator
    {
        public AccessibleDateAnimator(Context context) : base(context)
        {
        }

        public long DateMillis { get; private set; }

        public void SetDateMillis(long dateMillis)
        {
            DateMillis = dateMillis;
        }
    }
}
