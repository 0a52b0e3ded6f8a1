// Plain stand-in for com.android.datetimepicker.date.YearPickerView of the date and time picker
// library (outside code, not in this repository): the list of the controller's years, kept on the
// selected year; a tap on a row (PerformItemClick) tells the controller the picked year.
using Android.Content;
using Android.Widget;

namespace com.android.datetimepicker.date
{
    public class YearPickerView : ListView, IOnDateChangedListener
    {
        private readonly IDatePickerController _controller;
        private int _firstPositionOffset;

        public YearPickerView(Context context, IDatePickerController controller) : base(context)
        {
            _controller = controller;
            controller.RegisterOnDateChangedListener(this);
            ItemClick += (sender, e) =>
            {
                _controller.TryVibrate();
                _controller.OnYearSelected(_controller.GetMinYear() + e.Position);
            };
            OnDateChanged();
        }

        public int GetFirstPositionOffset()
        {
            return _firstPositionOffset;
        }

        public void PostSetSelectionFromTop(int position, int offset)
        {
            _firstPositionOffset = offset;
            SetSelection(position);
        }

        public void OnDateChanged()
        {
            SetSelection(_controller.GetSelectedDay().Year - _controller.GetMinYear());
        }
    }
}
