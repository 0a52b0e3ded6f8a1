/*
 * Formats decimal hours as whole hours and minutes, joined by the local time separator.
 */
using System;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class HoursMinutesDurationFormatter : IDurationFormatter
    {
        /// <summary>
        /// Captured once for the type; it only supplies the separator character.
        /// </summary>
        private static DateTime _sampleDateTime = DateTime.UtcNow.ToLocalTimeFast();

        public string StringFromFractionalHoursDuration(decimal fractionalHours)
        {
            var hours = (int)fractionalHours;
            var minutes = (fractionalHours - Convert.ToDecimal(hours)) * 60;
            var minutesString = minutes.ToString("00");
            // Minutes that round up to 60 carry into the hours. For example, 1.999 gives 59.94
            // minutes, printed as "60", so the result becomes 2 hours and "00".
            if (minutesString == "60")
            {
                minutesString = "00";
                hours++;
            }

            // The first non-digit in the local short time, such as ':' in 14:05, becomes the
            // separator.
            var timeSeparator = _sampleDateTime.ToLocalShortTimeString().ToCharArray().FirstOrDefault(c => !Char.IsNumber(c));
            var formattedDuration = String.Format("{0}{1}{2}", hours, timeSeparator, minutesString);

            return formattedDuration;
        }

        public string DisplayStringFromFractionalHoursDuration(decimal fractionalHours)
        {
            return StringFromFractionalHoursDuration(fractionalHours);
        }
    }
} 
