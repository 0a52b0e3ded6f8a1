/*
 * A plain elapsed-time entry that stores hours and minutes as given and contributes them as
 * fractional hours with no money amount.
 */
namespace TimeTracking
{
    internal sealed class DurationEntry : TimeEntry2
    {

        public DurationEntry(ulong hours, ulong minutes)
        {
            Hours = hours;
            Minutes = minutes;
        }

        public override Priority Kind { get { return Priority.Level2; } }
        public override bool IsTimeBased { get { return true; } }
        public override bool IsAmountBased { get { return false; } }
        public override TimeEntry2 Clone() { return new DurationEntry(Hours, Minutes) { Note = Note }; }
        public override bool SplitEntry { get { return false; } }
        public override void Calculate(ITimeInterval interval, out decimal hours, out decimal amount)
        {
            amount = 0m;
            // Example: 1 hour 30 minutes yields 1.5 hours.
            hours = GetDurationHours();
        }
    }
}
