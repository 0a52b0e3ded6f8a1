/*
 * Names the three system date-range tags and offers them as one set for lookups.
 */
using System.Collections.Generic;

namespace Payroll
{
    public static class DateRangeNames
    {
        public const string ThisYearLabel = "This Year";
        public const string ThisMonthLabel = "This Month";
        public const string CurrentPayPeriodLabel = "Current Pay Period";

        /// <summary>
        /// Built from literals rather than the constants above, so a label change must be made in
        /// both places; callers get this shared instance itself.
        /// </summary>
        static readonly HashSet<string> allLabels
            = new HashSet<string>(
            new[]
            {
                "This Year",
                "This Month",
                "Current Pay Period"
            });

        public static HashSet<string> AllLabels
        {
            get
            {
                return allLabels;
            }
        }
    }
}
