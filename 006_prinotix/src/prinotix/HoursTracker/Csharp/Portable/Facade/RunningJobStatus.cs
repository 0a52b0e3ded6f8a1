/*
 * Holds a settable snapshot of a running job's hours and earnings: current, paused, booked today
 * and total today. Nullable decimals let any figure stay unset, and two flags mark other entries
 * today and overtime.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public class RunningJobStatus {
        public bool HasOtherEntriesToday { get; set; }
        public Decimal? CurrentHours { get; set; }
        public Decimal? CurrentPausedHours { get; set; }
        public Decimal? CurrentEarnings { get; set; }
        public Decimal? BookedHoursToday { get; set; }
        public Decimal? BookedEarningsToday { get; set; }
        public Decimal? TotalHoursToday { get; set; }
        public Decimal? TotalEarningsToday { get; set; }
        public bool IsCurrentlyInOvertime { get; set; }
    }
}
