/*
 * Forwards both duration-formatting calls to whatever formatter the settable Lazy holds, so the
 * real formatter can be swapped, or built on first use. The DurationFormatter property must be set
 * before either method is called, because the constructor leaves the Lazy unset.
 */
using Payload;
using System;

namespace HoursTrackerApp.GAndroid
{
    public class CurrentDurationFormatterProxy : DurationFormatter2
    {
        private Lazy<DurationFormatter2> _durationFormatter;

        public CurrentDurationFormatterProxy()
        {
        }

        public Lazy<DurationFormatter2> DurationFormatter
        {
            get { return _durationFormatter; }
            set { _durationFormatter = value; }
        }

        public string StringFromFractionalHoursDuration(decimal fractionalHours)
        {
            return _durationFormatter.Value.StringFromFractionalHoursDuration(fractionalHours);
        }

        public string DisplayStringFromFractionalHoursDuration(decimal fractionalHours)
        {
            return _durationFormatter.Value.DisplayStringFromFractionalHoursDuration(fractionalHours);
        }
    }
}
