/*
 * Turns a Job, optionally tied to a RunningJobView, into display strings for a job list row, and
 * exposes its tag sets for filtering. UpdateProperties rebuilds lazily formatted, slow-changing
 * text such as rate, tags, daily target, tax and location. UpdateTimeSensitiveProperties then
 * recomputes clock-dependent values from the running view's status for a given moment. Callers
 * refresh those values by calling UpdateTimeSensitiveProperties again, for example on a timer.
 * Only an instance built from a RunningJobView can ever report being clocked in.
 */
using Android.App;
using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Payload;
using System;
using System.Collections.Generic;
using System.Threading;

namespace HoursTrackerApp.GAndroid.Model
{
    public class JobUiView : FilterableItem
    {
        #region Private members

        /// <summary>
        /// Job whose fields feed every formatted value. It is read again each time a lazy value is
        /// first evaluated.
        /// </summary>
        private readonly Job _Job;
        /// <summary>
        /// Set only by the RunningJobView constructor and null otherwise. Its absence disables all
        /// clock-dependent output.
        /// </summary>
        private readonly RunningJobView _RunningJobView;
        /// <summary>
        /// Lazy text values are replaced as a group by UpdateProperties, so each one is formatted
        /// on its next read after a refresh.
        /// </summary>
        private Lazy<String> _HourlyRate;
        private Lazy<String> _TagNames;
        private Lazy<String> _TimePerDay;
        private Lazy<String> _TaxPercentage;
        private Lazy<String> _PayDeduction;
        private Lazy<String> _LocationSummary;

        #endregion

        public JobUiView(RunningJobView runningJobView)
        {
            _Job = runningJobView.Job;
            _RunningJobView = runningJobView;
            UpdateProperties();
        }

        public JobUiView(Job job)
        {
            _Job = job;
            UpdateProperties();
        }
        
        #region Public properties

        public Job Job { get { return _Job; } }
        /// <summary>
        /// Clocked in needs both a running view and a recorded start time. A job built from the Job
        /// constructor is therefore never clocked in.
        /// </summary>
        public bool IsClockedIn => _RunningJobView != null && Job.CurrentDateTimeStarted.HasValue;
        public String PauseOrBreakDuration { get; private set; }
        public String PauseOrBreakTime { get; private set; }
        public String EarningsSinceClockIn { get; private set; }
        public String TimeSinceClockIn { get; private set; }
        public String TotalHoursToday { get; private set; }
        public String TotalEarningsToday { get; private set; }
        public Boolean HasOtherEntriesToday { get; private set; }
        public Decimal? PercentageOfTimeWorkedForDay { get; private set; }
        public ClockStatus Status { get; private set; }

        public String HourlyRate => _HourlyRate.Value;
        public String TagNames => _TagNames.Value;
        public String JobName => _Job.JobName;
        public String TimePerDay => _TimePerDay.Value;
        public String TaxPercentage => _TaxPercentage.Value;
        public String PayDeduction => _PayDeduction.Value;
        public String LocationSummary => _LocationSummary.Value;

        #endregion

        #region Public methods

        /// <summary>
        /// Returns null when there is no running view. Otherwise it defers to the running view's
        /// calculation.
        /// </summary>
        public DateTime? GetExpectedTimePerDayAlertTime()
        {
            if (_RunningJobView == null) return default;

            return _RunningJobView.GetExpectedTimePerDayAlertTime();
        }

