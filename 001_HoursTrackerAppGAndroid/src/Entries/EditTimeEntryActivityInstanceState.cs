/*
 * Adds typed accessors for editing a time entry on top of the same Bundle used by the base class,
 * so the adjustments and these fields live together under fixed string keys. Start and end times
 * are stored as JavaScript timestamps in doubles and read back through ToLocalTimeFast. Keys that
 * were never written return the Bundle's defaults, such as 0, false or null.
 */
using Android.OS;
using Payload;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HoursTrackerApp.GAndroid.Entries
{
    public class EditTimeEntryActivityInstanceState : AdjustmentsInstanceState
    {
        /// <summary>
        /// The base class keeps its bundle private, so this class holds its own reference to the
        /// same Bundle object.
        /// </summary>
        private readonly Bundle _bundle;

        public EditTimeEntryActivityInstanceState(Bundle bundle) : base(bundle)
        {
            _bundle = bundle;
        }

        public float HourlyRate
        {
            get { return _bundle.GetFloat("HourlyRate"); }
            set { _bundle.PutFloat("HourlyRate", value); }
        }

        public HashSet<string> TagNames
        {
            // The getter returns a new set each time; adding to it does not update the bundle
            // until the property is assigned again.
            get { return new HashSet<string>(_bundle.GetStringArray("TagNames")); }
            set { _bundle.PutStringArray("TagNames", EnumerableExtensions.NullToEmpty(value).ToArray()); }
        }

        public string Comment
        {
            get { return _bundle.GetString("Comment"); }
            set { _bundle.PutString("Comment", value); }
        }

        public DateTime StartTime
        {
            // A stored double is converted back into a DateTime and then to local time; if the key
            // is missing, the value read is 0.
            get { return DateTimeKindExtensions.ToLocalTimeFast(_bundle.GetDouble("StartTime").FromJavascriptTimestamp()); }
            set { _bundle.PutDouble("StartTime", value.ToJavascriptTimestamp()); }
        }

        public bool ClockedInDueToLocation
        {
            get { return _bundle.GetBoolean("ClockedInDueToLocation"); }
            set { _bundle.PutBoolean("ClockedInDueToLocation", value); }
        }

        public DateTime EndTime
        {
            get { return DateTimeKindExtensions.ToLocalTimeFast(_bundle.GetDouble("EndTime").FromJavascriptTimestamp()); }
            set { _bundle.PutDouble("EndTime", value.ToJavascriptTimestamp()); }
        }

        public bool ClockedOutDueToLocation
        {
            get { return _bundle.GetBoolean("ClockedOutDueToLocation"); }
            set { _bundle.PutBoolean("ClockedOutDueToLocation", value); }
        }

        public int LastClickedTimeButton
        {
            get { return _bundle.GetInt("LastClickedTimeButton"); }
            set { _bundle.PutInt("LastClickedTimeButton", value); }
        }

        public bool ExcludeFromOvertimeCalculations
        {
            get { return _bundle.GetBoolean("ExcludeFromOvertimeCalculations"); }
            set { _bundle.PutBoolean("ExcludeFromOvertimeCalculations", value); }
        }

        public int EditingBreakIndex
        {
            get { return _bundle.GetInt("EditingBreakIndex"); }
            set { _bundle.PutInt("EditingBreakIndex", value); }
        }
    }
}
