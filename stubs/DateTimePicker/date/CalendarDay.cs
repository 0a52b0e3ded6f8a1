// Plain stand-in for com.android.datetimepicker.date.CalendarDay of the date and time picker library
// (outside code, not in this repository): a calendar date whose month counts from 0, as in Java's
// Calendar.
using Java.Util;

namespace com.android.datetimepicker.date
{
    public class CalendarDay
    {
        public CalendarDay(Calendar calendar)
        {
            Year = calendar.Get(CalendarField.Year);
            Month = calendar.Get(CalendarField.Month);
            Day = calendar.Get(CalendarField.DayOfMonth);
        }

        public CalendarDay(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        public int Year { get; private set; }
        public int Month { get; private set; }
        public int Day { get; private set; }
    }
}
