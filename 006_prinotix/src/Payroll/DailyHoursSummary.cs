/*
 * Holds one day's hour and earnings figures: the running entry's hours, paused hours and earnings,
 * the amounts already booked today, the day's totals, and two flags. It computes nothing itself,
 * so every value is whatever a caller last assigned. The nullable decimals start as null, which
 * keeps an unset figure distinguishable from zero.
 */
namespace Payroll
{
    /// <summary>
    /// Every property is a plain get/set over its backing field, with no validation or
    /// cross-checks, so totals need not equal current plus booked unless callers keep them that
    /// way.
    /// </summary>
    public sealed class DailyHoursSummary
    {
        bool hasOtherEntriesToday;

        public DailyHoursSummary()
        {
        }

        public bool HasOtherEntriesToday
        {
            get
            {
                return hasOtherEntriesToday;
            }
            set
            {
                hasOtherEntriesToday = value;
            }
        }

        /// <summary>
        /// Stays null until assigned; readers must treat null as not known rather than as zero
        /// hours.
        /// </summary>
        decimal? currentHours;

        public decimal? CurrentHours
        {
            get
            {
                return currentHours;
            }
            set
            {
                currentHours = value;
            }
        }

        decimal? currentPausedHours;

        public decimal? CurrentPausedHours
        {
            get
            {
                return currentPausedHours;
            }
            set
            {
                currentPausedHours = value;
            }
        }

        decimal? currentEarnings;

        public decimal? CurrentEarnings
        {
            get
            {
                return currentEarnings;
            }
            set
            {
                currentEarnings = value;
            }
        }

        decimal? bookedHoursToday;

        public decimal? BookedHoursToday
        {
            get
            {
                return bookedHoursToday;
            }
            set
            {
                bookedHoursToday = value;
            }
        }

        decimal? bookedEarningsToday;

        public decimal? BookedEarningsToday
        {
            get
            {
                return bookedEarningsToday;
            }
            set
            {
                bookedEarningsToday = value;
            }
        }

        decimal? totalHoursToday;

        public decimal? TotalHoursToday
        {
            get
            {
                return totalHoursToday;
            }
            set
            {
                totalHoursToday = value;
            }
        }

        decimal? totalEarningsToday;

        public decimal? TotalEarningsToday
        {
            get
            {
                return totalEarningsToday;
            }
            set
            {
                totalEarningsToday = value;
            }
        }

        /// <summary>
        /// Set by callers only; nothing here derives it from the hour figures.
        /// </summary>
        bool isCurrentlyInOvertime;

        public bool IsCurrentlyInOvertime
        {
            get
            {
                return isCurrentlyInOvertime;
            }
            set
            {
                isCurrentlyInOvertime = value;
            }
        }
    }
}
