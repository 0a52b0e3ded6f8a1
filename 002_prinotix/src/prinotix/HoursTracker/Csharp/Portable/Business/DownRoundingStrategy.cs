/*
 * Rounds an hour value down to a multiple of Increment minutes, since the step is Increment/60; an
 * Increment of zero leaves the value unchanged.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class DownRoundingStrategy : IRoundingStrategy
    {
        private double _roundingFraction;
        private int _increment;
        public int Increment
        {
            get { return _increment; }
            set { _increment = value; _roundingFraction = _increment/60.0; }
        }

        public DownRoundingStrategy(int increment)
        {
            Increment = increment;
        }

        public decimal Round(decimal number)
        {
            if (_roundingFraction == 0.0)
            {
                return number;
            }
            // Rounding the quotient to 10 places first absorbs double error before truncating,
            // e.g. 15 minutes and 1.6 hours: 6.4 becomes 6, giving 1.5.
            return Convert.ToDecimal(
                        (int) (Math.Round((double) number/_roundingFraction, 10))*_roundingFraction);
        }
    }
}
