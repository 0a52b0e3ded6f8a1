/*
 * Earnings adjustment for distance driven: the rate per mile goes in Amount and the miles in
 * Units, with AmountPer fixed to Unit. It never changes time or splits an entry, and its earnings
 * come from the base class's AdjustmentToEarnings.
 */
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class MileageAdjustment : Adjustment
    {
        public MileageAdjustment(decimal amountPerMile, decimal miles)
        {
            Amount = amountPerMile;
            Units = miles;
            AmountPer = AdjustmentAmountPer.Unit;
        }

        public override Adjustment Copy()
        {
            // Copy keeps Note and Taxable along with the rate and the miles.
            return new MileageAdjustment(Amount, Units)
            { Note = Note, Taxable = Taxable };
        }

        /// <summary>
        /// The setter still stores into the base, but reads are always zero, so mileage never
        /// contributes time.
        /// </summary>
        public override ulong Hours
        {
            get { return 0; }
            set { base.Hours = value; }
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

        public override void AppliedToItem(IAdjustableItem timeWorkedEntry, out decimal timeAdjustment, out decimal earningsAdjustment)
        {
            timeAdjustment = 0;
            earningsAdjustment = AdjustmentToEarnings(timeWorkedEntry);
        }

        public override AdjustmentKind Kind { get { return AdjustmentKind.Mileage; } }
        public override bool AdjustsTime { get { return false; } }
        public override bool AdjustsEarnings { get { return true; } }
    }
}
