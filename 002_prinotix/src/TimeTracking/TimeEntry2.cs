/*
 * Base for all entry kinds. Static factories pick a concrete subclass, and virtual properties keep
 * shared state in private fields that subclasses may mask. Each subclass supplies Calculate, which
 * turns the entry into hours and an amount for a given interval. CalculateByAmountBasis holds the
 * shared pricing rule that the amount-based subclasses call.
 */
using System;
namespace TimeTracking
{
    public abstract class TimeEntry2
    {
        private bool splitEntry;
        private ulong hours, minutes;
        private DateTime? dateTimeStarted, dateTimeEnded;
        private decimal units, amount;
        private bool taxable;
        private string note;
        private AmountBasis amountPer;

        /// <summary>
        /// Callers receive the abstract type, so internal subclasses such as DurationEntry need not
        /// be visible to them.
        /// </summary>
        public static TimeEntry2 CreateDuration(ulong hours, ulong minutes) { return new DurationEntry(hours, minutes); }
        public static TimeEntry2 CreateRoundedDuration(ulong hours, ulong minutes) { return new HoursEntry(hours, minutes); }
        public static TimeEntry2 CreateFixedAmount(decimal amount) { return new AmountEntry2(amount, AmountBasis.Day); }
        public static TimeEntry2 CreateAmountWithUnits(decimal amount, decimal units) { return new AmountEntry2(amount, units); }
        public static TimeEntry2 CreateHourlyAmount(decimal amount) { return new AmountEntry2(amount, AmountBasis.Hour); }
        public static TimeEntry2 CreateFixedCharge(decimal amount) { return new AmountEntry(amount, AmountBasis.Day); }
        public static TimeEntry2 CreateUnitCharge(decimal amount, decimal units) { return new AmountEntry(amount, units); }
        public static TimeEntry2 CreateHourlyCharge(decimal amount) { return new AmountEntry(amount, AmountBasis.Hour); }
        public static TimeEntry2 CreateDateRange(DateTime? started, DateTime? ended) { return new DateRangeEntry(started, ended); }
        public static TimeEntry2 CreateFlatFee(decimal amount) { return new FlatAmountEntry(amount); }
        public static TimeEntry2 CreateUnitEntry(decimal amount, decimal units) { return new UnitEntry(amount, units); }

        public abstract Priority Kind { get; }
        public abstract bool IsTimeBased { get; }
        public abstract bool IsAmountBased { get; }
        public virtual bool SplitEntry { get { return splitEntry; } set { splitEntry = value; } }
        public virtual ulong Hours { get { return hours; } set { hours = value; } }
        public virtual ulong Minutes { get { return minutes; } set { minutes = value; } }
        public virtual DateTime? DateTimeStarted { get { return dateTimeStarted; } set { dateTimeStarted = value; } }
        public virtual DateTime? DateTimeEnded { get { return dateTimeEnded; } set { dateTimeEnded = value; } }
        public virtual decimal Units { get { return units; } set { units = value; } }
        public virtual decimal Amount { get { return amount; } set { amount = value; } }
        public virtual bool Taxable { get { return taxable; } set { taxable = value; } }
        public virtual string Note { get { return note; } set { note = value; } }
        public virtual AmountBasis AmountPer { get { return amountPer; } set { amountPer = value; } }

        /// <summary>
        /// The default accepts every entry, and subclasses narrow it.
        /// </summary>
        public virtual bool IsApplicableTo(TimeEntry entry) { return true; }
        public abstract TimeEntry2 Clone();
        /// <summary>
        /// The subclasses here set hours for time-based entries and amount for amount-based ones,
        /// leaving the other value at zero.
        /// </summary>
        public abstract void Calculate(ITimeInterval interval, out decimal hours, out decimal amount);
        /// <summary>
        /// Minutes are not normalized: 2 h 45 min gives 2.75, and 1 h 90 min gives 2.5.
        /// </summary>
        public virtual decimal GetDurationHours() { return Hours + Minutes / 60m; }

        /// <summary>
        /// The Hour basis multiplies Amount by the interval's FractionalDuration, Unit multiplies
        /// it by Units, and Day returns it flat. For example, Amount 10 with Units 3 gives 30. Any
        /// other AmountPer value falls through to the exception.
        /// </summary>
        protected virtual decimal CalculateByAmountBasis(ITimeInterval interval)
        {
            switch (AmountPer)
            {
                case AmountBasis.Hour:
                    decimal duration = interval.FractionalDuration;
                    return Amount * duration;
                case AmountBasis.Unit:
                    return Amount * Units;
                case AmountBasis.Day:
                    return Amount;
            }
            throw new ArgumentOutOfRangeException();
        }
    }
}
