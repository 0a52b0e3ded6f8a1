/*
 * A public per-unit charge that fixes the Unit basis, hides hours and minutes behind
 * zero-returning getters, and prices itself as Amount times Units.
 */
namespace TimeTracking
{
    public sealed class UnitEntry : TimeEntry2
    {
        public UnitEntry(decimal amount, decimal units)
        {
            // Taxable is not set here, so it starts false until a caller sets it, and Clone copies
            // it.
            Amount = amount;
            Units = units;
            AmountPer = AmountBasis.Unit;
        }

        public override TimeEntry2 Clone()
        {
            return new UnitEntry(Amount, Units) { Note = Note, Taxable = Taxable };
        }

        public override ulong Hours { get { return 0; } set { base.Hours = value; } }
        public override bool SplitEntry { get { return false; } set { base.SplitEntry = value; } }
        public override ulong Minutes { get { return 0; } set { base.Minutes = value; } }
        public override void Calculate(ITimeInterval interval, out decimal hours, out decimal amount)
        {
            hours = 0;
            // Example: Amount 2.5 and Units 4 give 10, unless AmountPer was later changed to
            // another basis.
            amount = CalculateByAmountBasis(interval);
        }

        public override Priority Kind { get { return Priority.Level7; } }
        public override bool IsTimeBased { get { return false; } }
        public override bool IsAmountBased { get { return true; } }
    }
}
