/*
 * Saves and restores a collection of time adjustments in an Android Bundle as one byte array under
 * the key "Adjustments", using AdjustmentSerializer in both directions. Each read builds a new
 * list, so callers must assign the property to store any changes.
 */
using Android.OS;
using Payload;
using System.Collections.Generic;
using System.Linq;

namespace HoursTrackerApp.GAndroid.Entries
{
    public class AdjustmentsInstanceState
    {
        private readonly Bundle _bundle;
        private readonly AdjustmentSerializer _formatter = new AdjustmentSerializer();

        public AdjustmentsInstanceState(Bundle bundle)
        {
            _bundle = bundle;
        }

        public IEnumerable<TimeAdjustment> Adjustments
        {
            get
            {
                var bytes = _bundle.GetByteArray("Adjustments");
                var list = new List<TimeAdjustment>(_formatter.AdjustmentsFromData(bytes, null));

                // A start or end equal to the date for timestamp 0 is treated as unset and
                // replaced with null.
                var lowerBound = 0d.FromJavascriptTimestamp();

                foreach (var item in list)
                {
                    if (item.DateTimeStarted == lowerBound)
                        item.DateTimeStarted = null;

                    if (item.DateTimeEnded == lowerBound)
                        item.DateTimeEnded = null;
                }

                return list;
            }
            set { _bundle.PutByteArray("Adjustments", _formatter.SerializeAdjustmentsToBinary(value.ToArray())); }
        }
    }
}
