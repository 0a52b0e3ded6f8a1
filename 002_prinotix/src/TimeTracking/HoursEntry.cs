/*
 * Represents a manual hours-and-minutes entry that is time-based, never split, and ranked at
 * Level3.
 */
namespace TimeTracking
{
    internal sealed class HoursEntry : TimeEntry2
    {
        public HoursEntry(ulong hours, ulong minutes)
        {
            Hours = hours;
            Minutes = minutes;
        }

        public override Priority Kind
        {
            get { return Priority.Level3; }
        }

        public override bool SplitEntry
        {
            get { return false; }
        }

        public override TimeEntry2 Clone()
        {
            // Only hours, minutes and Note are set on the copy.
            HoursEntry t = new HoursEntry(Hours, Minutes) { Note = Note };
            return t;
        }

        /// <summary>
        /// Reports the inherited GetDurationHours value, negated, as the rate and leaves overtime
        /// at zero.
        /// </summary>
        public override void Calculate(ITimeInterval interval, out decimal rate, out decimal overtimeRate)
        {
            overtimeRate = 0M;
            rate = -GetDurationHours();
        }

        public override bool IsAmountBased
        {
            get { return false; }
        }

        public override bool IsTimeBased
        {
            get { return true; }
        }
    }
}
