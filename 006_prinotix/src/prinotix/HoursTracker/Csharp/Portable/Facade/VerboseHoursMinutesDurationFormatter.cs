using System;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    
    /// <summary>
    /// This duration formatter takes a decimal duration and renders a string.  The format returned
    /// is a hour and minute representation of the duration with the hours listed first as a number
    /// followed by "hour(s)" and then listing the minutes as a number followed by "minute(s)".
    /// Ex:  2 hours 30 minutes
    /// </summary>
    public class VerboseHoursMinutesDurationFormatter : IDurationFormatter
    {
        #region Implementation of IDurationFormatter

        /// <summary>
        /// Rounds to the nearest minute; a round up to 60 minutes carries into the hour, so 1.999
        /// hours gives "2 hours".
        /// </summary>
        public string StringFromFractionalHoursDuration(decimal fractionalHours)
        {
            // The cast truncates toward zero, so a negative duration yields non-positive parts
            // that print nothing and fall back to "0 hours".
            var hours = (int)fractionalHours;
            var minutes = (int)Math.Round(((fractionalHours - Convert.ToDecimal(hours))*60),0);

            if (minutes == 60)
            {
                minutes = 0;
                hours++;
            }

            var durationString = "";
            if (hours > 0)
            {
                if (hours == 1)
                {
                    durationString += string.Format("{0} hour", hours);
                }
                else
                {
                    durationString += string.Format("{0} hours", hours);
                }

                if (minutes > 0) 
                {
                    durationString += " ";
                }
            }

            if (minutes > 0)
            {
                if (minutes == 1)
                {
                    durationString += string.Format("{0} minute", minutes);
                }
                else
                {
                    durationString += string.Format("{0} minutes", minutes);
                }
            }

            // Zero, or under half a minute, still shows as "0 hours" rather than an empty string.
            if (durationString == "")
            {
                durationString = "0 hours";
            }

            return durationString;
        }

        public string DisplayStringFromFractionalHoursDuration(decimal fractionalHours)
        {
            return StringFromFractionalHoursDuration(fractionalHours);
        }

        #endregion
    }
}
