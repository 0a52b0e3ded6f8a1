/*
 * Represents an adjustment that adds money to a time entry and leaves its duration alone. The
 * amount is one of three things: a flat sum, a rate per hour of the entry's duration, or a rate
 * times a unit count. Every instance starts out taxable. AppliedToItem reports a zero time delta
 * and takes the earnings delta from the base AdjustmentToEarnings.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    internal class AddEarningsAdjustment : Adjustment
    {
        public AddEarningsAdjustment(decimal amountPerUnit, decimal units)
        {
            AmountPer = AdjustmentAmountPer.Unit;
            Amount = amountPerUnit;
            Units = units;
            Taxable = true;
        }

        /// <summary>
        /// Units is not set here and keeps its default of 0, which only the per-unit case reads.
        /// </summary>
        public AddEarningsAdjustment(decimal amount, AdjustmentAmountPer amountPer)
        {
            AmountPer = amountPer;
            Amount = amount;
            Taxable = true;
        }

        public override AdjustmentKind Kind
        {
            get { return AdjustmentKind.AddEarnings; }
        }

        public override bool AdjustsTime
        {
            get { return false; }
        }

        public override bool AdjustsEarnings
        {
            get { return true; }
        }

        public override bool SplitEntry
        {
            get { return false; }
        }

        /// <summary>
        /// Hours and Minutes both read as zero whatever is assigned, so AdjustmentToDuration on
        /// this type gives 0; assignments still reach the base storage.
        /// </summary>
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
            Adjustment copy;
            switch (AmountPer)
            {
                case AdjustmentAmountPer.FlatAmount:
                    copy = new AddEarningsAdjustment(Amount, AdjustmentAmountPer.FlatAmount);
                    break;
                case AdjustmentAmountPer.Hour:
                    copy = new AddEarningsAdjustment(Amount, AdjustmentAmountPer.Hour);
                    break;
                case AdjustmentAmountPer.Unit:
                    copy = new AddEarningsAdjustment(Amount, Units);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Note and Taxable are copied after construction because every constructor resets
            // Taxable to true.
            copy.Note = Note;
            copy.Taxable = Taxable;
            return copy;
        }

        public override void AppliedToItem(IAdjustableItem timeWorkedEntry, out decimal timeAdjustment, out decimal earningsAdjustment)
        {
            timeAdjustment = 0;
            earningsAdjustment = AdjustmentToEarnings(timeWorkedEntry);
        }
    }
}
