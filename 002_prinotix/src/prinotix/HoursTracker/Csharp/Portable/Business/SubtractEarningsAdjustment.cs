/*
 * Earnings deduction whose amount is computed by the base AdjustmentToEarnings and then negated in
 * AppliedToItem, leaving time untouched. Amount is read per unit, per hour or as a flat sum
 * according to AmountPer, and both constructors mark it taxable. Hours, Minutes and SplitEntry are
 * fixed values here, and SplitEntry has no setter.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    internal class SubtractEarningsAdjustment : Adjustment
    {
        public SubtractEarningsAdjustment(decimal amountPerUnit, decimal units)
        {
            // Per-unit form: the total depends on Units as well as on Amount.
            AmountPer = AdjustmentAmountPer.Unit;
            Amount = amountPerUnit;
            Units = units;
            Taxable = true;
        }

        /// <summary>
        /// Copy uses this form for Hour and FlatAmount, so Units is not carried over for them.
        /// </summary>
        public SubtractEarningsAdjustment(decimal amount, AdjustmentAmountPer amountPer)
        {
            AmountPer = amountPer;
            Amount = amount;
            Taxable = true;
        }


        public override AdjustmentKind Kind { get { return AdjustmentKind.SubtractEarnings; } }

        public override bool AdjustsTime { get { return false; } }
        public override bool AdjustsEarnings { get { return true; } }
        public override bool SplitEntry { get { return false; } }
        public override ulong Hours
        {
            get { return 0; }
            set { base.Hours = value; }
        }

        public override ulong Minutes
        {
            get { return 0; }
            set { base.Minutes = value; }
        }

        public override Adjustment Copy()
        {
            Adjustment tipAdjustment;
            switch (AmountPer)
            {
                case AdjustmentAmountPer.FlatAmount:
                    tipAdjustment = new SubtractEarningsAdjustment(Amount, AdjustmentAmountPer.FlatAmount);
                    break;
                case AdjustmentAmountPer.Hour:
                    tipAdjustment = new SubtractEarningsAdjustment(Amount, AdjustmentAmountPer.Hour);
                    break;
                case AdjustmentAmountPer.Unit:
                    tipAdjustment = new SubtractEarningsAdjustment(Amount, Units);
                    break;
                default:
                    // An AmountPer value outside the three defined members cannot be copied and
                    // throws.
                    throw new ArgumentOutOfRangeException();
            }
            tipAdjustment.Note = Note;
            tipAdjustment.Taxable = Taxable;
            return tipAdjustment;
        }

        public override void AppliedToItem(IAdjustableItem timeWorkedEntry, out decimal timeAdjustment, out decimal earningsAdjustment)
        {
            timeAdjustment = 0;
            // The sign flip turns the base class's earnings amount into a deduction.
            earningsAdjustment = -AdjustmentToEarnings(timeWorkedEntry);
        }
    }
}
