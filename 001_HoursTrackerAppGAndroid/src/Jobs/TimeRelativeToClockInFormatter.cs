/*
 * Writes one sentence saying how long a running job had been worked as of a chosen time. It also
 * gives the job's clock-in time and, when the day has other entries, the total hours for that day.
 */
using System;
using HoursTrackerApp.GAndroid.Model;
using HoursTrackerApp.GAndroid.Widget;
using Payload;

namespace HoursTrackerApp.GAndroid.Jobs
{
    public class TimeRelativeToClockInFormatter
    {
        public TimeRelativeToClockInFormatter()
        {
        }

        /// <summary>
        /// The date is converted to local time before the status is looked up. CurrentHours must
        /// have a value, and TotalHoursToday is read only when other entries exist that day.
        /// </summary>
        public string GetDescription (DateTime date, RunningJobView runningJobView, DurationFormatter2 durationFormatter)
        {
            DateTime selectedDate = DateTimeKindExtensions.
				ToLocalTimeFast(date);

			ClockStatus jobRunningAtDate = runningJobView.
				GetStatusFromDate(selectedDate);
			
			string formattedDurationAtDate = durationFormatter.
				DisplayStringFromFractionalHoursDuration (jobRunningAtDate.CurrentHours.Value);
			
			string clockInTime = DateTimeKindExtensions.
				ToLocalTimeFast(runningJobView.Job.CurrentDateTimeStarted.Value).ToShortTimeString ();

			if (jobRunningAtDate.HasOtherEntriesToday)
			{
				decimal totalDurationForTheDay = jobRunningAtDate.TotalHoursToday.Value;				
				// The placeholders are out of order, so the clock-in time ({1}) comes first in the
				// sentence, then the duration ({0}) and the day total ({2}).
				return String.Format("At {1}, you had been working {0} (and {2} total today).",
				                           formattedDurationAtDate,
				                           clockInTime,
				                           durationFormatter.DisplayStringFromFractionalHoursDuration(totalDurationForTheDay));
			}
			else
			{
				return String.Format("At {1}, you had been working {0}",
				                           formattedDurationAtDate, clockInTime);
			}
        }
    }
}
