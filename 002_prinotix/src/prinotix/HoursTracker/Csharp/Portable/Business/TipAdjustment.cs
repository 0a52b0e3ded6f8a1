/*
 * Adds a fixed amount to an entry's earnings, with no time effect, no entry splitting and no
 * scaling by hours or units.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class TipAdjustment : Adjustment
    {
        public TipAdjustment(decimal amount)
        {
            Amount = amount;
        }

        public override AdjustmentKind Kind { get { return AdjustmentKind.Tip; } }

        public override ulong Hours
        {
            get { return 0; }
            set { base.Hours = value;}
        }

        public override bool SplitEntry
        {
            get { return false; } 
            set { base.SplitEntry = value; }
        }

        public override ulong Minutes
        {
            get { return 0; }
            set { base.Minutes = value; }
        }

        public override bool AdjustsTime { get { return false; } }
        public override bool AdjustsEarnings { get { return true; } }

        public override Adjustment Copy()
        {
            // Copy keeps Note and Taxable; the constructor itself does not set Taxable.
            return new TipAdjustment(Amount)
            {Note = Note, Taxable = Taxable};
        }

        public override void AppliedToItem(IAdjustableItem timeWorkedEntry, out decimal timeAdjustment, out decimal earningsAdjustment)
        {
            timeAdjustment = 0;
            // Amount is added as it is; AmountPer and the entry's duration play no part.
            earningsAdjustment = Amount;
        }
    }
}
