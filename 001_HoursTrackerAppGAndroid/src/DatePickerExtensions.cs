/*
 * Converts between DateTime and DatePicker, whose month is zero-based: March (3) is sent as 2, and
 * a picker month of 2 is read back as 3. The date read back is midnight, local time.
 */
using System;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
    public static class DatePickerExtensions
    {
        public static void UpdateDate(this DatePicker datePicker, DateTime date)
        {
            datePicker.UpdateDate(date.Year, date.Month - 1, date.Day);
        }
        public static DateTime GetSelectedDate(this DatePicker datePicker)
        {
            DateTime date = new DateTime(datePicker.Year, datePicker.Month + 1, datePicker.DayOfMonth, 0, 0, 0, DateTimeKind.Local);

            return date;
        }
    }
}
