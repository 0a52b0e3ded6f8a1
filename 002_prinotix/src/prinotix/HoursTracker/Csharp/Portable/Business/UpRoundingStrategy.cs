/*
 * Rounds an hour value up to the next multiple of Increment minutes; an Increment of zero leaves
 * the value unchanged.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class UpRoundingStrategy : IRoundingStrategy
    {
        private double _roundingFraction;
        private int _increment;
        public int Increment
        {
            get { return _increment; }
            set { _increment = value; _roundingFraction = _increment/60.0; }
        }

        public UpRoundingStrategy(int increment)
        {
            Increment = increment;
        }

        public decimal Round(decimal number)
        {
            if (_roundingFraction == 0.0)
            {
                return number;
            }
            // The quotient is rounded to 10 places before Ceiling so double error like
            // 6.0000000001 does not push it a whole step up; 15 minutes and 1.6 hours: 6.4 becomes
            // 7, giving 1.75.
            return Convert.ToDecimal(
                        Math.Ceiling(Math.Round((double)number/_roundingFraction, 10, MidpointRounding.AwayFromZero)) *
                                    _roundingFraction);
        }
    }
}
