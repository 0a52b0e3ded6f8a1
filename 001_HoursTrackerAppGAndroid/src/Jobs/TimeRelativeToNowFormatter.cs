/*
 * Describes how far a date lies from the current time in whole hours and minutes, followed by
 * "ago" or "from now". An interval shorter than one minute reads "now".
 */
using System;
using Payload;

namespace HoursTrackerApp.GAndroid.Jobs
{
    public class TimeRelativeToNowFormatter
    {
        public TimeRelativeToNowFormatter()
        {
        }

        public string GetDescriptionOfIntervalToNow(DateTime date)
        {				
            DateTime now = DateTimeKindExtensions.
                ToLocalTimeFast(DateTime.UtcNow);
            
            DateTime jobStarted = DateTimeKindExtensions.
                ToLocalTimeFast(date);
            
            // jobStarted is already local, and it is converted to local again before the
            // subtraction.
            TimeSpan intervalFromJobStartToNow = now.
                Subtract(DateTimeKindExtensions.ToLocalTimeFast(jobStarted));
            
            string label;			
            // Only the Hours and Minutes components are checked. A past date gives positive values
            // and the word "ago"; a future date gives negative ones and "from now". Hours ranges
            // from 0 to 23, so whole days are not part of the text, and seconds are dropped.
            if (intervalFromJobStartToNow.Minutes > 0 || intervalFromJobStartToNow.Hours > 0)
            {
                label = "ago";
            }
            else
            {
                label = "from now";
            }
            
            // Abs makes a future interval of, for example, -1h -30m show as 1 and 30.
            uint minutes = (uint)Math.Abs(intervalFromJobStartToNow.Minutes);
            uint hours = (uint)Math.Abs(intervalFromJobStartToNow.Hours);				
            
            // The unit words come from the string table and are pluralized by their count.
            string minutesString = StringExtensions.Pluralize(StringTable.GetText (1954), minutes, null);
            string hoursString = StringExtensions.Pluralize(StringTable.GetText (25376), hours, null);
            
            // When both parts are nonzero, an interval of 90 minutes in the past gives the hours,
            // then the minutes, then "ago" (1 hour, 30 minutes).
            if (hours > 0)
            {
                if (minutes > 0)
                {
                    return string.Format ("{0} {1} {2} {3} {4}", hours, hoursString, minutes, minutesString, label);
                }
            }
            
            // With a zero part, only the nonzero unit is shown; when both parts are zero the
            // result is "now".
            if (hours > 0 && (minutes <= 0))
            {
                return string.Format ("{0} {1} {2}", hours, hoursString, label);
            }
            else if (hours <= 0 && minutes > 0)
            {
                return string.Format ("{0} {1} {2}", minutes, minutesString, label);
            }				
            else if (hours <= 0 && minutes <= 0)
            {
                return "now";
            }
            else
            {
                return null;
            }
        }
    }
}