        public void UpdateProperties()
        {
            // PublicationOnly lets racing threads each run a factory, but only the first result is
            // kept. The pay deduction and location summary use the default locking mode instead.
            _HourlyRate = new Lazy<string>(() => String.Format(Application.Context.GetString(Resource.String.hourlyRateDisplayFormat), AppServices.SharedInstance.FormatMoney(Job.HourlyRate)), LazyThreadSafetyMode.PublicationOnly);
            _TagNames = new Lazy<string>(() => UiTagNamesHelper.GetFormattedTagNames(Job.TagNames), LazyThreadSafetyMode.PublicationOnly);
            // Converts minutes to fractional hours before formatting, e.g. 450 minutes gives 7.5
            // hours. A zero target yields an empty string.
            _TimePerDay = new Lazy<string>(() => Job.ExpectedMinutesWorkedPerDay != 0 ? AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration((Decimal)Job.ExpectedMinutesWorkedPerDay / 60m) : "", LazyThreadSafetyMode.PublicationOnly);
            // Shows the withheld share as 100 minus the net percentage with "N" formatting, e.g.
            // NetPercentage 75 gives "25.00" in a culture using a dot separator.
            _TaxPercentage = new Lazy<string>(() => String.Format(Application.Context.GetString(Resource.String.timePerDayFormat), (100d - Job.NetPercentage).ToString("N")), LazyThreadSafetyMode.PublicationOnly);
            _PayDeduction = new Lazy<string>(() => AppServices.SharedInstance.FormatMoney(Job.PayDeductionAmount));
            _LocationSummary = new Lazy<string>(() =>
            {
                // Picks one of four summaries from two inputs: whether the coordinate is valid and
                // whether the location auto-updates.
                if (!LocationCoordinate2D.IsInvalidCoordinate(Job.Coordinate))
                {
                    return Job.LocationShouldAutoUpdate ? Application.Context.GetString(Resource.String.automaticallyUpdatesLocationSummary) : Application.Context.GetString(Resource.String.metadataJobLocationDisplaySummary);
                }
                else
                {
                    return Job.LocationShouldAutoUpdate ? Application.Context.GetString(Resource.String.automaticallyUpdatesLocationNoLocationSummary) : Application.Context.GetString(Resource.String.notSetLabel);
                }
            });

            // Fills the clock fields right away, so a freshly built or refreshed clocked-in view
            // already has live values.
            if (IsClockedIn)
                UpdateTimeSensitiveProperties();
        }

        public void UpdateTimeSensitiveProperties(DateTime? asOfDate = default(DateTime?))
        {
            if (IsClockedIn)
            {
                var asOfDateReal = asOfDate ?? DateTime.UtcNow;

                // A missing moment defaults to now in UTC. The moment is then made local and
                // passed through the 24-hour normaliser before the status lookup.
                asOfDateReal = DateFormatter.TimeIn24HourClockAsOfDate(DateTimeKindExtensions.ToLocalTimeFast(asOfDateReal));
                
                var dayStatus = _RunningJobView.GetStatusFromDate(asOfDateReal);
                Status = dayStatus;

                // Gives today's hours as a share of the daily target, clamped to 0–100. For
                // example, 6 hours against 480 minutes gives 6*60/480*100 = 75. It is null when
                // there is no total or the target is not positive, which also avoids dividing by
                // zero.
                PercentageOfTimeWorkedForDay =
                    dayStatus.TotalHoursToday == null || _RunningJobView.Job.ExpectedMinutesWorkedPerDay <= 0
                        ? default(Decimal?)
                        : Math.Max(0, Math.Min(100, dayStatus.TotalHoursToday.Value * 60 /
                            _RunningJobView.Job.ExpectedMinutesWorkedPerDay * 100));

                EarningsSinceClockIn = AppServices.SharedInstance.FormatMoney(dayStatus.CurrentEarnings.GetValueOrDefault());
                TimeSinceClockIn = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(dayStatus.CurrentHours.GetValueOrDefault());
                // Zero or missing totals become null rather than a formatted zero.
                TotalHoursToday = (dayStatus.TotalHoursToday.HasValue && dayStatus.TotalHoursToday != 0) ? AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(dayStatus.TotalHoursToday.GetValueOrDefault()) : null;
                TotalEarningsToday = (dayStatus.TotalEarningsToday.HasValue && dayStatus.TotalEarningsToday != 0) ? AppServices.SharedInstance.FormatMoney(dayStatus.TotalEarningsToday.GetValueOrDefault()) : null;
                HasOtherEntriesToday = dayStatus.HasOtherEntriesToday;
                // The pause fields are only written while paused or on break. This expects
                // CurrentPauseDateTimeStarted to be set in those states, since .Value throws
                // otherwise.
                if (_Job.ClockState == JobClockState.Paused || _Job.ClockState == JobClockState.OnBreak)
                {
                    PauseOrBreakDuration = AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration(dayStatus.CurrentPausedHours.GetValueOrDefault());
                    PauseOrBreakTime = DateTimeExtensions.ToLocalShortTimeString(_Job.CurrentPauseDateTimeStarted.Value);
                }
            }
            else
            {
                EarningsSinceClockIn = null;
                TimeSinceClockIn = null;
                TotalHoursToday = null;
                TotalEarningsToday = null;
                HasOtherEntriesToday = false;
            }
        }

        #endregion
    
        #region FilterableItem implementation

        /// <summary>
        /// Explicit interface members expose the job's own tag sets to filtering without adding
        /// public properties.
        /// </summary>
        HashSet<String> FilterableItem.TagNames => Job.TagNames;
        HashSet<String> FilterableItem.SystemTagNames => Job.SystemTagNames;

        #endregion
    }
}
