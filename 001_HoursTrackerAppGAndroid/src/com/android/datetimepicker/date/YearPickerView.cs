using System;
using Android.Content;
using Android.Widget;

namespace com.android.datetimepicker.date
{
    /// <summary>
    /// The list of years from the controller's first year to its last; choosing one sets the
    /// picker's year.
    /// </summary>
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
