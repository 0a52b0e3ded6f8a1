/*
 * Represents a money-only entry charged per unit, per hour or per day, which adds no time. Both
 * constructors fix the basis and mark the entry taxable. Clone rebuilds the entry through the
 * matching constructor, and Calculate leaves the pricing arithmetic to the base class.
 */
using System;
namespace TimeTracking
{
    internal sealed class AmountEntry2 : TimeEntry2
    {

        public AmountEntry2(decimal amount, decimal units)
        {
            AmountPer = AmountBasis.Unit;
            Amount = amount;
            Units = units;
            Taxable = true;
        }

        /// <summary>
        /// Used for the Day and Hour bases, where Units keeps its default of zero.
        /// </summary>
        public AmountEntry2(decimal amount, AmountBasis basis)
        {
            AmountPer = basis;
            Amount = amount;
            Taxable = true;
        }
        public override Priority Kind { get { return Priority.Level4; } }
        public override bool IsTimeBased { get { return false; } }
        public override bool IsAmountBased { get { return true; } }
        public override bool SplitEntry { get { return false; } }
        /// <summary>
        /// Reads always return zero so the entry never adds time, while writes still reach the base
        /// field.
        /// </summary>
        public override ulong Hours { get { return 0; } set { base.Hours = value; } }
        public override ulong Minutes { get { return 0; } set { base.Minutes = value; } }

        public override TimeEntry2 Clone()
        {
            AmountEntry2 copy;
            switch (AmountPer)
            {
                case AmountBasis.Day:
                    copy = new AmountEntry2(Amount, AmountBasis.Day);
                    break;
                case AmountBasis.Hour:
                    copy = new AmountEntry2(Amount, AmountBasis.Hour);
                    break;
                // Only the Unit basis carries Units over to the copy, and any other enum value
                // throws.
                case AmountBasis.Unit:
                    copy = new AmountEntry2(Amount, Units);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            copy.Note = Note; copy.Taxable = Taxable;
            return copy;
        }

        /// <summary>
        /// Example: with the Hour basis, Amount 20 and an interval FractionalDuration of 1.5,
        /// amount is 30 and hours is 0.
        /// </summary>
        public override void Calculate(ITimeInterval interval, out decimal hours, out decimal amount)
        {
            hours = 0;
            amount = CalculateByAmountBasis(interval);
        }
    }
}
