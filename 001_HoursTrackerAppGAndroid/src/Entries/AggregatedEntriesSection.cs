/*
 * Holds one section's entry count and its running hour and earning totals, and caches their
 * display strings. Setting either total marks its formatted string dirty. The next read of the
 * matching Formatted property then replaces the cached Lazy with one that formats the current
 * total. Reads without a change in between reuse the Lazy's value.
 */
using System;
using HoursTrackerApp.GAndroid.Model;
using Payload;

namespace HoursTrackerApp.GAndroid.Entries
{
    public class AggregatedEntriesSection
    {
        private Lazy<string> _formattedTotalEarnings;
        private Lazy<string> _formattedTotalHours;
        private decimal _totalEarnings;
        private decimal _totalHours;
        private string _sectionDescription;
        private int _numberOfEntries;
        /// <summary>
        /// Both flags start true so the first read of each formatted property builds its Lazy.
        /// </summary>
        private bool _isEarningsDirty = true;
        private bool _isHoursDirty = true;

        public AggregatedEntriesSection(string sectionDescription)
        {
            SectionDescription = sectionDescription;
        }

        public string SectionDescription
        {
            get
            {
                return _sectionDescription;
            }
            private set
            {
                _sectionDescription = value;
            }
        }

        public decimal TotalHours
        {
            get
            {
                return _totalHours;
            }
            set
            {
                _totalHours = value;
                _isHoursDirty = true;
            }
        }

        public decimal TotalEarnings
        {
            get
            {
                return _totalEarnings;
            }
            set
            {
                _totalEarnings = value;
                _isEarningsDirty = true;
            }
        }

        public string FormattedTotalHours
        {
            get
            {
                // Example: with TotalHours at 1.5, a read builds a Lazy, Value runs the factory,
                // which clears the flag and formats 1.5. A second read reuses that string.
                // TotalHours += 2 sets the flag again, so the next read formats 3.5.
                if (_isHoursDirty)
                {
                    _formattedTotalHours = new Lazy<string>(() =>
                    {
                        _isHoursDirty = false;
                        // TotalHours is read when Value is evaluated, which happens on the line
                        // below, not when the Lazy is built.
                        return AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(TotalHours);
                    });
                }
                return _formattedTotalHours.Value;
            }
        }

        public string FormattedTotalEarnings
        {
            get
            {
                if (_isEarningsDirty)
                {
                    _formattedTotalEarnings = new Lazy<string>(() =>
                    {
                        _isEarningsDirty = false;
                        // Like the hours formatter, this clears its flag only when the value is
                        // actually computed.
                        return AppServices.SharedInstance.FormatMoney(TotalEarnings);
                    });
                }
                return _formattedTotalEarnings.Value;
            }
        }

        /// <summary>
        /// Plain counter with no cached text; the sectioning adapter increments it once per item.
        /// </summary>
        public int NumberOfEntries
        {
            get
            {
                return _numberOfEntries;
            }
            set
            {
                _numberOfEntries = value;
            }
        }
    }
}
