/*
 * Lazily builds the ordered status messages for a job's clock-in display, each paired with a
 * display time. Up to four independent checks run in a fixed order: a red pause or break notice,
 * an expected-hours alert, today's booked hours or earnings, and the clock-in time. Any subset may
 * be produced, including none. Nothing runs until the result is enumerated, as the cycler does
 * with ToArray on every update.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Model;
using System.ComponentModel;
using Android.Text;
using Android.Text.Format;
using Android.Text.Style;
using HoursTrackerApp.GAndroid.Common;
using Newtonsoft.Json;
using System.Timers;
using Android.Media;
using Android.Support.V4.Widget;
using Debug = System.Diagnostics.Debug;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Android.Runtime;
using NodaTime;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using ActionBar = Android.Support.V7.App.ActionBar;
using AlertDialog = Android.App.AlertDialog;

namespace HoursTrackerApp.GAndroid.Jobs
{
    public class ClockInDetailsFormatter
    {
        /// <summary>
        /// Passing includeEarnings as false swaps the hours-and-earnings entry for a plain
        /// booked-hours line.
        /// </summary>
        public IEnumerable<ClockInDetail> FormatClockInDetails(JobUiView jobUiView, bool includeEarnings = true)
        {
            // Paused and on-break states share one entry. A break appends " break done!" to the
            // duration, while a pause puts "clocked in, paused" on a new line.
            if (jobUiView.Job.ClockState == JobClockState.Paused || jobUiView.Job.ClockState == JobClockState.OnBreak)
            {
                var spannedDetail = new SpannableStringBuilder();
                var color = Android.App.Application.Context.Resources.GetColor(Resource.Color.red);
                spannedDetail.AppendWithColor(jobUiView.PauseOrBreakDuration, color);
                spannedDetail.AppendWithColor(jobUiView.Job.ClockState == JobClockState.OnBreak ? " break done!" : "\nclocked in, paused", color);
                spannedDetail.AppendWithColor(string.Format("\nElapsed: {0}", jobUiView.PauseOrBreakTime),
                                                    Android.App.Application.Context.Resources.GetColor(Resource.Color.gray));
                // This entry gets the longest display time, 4.5 seconds, and always comes first.
                yield return new ClockInDetail(spannedDetail, TimeSpan.FromSeconds(4.5));
            }
            var expTime = jobUiView.GetExpectedTimePerDayAlertTime();
            // Shows alert times in the future or up to 30 minutes before UTC now. With now at
            // 9:20, a 9:00 alert shows and an 8:45 alert does not.
            if (expTime != null && expTime.Value > DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(30)))
            {
                yield return new ClockInDetail(new SpannedString(string.Format("{0:D} hour alert", DateTimeExtensions.ToLocalShortTimeString(expTime.Value))), TimeSpan.FromSeconds(2.5));
            }
            if (jobUiView.Status.BookedHoursToday > 0)
            {
                // Earnings appear only when requested and known; otherwise the entry gives only
                // the hours.
                if (includeEarnings && jobUiView.TotalEarningsToday != null)
                {
                    var ssb = new SpannableStringBuilder(jobUiView.TotalHoursToday + "\n");
                    ssb.AppendWithColor(string.Format("Earnings {0}", jobUiView.TotalEarningsToday),
                                               Android.App.Application.Context.Resources.GetColor(Resource.Color.light_teal));
                    yield return new ClockInDetail(ssb, TimeSpan.FromSeconds(3.5));
                }
                else
                {
                    yield return new ClockInDetail(
                        new SpannedString(string.Format("Booked {0:N1} hrs today", jobUiView.TotalHoursToday)), TimeSpan.FromSeconds(3.5));
                }
            }
            if (jobUiView.IsClockedIn == true)
            {
                // Calling .Value requires CurrentDateTimeStarted to hold a value whenever
                // IsClockedIn is true, or it throws.
                yield return new ClockInDetail(new SpannedString(string.Format("Clocked in @ {0:t}", DateTimeExtensions.ToLocalShortTimeString(jobUiView.Job.CurrentDateTimeStarted.Value))), TimeSpan.FromSeconds(2.5));
            }
        }
    }
}
