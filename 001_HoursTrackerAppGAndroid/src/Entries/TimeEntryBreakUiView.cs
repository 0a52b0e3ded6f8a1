/*
 * Holds a break's start and end times for display and checks whether they form a valid interval.
 */
using System;
using Payload;

namespace HoursTrackerApp.GAndroid.Entries
{
    public class TimeEntryBreakUiView
    {
        public TimeEntryBreakUiView() { }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        public bool HasValidStartEnd
        {
            get
            {
                // Either time left at DateTime.MinValue makes the break invalid, as does End
                // failing the IsAfter check against Start.
                return Start != DateTime.MinValue && End != DateTime.MinValue && End.IsAfter(Start);
            }
        }
    }
}
