/*
 * Turns a decimal count of hours into text such as "1 hour 45 minutes"; the display method reuses
 * the same wording.
 */
using System;

namespace Payroll
{
    public sealed class DurationFormatter : IDurationFormatter
    {
        public DurationFormatter()
        {
        }

        public string StringFromFractionalHoursDuration(
            decimal fractionalHours)
        {
            // The cast drops the fraction toward zero, so 1.75 gives 1 hour and leaves 0.75 for
            // minutes.
            int hours = (int)fractionalHours;

            // The leftover times 6000 over 100 is times 60, rounded to whole minutes with
            // decimal's default to-even midpoint rule, so 0.75 gives 45.
            int minutes = (int)Math.Round(
                (fractionalHours - Convert.ToDecimal(hours)) * 6000m / 100m,
                0);

            // Rounding can reach a full hour: 2.999 leaves 59.94, which rounds to 60 and carries
            // over to 3 hours 0 minutes.
            if (minutes == 60)
            {
                minutes = 0;
                ++hours;
            }

            string result = "";

            if (hours > 0)
            {
                if (hours == 1)
                {
                    result += string.Format("{0} hour", hours);
                }
                else
                {
                    result += string.Format("{0} hours", hours);
                }

                if (minutes > 0)
                {
                    result += " ";
                }
            }

            if (minutes > 0)
            {
                if (minutes == 1)
                {
                    result += string.Format("{0} minute", minutes);
                }
                else
                {
                    result += string.Format("{0} minutes", minutes);
                }
            }

            // Reached for zero and for negative input, whose negative parts fail both checks
            // above.
            if (result == "")
            {
                result = "0 minutes";
            }

            return result;
        }

        public string DisplayStringFromFractionalHoursDuration(
            decimal fractionalHours)
        {
            return StringFromFractionalHoursDuration(fractionalHours);
        }
    }
}
