/*
 * Represents a fixed amount with no time attached. It reports zero hours and minutes, never acts
 * as a split entry, and Calculate returns the stored amount as the overtime figure with a zero
 * rate.
 */
namespace TimeTracking
{
    public sealed class FlatAmountEntry : TimeEntry2
    {
        public FlatAmountEntry(decimal amount)
        {
            // Taxable is not set here, so it stays as inherited until Clone or a caller assigns
            // it.
            Amount = amount;
        }

        public override Priority Kind
        {
            get { return Priority.Level6; }
        }

        public override ulong Hours
        {
            get { return 0UL; }
            set { base.Hours = value; }
        }

        public override bool SplitEntry
        {
            get { return false; }
            set { base.SplitEntry = value; }
        }

        public override ulong Minutes
        {
            get { return 0UL; }
            set { base.Minutes = value; }
        }

        public override bool IsTimeBased
        {
            get { return false; }
        }

        public override bool IsAmountBased
        {
            get { return true; }
        }

        public override TimeEntry2 Clone()
        {
            return new FlatAmountEntry(Amount) { Note = Note, Taxable = Taxable };
        }

        /// <summary>
        /// Unlike AmountEntry, the amount is passed out as stored, without negation and without
        /// using the interval.
        /// </summary>
        public override void Calculate(ITimeInterval interval, out decimal rate, out decimal overtimeRate)
        {
            rate = 0M;
            overtimeRate = Amount;
        }
    }
}
