// Plain stand-in for com.android.datetimepicker.date.DayPickerView, SimpleDayPickerView and MonthView
// of the date and time picker library (outside code, not in this repository): a list with one row per
// month of the controller's years, kept on the selected day's month. Each row is a MonthView; a tap on
// one of its days (PerformDayClick) tells the controller the picked date.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace com.android.datetimepicker.date
{
    public abstract class DayPickerView : ListView, IOnDateChangedListener, IOnDayClickListener
    {
        private readonly IDatePickerController _controller;
        private int _selection;

        protected DayPickerView(Context context, IDatePickerController controller) : base(context)
        {
            _controller = controller;
            Adapter = new MonthAdapter(this);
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
        /// The year range or the first day of the week changed: the list is laid out again around
        /// the selected day.
        /// </summary>
        public void OnChange()
        {
            PostSetSelection(SelectedMonthPosition);
        }

        public void OnDateChanged()
        {
            PostSetSelection(SelectedMonthPosition);
        }

        public void OnDayClick(MonthView view, CalendarDay day)
        {
            _controller.TryVibrate();
            _controller.OnDayOfMonthSelected(new DateTime(day.Year, day.Month + 1, day.Day, 0, 0, 0, DateTimeKind.Local));
        }

        private class MonthAdapter : BaseAdapter
        {
            private readonly DayPickerView _owner;

            public MonthAdapter(DayPickerView owner)
            {
                _owner = owner;
            }

            public override int Count => _owner.MonthCount;

            public override long GetItemId(int position) => position;

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                return new MonthView(_owner.Context)
                {
                    Year = _owner._controller.GetMinYear() + position / 12,
                    Month = position % 12,
                    OnDayClickListener = _owner
                };
            }
        }
    }

    public class SimpleDayPickerView : DayPickerView
    {
        public SimpleDayPickerView(Context context, IDatePickerController controller) : base(context, controller)
        {
        }
    }

    /// <summary>
    /// One month of the day picker; the month counts from 0.
    /// </summary>
    public class MonthView : View
    {
        public MonthView(Context context) : base(context)
        {
        }

        public int Year { get; set; }
        public int Month { get; set; }
        public IOnDayClickListener OnDayClickListener { get; set; }

        /// <summary>
        /// A tap on a day of this month.
        /// </summary>
        public void PerformDayClick(int day)
        {
            OnDayClickListener?.OnDayClick(this, new CalendarDay(Year, Month, day));
        }
    }
}
