using System;
using Android.Content;
using Android.Widget;

namespace com.android.datetimepicker.date
{
    /// <summary>
    /// The scrolling list of months, one row per month from the controller's first year to its
    /// last, that keeps the selected day in view.
    /// </summary>
    public abstract class DayPickerView : ListView, IOnDateChangedListener
    {
        private readonly IDatePickerController _controller;
        private int _selection;

        protected DayPickerView(Context context, IDatePickerController controller) : base(context)
        {
            _controller = controller;
            controller.RegisterOnDateChangedListener(this);
            OnChange();
        }

        public int MonthCount => (_controller.GetMaxYear() - _controller.GetMinYear() + 1) * 12;

        /// <summary>
        /// The row of the month that holds the selected day.
        /// </summary>
        public int SelectedMonthPosition
        {
            get
            {
                var day = _controller.GetSelectedDay();
                return (day.Year - _controller.GetMinYear()) * 12 + day.Month;
            }
        }

        public int GetMostVisiblePosition()
        {
            return _selection;
        }

        public void PostSetSelection(int position)
        {
            _selection = Math.Max(0, Math.Min(position, MonthCount - 1));
            SetSelection(_selection);
        }

        /// <summary>
        /// The year range or the first day of the week changed: the months are laid out again
        /// around the selected day.
        /// </summary>
        public void OnChange()
        {
            PostSetSelection(SelectedMonthPosition);
        }

        public void OnDateChanged()
        {
            PostSetSelection(SelectedMonthPosition);
        }
    }

    public class SimpleDayPickerView : DayPickerView
    {
        public SimpleDayPickerView(Context context, IDatePickerController controller) : base(context, controller)
        {
        }
    }

    /// <summary>
    /// One month of the day picker.
    /// </summary>
    public class MonthView : Android.Views.View
    {
        public MonthView(Context context) : base(context)
        {
        }

        public int Year { get; set; }
        public int Month { get; set; }
        public IOnDayClickListener OnDayClickListener { get; set; }

        /// <summary>
        /// Reports a tap on a day of this month to the listener.
        /// </summary>
        public void PerformDayClick(int day)
        {
            OnDayClickListener?.OnDayClick(this, new CalendarDay(Year, Month, day));
        }
    }
}
