/*
 * Rounds an hour value to the nearest multiple of Increment minutes, with halfway values going up;
 * an Increment of zero leaves the value unchanged.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class NearestRoundingStrategy : IRoundingStrategy
    {
        public int Increment { get; set; }

        public NearestRoundingStrategy(int increment)
        {
            Increment = increment;
        }

        public decimal Round(decimal number)
        {
            var roundingFraction = (decimal)Increment/60M;
            if (roundingFraction == 0M)
            {
                return number;
            }

            // add a half and truncate so that midpoints round up to the next increment
            var rounded = Math.Round(number / roundingFraction + 0.5M, 10,
                                MidpointRounding.AwayFromZero);

            // Truncating after adding a half gives the nearest step, e.g. 15 minutes: 1.6 gives
            // 6.9, so 1.5; 1.625 gives 7, so 1.75.
            return ((decimal) (int) (rounded))*roundingFraction;
        }
    }
}
