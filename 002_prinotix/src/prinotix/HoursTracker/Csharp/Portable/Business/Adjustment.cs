/*
 * Defines the common shape of an entry adjustment and the factories that build each concrete kind.
 * Every kind exposes the same settable fields (hours, minutes, start and end, units, amount,
 * taxability, note). Through AdjustsTime and AdjustsEarnings, each kind declares which totals it
 * changes. A time entry calls AppliedToItem on each adjustment to get its time and earnings
 * deltas; AddTimeAdjustment and AddEarningsAdjustment derive those from AdjustmentToDuration and
 * AdjustmentToEarnings below.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public abstract class Adjustment
    {
        /// <summary>
        /// The factories return the base type, so callers work only with Adjustment; each forwards
        /// its arguments unchanged to a subclass constructor.
        /// </summary>
        public static Adjustment CreateAddTimeAdjustment(ulong hours, ulong minutes)
        {
            return new AddTimeAdjustment(hours, minutes);
        }

        public static Adjustment CreateSubtractTimeAdjustment(ulong hours, ulong minutes)
        {
            return new SubtractTimeAdjustment(hours, minutes);
        }

        public static Adjustment CreateAddEarningsAdjustmentWithFlatEarnings(decimal amount)
        {
            return new AddEarningsAdjustment(amount, AdjustmentAmountPer.FlatAmount);
        }

        public static Adjustment CreateAddEarningsAdjustmentWithAmountPerUnit(decimal amountPerUnit, decimal units)
        {
            return new AddEarningsAdjustment(amountPerUnit, units);
        }

        public static Adjustment CreateAddEarningsAdjustmentWithAmountPerHour(decimal amountPerHour)
        {
            return new AddEarningsAdjustment(amountPerHour, AdjustmentAmountPer.Hour);
        }

        public static Adjustment CreateSubtractEarningsAdjustmentWithFlatEarnings(decimal amount)
        {
            return new SubtractEarningsAdjustment(amount, AdjustmentAmountPer.FlatAmount);
        }

        public static Adjustment CreateSubtractEarningsAdjustmentWithAmountPerUnit(decimal amountPerUnit, decimal units)
        {
            return new SubtractEarningsAdjustment(amountPerUnit, units);
        }

        public static Adjustment CreateSubtractEarningsAdjustmentWithAmountPerHour(decimal amountPerHour)
        {
            return new SubtractEarningsAdjustment(amountPerHour, AdjustmentAmountPer.Hour);
        }

        public static Adjustment CreateBreakAdjustment(DateTime? breakStart, DateTime? breakEnd)
        {
            return new BreakAdjustment(breakStart, breakEnd);
        }

        public static Adjustment CreateTipAdjustment(decimal amount)
        {
            return new TipAdjustment(amount);
        }

        public static Adjustment CreateMileageAdjustmentWithAmountPerUnit(decimal amount, decimal units)
        {
            return new MileageAdjustment(amount, units);
        }

        #region Properties

        public abstract AdjustmentKind Kind { get; }

        public virtual bool SplitEntry { get; set; }

        public virtual ulong Hours { get; set; }

        public virtual ulong Minutes { get; set; }

        public virtual DateTime? DateTimeStarted { get; set; }

        public virtual DateTime? DateTimeEnded { get; set; }

        public virtual decimal Units { get; set; }

        public virtual decimal Amount { get; set; }

        public virtual bool Taxable { get; set; }

        public virtual string Note { get; set; }

        public abstract bool AdjustsTime { get; }

        public abstract bool AdjustsEarnings { get; }

        /// <summary>
        /// Accepts every entry unless a subclass overrides it.
        /// </summary>
        public virtual bool IsValidForItem(TimeWorkedEntry item)
        {
            return true;
        }

        public virtual AdjustmentAmountPer AmountPer { get; set; }

        #endregion

        /// <summary>
        /// Subclasses return a separate instance, so callers can change the copy without altering
        /// the original.
        /// </summary>
        public abstract Adjustment Copy();

        public virtual decimal AdjustmentToDuration()
        {
            // Minutes are cast to decimal before dividing, because with ulong operands 30/60 would
            // truncate to 0. For 2 hours 45 minutes this yields 2 + 0.75 = 2.75.
            return Hours + (decimal) Minutes/60;
        }

        protected virtual decimal AdjustmentToEarnings(IAdjustableItem timeWorkedEntry)
        {
            // Per-hour amounts scale with the item's FractionalDuration, which for a
            // TimeWorkedEntry already includes duration adjustments and rounding: 12 per hour over
            // 7.5 hours gives 90. Per-unit gives Amount times Units, such as 0.5 × 40 = 20, and a
            // flat amount is returned as is; no result is rounded.
            switch (AmountPer)
            {
                case AdjustmentAmountPer.Hour:
                    decimal fractionalDuration = timeWorkedEntry.FractionalDuration;
                    return Amount*fractionalDuration;
                case AdjustmentAmountPer.Unit:
                    return Amount*Units;
                case AdjustmentAmountPer.FlatAmount:
                    return Amount;
                default:
                    // Any AmountPer outside the three handled values throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public abstract void AppliedToItem(IAdjustableItem timeWorkedEntry, out decimal timeAdjustment, out decimal earningsAdjustment);
    }
}
