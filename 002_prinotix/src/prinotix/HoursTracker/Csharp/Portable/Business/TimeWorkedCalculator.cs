/*
 * Turns a start and end time into hours worked, and hours into pay, both as decimals.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public static class TimeWorkedCalculator
    {
        public static decimal GetFractionalDurationAsDecimal(DateTime dateStarted, DateTime dateEnded,
            IRoundingStrategy roundingStrategy)
        {
            decimal elapsedTimeInSeconds = Convert.ToDecimal(
                dateEnded.ToUniversalTimeFast().Subtract(dateStarted.ToUniversalTimeFast()).TotalSeconds);
            // An end at or before the start yields 0 rather than negative hours.
            if (elapsedTimeInSeconds <= 0)
            {
                return 0;
            }
            const decimal secondsInAnHour = 3600;

            // The int cast drops fractions, so spans under one second also give 0; 5400 seconds
            // becomes 1.5 before rounding.
            if ((int) elapsedTimeInSeconds > 0)
            {
                return roundingStrategy.Round(elapsedTimeInSeconds/secondsInAnHour);
            }
            return 0;
        }

        public static decimal GetMoneyEarnedAsDecimal(decimal fractionalDuration, float hourlyRate)
        {
            decimal hourlyRateDecimal = Convert.ToDecimal(hourlyRate);

            // Rounds pay to cents with halves away from zero: 0.1225 hours at 10 gives 1.225,
            // stored as 1.23.
            return Math.Round(fractionalDuration*hourlyRateDecimal, 2, MidpointRounding.AwayFromZero);
        }
    }
}
