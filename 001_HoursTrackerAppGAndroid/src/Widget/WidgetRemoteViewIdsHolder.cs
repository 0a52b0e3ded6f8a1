/*
 * Immutable holder for the nine Android resource ids of one job row in the widget layout, so code
 * that fills a row can reach its views through one object. The constructor sets every value, and
 * each is exposed through a get-only property.
 */
namespace HoursTrackerApp.GAndroid.Widget
{
    /// <summary>
    /// The view ids of one job row in the widget layout; the widget has six such rows.
    /// </summary>
    public class WidgetRemoteViewIdsHolder
    {
        /// <summary>
        /// All nine parameters are int, so passing two ids in swapped order still compiles. The
        /// argument order must match the parameter list exactly.
        /// </summary>
        public WidgetRemoteViewIdsHolder(int jobLayoutResourceId, int jobNameTextViewResourceId, int clockInDetailTextViewResourceId, int progressBarResourceId, int detailsLayoutResourceId, int startResumeClockResourceId, int stopClockResourceId, int breakResourceId, int pauseResourceId)
        {
            JobLayoutResourceId = jobLayoutResourceId;
            JobNameTextViewResourceId = jobNameTextViewResourceId;
            ClockInDetailTextViewResourceId = clockInDetailTextViewResourceId;
            ProgressBarResourceId = progressBarResourceId;
            DetailsLayoutResourceId = detailsLayoutResourceId;
            StartResumeClockResourceId = startResumeClockResourceId;
            StopClockResourceId = stopClockResourceId;
            BreakResourceId = breakResourceId;
            PauseResourceId = pauseResourceId;
        }

        public int JobLayoutResourceId { get; }
        public int JobNameTextViewResourceId { get; }
        public int ClockInDetailTextViewResourceId { get; }
        public int ProgressBarResourceId { get; }
        public int DetailsLayoutResourceId { get; }
        public int StartResumeClockResourceId { get; }
        public int StopClockResourceId { get; }
        public int BreakResourceId { get; }
        public int PauseResourceId { get; }
    }
}
