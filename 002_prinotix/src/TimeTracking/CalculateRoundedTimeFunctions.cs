/*
 * Implements rules that snap a time value to a grid of Increment/60 steps: round half up, round to
 * nearest, round up, or leave the value unchanged. RoundingRuleFactory picks the rule from a
 * RoundingType. Each rule returns its input untouched when the increment is zero.
 */
using System;

namespace TimeTracking
{
    public sealed class IncrementRule : IRoundingRule
    {
        private int _increment;

        public IncrementRule(int increment)
        {
            Increment = increment;
        }

        public int Increment
        {
            get { return _increment; }
            set { _increment = value;  }
        }

        #region IRoundingRule Members

        /// <summary>
        /// Divides by the step, adds a half, trims the result to 10 places and truncates with the
        /// int cast. With increment 15 the step is 0.25, so 1.3 → 5.2 + 0.5 = 5.7 → 5 → 1.25, and
        /// 1.375 → 6.0 → 6 → 1.5. A quotient beyond the int range makes the cast throw
        /// OverflowException.
        /// </summary>
        public decimal Round(decimal totalMinutes)
        {
            var toClosest = new decimal(Increment) / new decimal(60);
            if (toClosest == 0M) return totalMinutes;

            // Add .5 because if there is a decimal right at .5, it appears
            // to always round to the next even number
            return (int)Math.Round(totalMinutes / toClosest + new decimal(5, 0, 0, false, 1), 10, MidpointRounding.AwayFromZero) * toClosest;
        }

        #endregion
    }

    public sealed class RoundToNearestRule : IRoundingRule
    {
        /// <summary>
        /// Step size in the units of Round's input; the Increment setter keeps it in step with
        /// _increment.
        /// </summary>
        private double _decimalPlaces;
        private int _increment;

        public RoundToNearestRule(int increment)
        {
            Increment = increment;
        }

        public int Increment
        {
            get { return _increment; }
            set
            {
                _increment = value;
                _decimalPlaces = _increment / 60.0;
            }
        }

        #region IRoundingRule Members

        /// <summary>
        /// Works in double. The quotient is first rounded to 10 places so binary error cannot move
        /// it across a midpoint, then rounded to a whole step with ties away from zero. With
        /// increment 15, 1.375 → 5.5 → 6 → 1.5.
        /// </summary>
        public decimal Round(decimal totalMinutes)
        {
            return _decimalPlaces == 0d
                       ? totalMinutes
                       : Convert.ToDecimal((int)Math.Round(Math.Round((double)totalMinutes / _decimalPlaces, 10), MidpointRounding.AwayFromZero)*_decimalPlaces);
        }

        #endregion
    }

    public sealed class RoundUpRule : IRoundingRule
    {
        private double _decimalPlaces;
        private int _increment;

        public RoundUpRule(int increment)
        {
            Increment = increment;
        }

        public int Increment
        {
            get { return _increment; }
            set
            {
                _increment = value;
                _decimalPlaces = _increment/60d;
            }
        }

        #region IRoundingRule Members

        /// <summary>
        /// Takes the ceiling after trimming the quotient to 10 places, so a double-error value such
        /// as 5.00000000001 stays 5. With increment 15, 1.3 → 5.2 → 6 → 1.5, while 1.25 stays 1.25.
        /// </summary>
        public decimal Round(decimal totalMinutes)
        {
            return _decimalPlaces == 0d
                       ? totalMinutes
                       : Convert.ToDecimal(
                           Math.Ceiling(Math.Round((double) totalMinutes/_decimalPlaces, 10, MidpointRounding.AwayFromZero))*_decimalPlaces);
        }

        #endregion
    }

    public sealed class NoRounding : IRoundingRule
    {
        /// <summary>
        /// Shared, stateless instance handed out by the factory.
        /// </summary>
        private static readonly NoRounding _instance = new NoRounding();

        public static NoRounding Instance
        {
            get { return _instance; }
        }

        #region IRoundingRule Members

        public decimal Round(decimal totalMinutes)
        {
            return totalMinutes;
        }

        #endregion
    }

    public static class RoundingRuleFactory
    {
        /// <summary>
        /// None ignores increment and returns the shared NoRounding. Any value outside the four
        /// members throws ArgumentOutOfRangeException.
        /// </summary>
        public static IRoundingRule Create(RoundingType timeCalcType, int increment)
        {
            switch (timeCalcType)
            {
                case RoundingType.Nearest:
                    return new RoundToNearestRule(increment);

                case RoundingType.Increment:
                    return new IncrementRule(increment);

                case RoundingType.None:
                    return NoRounding.Instance;

                case RoundingType.Ceiling:
                    return new RoundUpRule(increment);

                default:
                    throw new ArgumentOutOfRangeException("timeCalcType", "TimeCalcType is not a valid value");
            }
        }
    }
}
