/*
 * Represents a priced entry charged per hour, per day or per unit rather than by time worked. It
 * reports no hours or minutes and never splits. It flags itself as amount-based and is taxable by
 * default. Calculate hands pricing to the inherited CalculateByAmountBasis and returns the negated
 * result as the overtime figure, with a zero rate.
 */
using System;

namespace TimeTracking
{
    internal sealed class AmountEntry : TimeEntry2
    {
        public AmountEntry(decimal amount, AmountBasis amountPer)
        {
            AmountPer = amountPer;
            Amount    = amount;
            Taxable   = true;
        }

        /// <summary>
        /// Only this constructor sets Units, so Clone rebuilds unit-based entries through it to
        /// carry the unit count across.
        /// </summary>
        public AmountEntry(decimal amount, decimal units)
        {
            AmountPer = AmountBasis.Unit;
            Amount = amount;
            Units = units;
            Taxable = true;
        }

        public override Priority Kind
        {
            get { return Priority.Level5; }
        }

        public override bool SplitEntry
        {
            get { return false; }
        }

        /// <summary>
        /// Reads always give zero, while writes still reach the base property, so stored values are
        /// kept but never reported through this class.
        /// </summary>
        public override ulong Hours
        {
            get { return 0UL; }
            set { base.Hours = value; }
        }

        public override ulong Minutes
        {
            get { return 0UL; }
            set { base.Minutes = value; }
        }

        public override TimeEntry2 Clone()
        {
            AmountEntry clone;

            switch (AmountPer)
            {
                case AmountBasis.Day:
                    clone = new AmountEntry(Amount, AmountBasis.Day);
                    break;
                
                case AmountBasis.Hour:
                    clone = new AmountEntry(Amount, AmountBasis.Hour);
                    break;
                
                case AmountBasis.Unit:
                    clone = new AmountEntry(Amount, Units);
                    break;
                
                // Reached only when AmountPer holds a value outside the three declared members,
                // for example one cast from a raw number.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            clone.Note = Note;
            clone.Taxable = Taxable;

            return clone;
        }

        /// <summary>
        /// The rate is fixed at zero; the whole charge goes out through overtimeRate with its sign
        /// flipped.
        /// </summary>
        public override void Calculate(ITimeInterval interval, out decimal rate, out decimal overtimeRate)
        {
            rate = 0M;
            overtimeRate = -CalculateByAmountBasis(interval);
        }

        public override bool IsAmountBased
        {
            get { return true; }
        }

        public override bool IsTimeBased
        {
            get { return false; }
        }
    }
}
