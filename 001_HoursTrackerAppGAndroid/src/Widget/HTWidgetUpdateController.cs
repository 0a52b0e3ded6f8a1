/*
 * Builds the home-screen widget views for recent jobs and pushes them to AppWidgetManager.
 * UpdateWidgets handles each widget id in turn: it reads that widget's options and awaits
 * BuildUpdate. BuildUpdate loads jobs from the UI model and keeps as many as the widget's minimum
 * width allows. It fills the fixed cell slots of a 1xN layout, and any slot without a job is set
 * Gone. Each visible cell gets its text, a progress bar and a button set chosen by clock state,
 * and each button carries a broadcast PendingIntent built from ClockInOutReceiver intents. With no
 * jobs, a 1x1 layout that opens HomeActivity is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Model;
using Payload;

namespace HoursTrackerApp.GAndroid.Widget
{
    public class HTWidgetUpdateController
    {
        /// <summary>
        /// One formatter is shared by every call; only clocked-in cells use it, to produce their
        /// last clock-in detail text.
        /// </summary>
        static Jobs.ClockInDetailsFormatter clockInDetailsFormatter = new HoursTrackerApp.GAndroid.Jobs.ClockInDetailsFormatter();
        private const string kWidgetTag = "widget";

        /// <summary>
        /// Widgets are rebuilt one after another, and each widget's views are awaited before being
        /// handed to the manager. An empty id array does nothing.
        /// </summary>
        public static async Task UpdateWidgets(Context context, AppWidgetManager manager, int[] widgetIds)
        {
            foreach (var widgetId in widgetIds)
            {
                var options = manager.GetAppWidgetOptions(widgetId);
                // Options are read per widget because each widget's reported minimum width decides
                // how many jobs it lists.
                var widgetUpdate = await BuildUpdate(context, options);
                manager.UpdateAppWidget(widgetId, widgetUpdate);
            }
        }
        
        public static async Task<RemoteViews> BuildUpdate(Context context, Bundle widgetOptions)
        {
            int cellWidth = GetCellWidth(widgetOptions);
            // The first sort decides which jobs make the cut: clocked-in jobs first, then by
            // latest activity. The second sort orders the survivors for display: clocked-in first,
            // then by name. Example with cellWidth 3 and jobs A (clocked in), B (yesterday), C
            // (last week), D (today): A, D and B are kept and shown as A, B, D.
            var allJobs = await Model.HoursTrackerUiModel.GetJobs(UiModelJobSortOrder.RecentlyActiveFirst);
            var recentJobs = 
                    allJobs.OrderByDescending(j => j.IsClockedIn).ThenByDescending(j => j.Job.LastActivityDate).Take(cellWidth)
                    .OrderByDescending(j => j.IsClockedIn).ThenBy(j => j.JobName).ToList();

            // This branch is taken when the user has no jobs at all, since Take keeps at least one
            // job whenever any exist.
            if (recentJobs == null || !recentJobs.Any())
            {
                var remoteViewsEmpty = new RemoteViews(context.PackageName, Resource.Layout.AppWidget1x1);

                var intentEmpty = new Intent(context, typeof(HomeActivity));
                // Tapping the empty widget opens the home screen; request code 0 and UpdateCurrent
                // reuse one PendingIntent for it.
                var openIntentEmpty = PendingIntent.GetActivity(context, 0, intentEmpty, PendingIntentFlags.UpdateCurrent);
                remoteViewsEmpty.SetOnClickPendingIntent(Resource.Id.open_app_layout, openIntentEmpty);

                return remoteViewsEmpty;
            }

            var widgetHolders = GetWidgetRemoteViewIds();
            var remoteViews = new RemoteViews(context.PackageName, Resource.Layout.AppWidget1xN);

            // The loop runs over every slot rather than only the taken jobs. Slots past the job
            // count are hidden explicitly, and jobs past the slot count are never drawn. For
            // example, with cellWidth 8 only the first six jobs appear.
            for (int i = 0; i < widgetHolders.Count; i++)
            {
                if (i < recentJobs.Count)
                {
                    var recentJobCell = recentJobs[i];
                    SetUpViewsForCell(context, remoteViews, true, widgetHolders[i], recentJobCell);
                }
                else
                {
                    SetUpViewsForCell(context, remoteViews, false, widgetHolders[i]);
                }
            }

            return remoteViews;
        }
        
        static int GetCellWidth(Bundle widgetOptions)
        {
            // Android reports the minimum width in dp, and reports 0 when the host gave no size.
            int baseOn = widgetOptions.GetInt(AppWidgetManager.OptionAppwidgetMinWidth);
            if (baseOn == 0)
            {
                // Android guarantees this is 'at least a 2x1'. It is possible
                // that could play out as a extreme for lower width and smaller
                // screens? Suggested 40 width in docs. have to go with it.
                return 2;
            }
            // Each cell is taken as 40 dp, and the result is truncated after clamping to at least
            // 1. For example, 110 gives 2.75, which becomes 2; 30 gives 0.75, which is raised to
            // 1; 250 gives 6.25, which becomes 6.
            int width = (int)Math.Max(1, baseOn / 40d);
            return width;
        }

        /// <summary>
        /// The list order is the on-screen cell order, and its length of six caps the number of
        /// cells BuildUpdate can fill.
        /// </summary>
        static List<WidgetRemoteViewIdsHolder> GetWidgetRemoteViewIds()
        {
            return new List<WidgetRemoteViewIdsHolder>
            {
                new WidgetRemoteViewIdsHolder(Resource.Id.job_layout_1, Resource.Id.job_name_textview_1, Resource.Id.clockInDetail_textview_1, Resource.Id.progress_bar_1, Resource.Id.details_textview_1, Resource.Id.start_clock_button_1, Resource.Id.stop_clock_button_1, Resource.Id.break_button_1, Resource.Id.pause_button_1),
                new WidgetRemoteViewIdsHolder(Resource.Id.job_layout_2, Resource.Id.job_name_textview_2, Resource.Id.clockInDetail_textview_2, Resource.Id.progress_bar_2, Resource.Id.details_textview_2, Resource.Id.start_clock_button_2, Resource.Id.stop_clock_button_2, Resource.Id.break_button_2, Resource.Id.pause_button_2),
                new WidgetRemoteViewIdsHolder(Resource.Id.job_layout_3, Resource.Id.job_name_textview_3, Resource.Id.clockInDetail_textview_3, Resource.Id.progress_bar_3, Resource.Id.details_textview_3, Resource.Id.start_clock_button_3, Resource.Id.stop_clock_button_3, Resource.Id.break_button_3, Resource.Id.pause_button_3),
                new WidgetRemoteViewIdsHolder(Resource.Id.job_layout_4, Resource.Id.job_name_textview_4, Resource.Id.clockInDetail_textview_4, Resource.Id.progress_bar_4, Resource.Id.details_textview_4, Resource.Id.start_clock_button_4, Resource.Id.stop_clock_button_4, Resource.Id.break_button_4, Resource.Id.pause_button_4),
                new WidgetRemoteViewIdsHolder(Resource.Id.job_layout_5, Resource.Id.job_name_textview_5, Resource.Id.clockInDetail_textview_5, Resource.Id.progress_bar_5, Resource.Id.details_textview_5, Resource.Id.start_clock_button_5, Resource.Id.stop_clock_button_5, Resource.Id.break_button_5, Resource.Id.pause_button_5),
                new WidgetRemoteViewIdsHolder(Resource.Id.job_layout_6, Resource.Id.job_name_textview_6, Resource.Id.clockInDetail_textview_6, Resource.Id.progress_bar_6, Resource.Id.details_textview_6, Resource.Id.start_clock_button_6, Resource.Id.stop_clock_button_6, Resource.Id.break_button_6, Resource.Id.pause_button_6)
            };
        }

        /// <summary>
        /// When jobLayoutVisible is true, jobViewObj must not be null because it is dereferenced
        /// without a check. When it is false, only the slot's visibility is touched.
        /// </summary>
        static void SetUpViewsForCell(
            Context context, 
            RemoteViews remoteViews, 
            bool jobLayoutVisible, 
            WidgetRemoteViewIdsHolder rvIdsHolder, 
            JobUiView jobViewObj = null)
        {
            remoteViews.SetViewVisibility(rvIdsHolder.JobLayoutResourceId, jobLayoutVisible.ToVisibleOrGone());
            if (!jobLayoutVisible)
                return;

            // Within this branch the switch handles ClockedIn, Paused and OnBreak. Any other clock
            // state leaves the buttons as the layout defines them.
            if (jobViewObj.IsClockedIn)
            {
                // Time-sensitive values are refreshed before TimeSinceClockIn and the day
                // percentage are read below, so the widget shows current figures.
                jobViewObj.UpdateTimeSensitiveProperties(null);

                remoteViews.SetTextViewText(rvIdsHolder.JobNameTextViewResourceId, jobViewObj.JobName);
                remoteViews.SetViewVisibility(rvIdsHolder.ClockInDetailTextViewResourceId, ViewStates.Visible);

                if (jobViewObj.PercentageOfTimeWorkedForDay != null)
                {
                    remoteViews.SetViewVisibility(rvIdsHolder.ProgressBarResourceId, ViewStates.Visible);
                    // The bar's maximum is 100, and the percentage is truncated toward zero; for
                    // example, 62.8 is shown as 62.
                    remoteViews.SetProgressBar(rvIdsHolder.ProgressBarResourceId, 100, (int)jobViewObj.PercentageOfTimeWorkedForDay.Value, false);
                }
                else
                {
                    remoteViews.SetViewVisibility(rvIdsHolder.ProgressBarResourceId, ViewStates.Gone);
                }

                // Only the first formatted detail is used, and First() requires the formatter to
                // return at least one entry.
                var lastClockInDetail = clockInDetailsFormatter.FormatClockInDetails(jobViewObj, false).First();
                remoteViews.SetTextViewText(rvIdsHolder.ClockInDetailTextViewResourceId, $"Today: {jobViewObj.TimeSinceClockIn} since {lastClockInDetail}");

                switch (jobViewObj.Job.ClockState)
                {
                    case JobClockState.ClockedIn:
                        SetUpAsClockedIn(remoteViews, jobViewObj.Job.JobId, rvIdsHolder);
                        break;
                    case JobClockState.Paused:
                    case JobClockState.OnBreak:
                        SetUpAsClockedOut(remoteViews, jobViewObj.Job.JobId, rvIdsHolder);
                        break;
                }
            }
            else
            {
                remoteViews.SetTextViewText(rvIdsHolder.JobNameTextViewResourceId, jobViewObj.JobName);
                remoteViews.SetViewVisibility(rvIdsHolder.ClockInDetailTextViewResourceId, ViewStates.Gone);
                remoteViews.SetViewVisibility(rvIdsHolder.ProgressBarResourceId, ViewStates.Gone);

                SetUpAsInactive(remoteViews, jobViewObj.Job.JobId, rvIdsHolder);
            }

            // Every visible cell, whatever its clock state, opens that job's detail screen when
            // its details area is tapped.
            var detailsIntent = Jobs.JobItemActivity.CreatePendingIntent(context, jobViewObj.Job.JobId);
            remoteViews.SetOnClickPendingIntent(rvIdsHolder.DetailsLayoutResourceId, detailsIntent);
        }


        /// <summary>
        /// The broadcast is created from Application.Context, not the caller's context.
        /// UpdateCurrent replaces the extras of an existing matching PendingIntent with those of
        /// the new intent.
        /// </summary>
        static PendingIntent MakeMyPendingIntent(Intent intent, int requestCode)
        {
            return PendingIntent.GetBroadcast(Application.Context, requestCode, intent, PendingIntentFlags.UpdateCurrent);
        }

        static void SetUpAsClockedIn(RemoteViews remoteViews, int jobId, WidgetRemoteViewIdsHolder rvIdsHolder)
        {
            // The request code is the job id offset by a constant; for example, job 42 gets
            // 800000042. The same value is passed to the intent factories. Android tells
            // PendingIntents with one request code apart only by the intent's action, data, type,
            // component and categories, not by extras, so the three buttons here stay separate
            // only if their intents differ in one of those.
            int destLocalId = 800000000 + jobId;

            remoteViews.SetViewVisibility(rvIdsHolder.StartResumeClockResourceId, ViewStates.Gone);
            remoteViews.SetViewVisibility(rvIdsHolder.StopClockResourceId, ViewStates.Visible);
            remoteViews.SetViewVisibility(rvIdsHolder.BreakResourceId, ViewStates.Visible);
            remoteViews.SetViewVisibility(rvIdsHolder.PauseResourceId, ViewStates.Visible);

            // The string passed to every factory call in this class identifies the widget as the
            // source of the clock action.
            Intent stopClockIntent = ClockInOutReceiver.CreateClockOutIntent(jobId, "Job Activity Widget", null, destLocalId);
            remoteViews.SetOnClickPendingIntent(rvIdsHolder.StopClockResourceId, MakeMyPendingIntent(stopClockIntent, destLocalId));

            Intent breakIntent = ClockInOutReceiver.CreateBreakIntent(jobId, "Job Activity Widget", null, destLocalId);
            remoteViews.SetOnClickPendingIntent(rvIdsHolder.BreakResourceId, MakeMyPendingIntent(breakIntent, destLocalId));

            Intent pauseIntent = ClockInOutReceiver.CreatePauseIntent(jobId, "Job Activity Widget", null, destLocalId);
            remoteViews.SetOnClickPendingIntent(rvIdsHolder.PauseResourceId, MakeMyPendingIntent(pauseIntent, destLocalId));
        }

        static void SetUpAsInactive(RemoteViews remoteViews, int jobId, WidgetRemoteViewIdsHolder rvIdsHolder)
        {
            // This is the same per-job request code scheme as the clocked-in buttons, so a job's
            // inactive and active buttons share one code.
            int destLocalId = 800000000 + jobId;

            remoteViews.SetViewVisibility(rvIdsHolder.StopClockResourceId, ViewStates.Gone);
            remoteViews.SetViewVisibility(rvIdsHolder.BreakResourceId, ViewStates.Gone);
            remoteViews.SetViewVisibility(rvIdsHolder.PauseResourceId, ViewStates.Gone);

            // The start button is offered only while Entitlements allows adding an entry.
            // Otherwise no clock-in action is reachable from the widget.
            if (Entitlements.CanAddEntry())
            {
                remoteViews.SetViewVisibility(rvIdsHolder.StartResumeClockResourceId, ViewStates.Visible);

                Intent startClockIntent = ClockInOutReceiver.CreateClockInIntent(jobId, "Job Activity Widget", null, destLocalId);
                remoteViews.SetOnClickPendingIntent(rvIdsHolder.StartResumeClockResourceId, MakeMyPendingIntent(startClockIntent, destLocalId));
            }
            else
            {
                remoteViews.SetViewVisibility(rvIdsHolder.StartResumeClockResourceId, ViewStates.Gone);
            }
        }

        /// <summary>
        /// Paused and on-break jobs come here. They show resume and stop buttons but hide break and
        /// pause, since those would repeat the current state.
        /// </summary>
        static void SetUpAsClockedOut(RemoteViews remoteViews, int jobId, WidgetRemoteViewIdsHolder rvIdsHolder)
        {
            int destLocalId = 800000000 + jobId;

            remoteViews.SetViewVisibility(rvIdsHolder.StartResumeClockResourceId, ViewStates.Visible);
            remoteViews.SetViewVisibility(rvIdsHolder.StopClockResourceId, ViewStates.Visible);
            remoteViews.SetViewVisibility(rvIdsHolder.BreakResourceId, ViewStates.Gone);
            remoteViews.SetViewVisibility(rvIdsHolder.PauseResourceId, ViewStates.Gone);

            // Resume uses its own factory rather than the clock-in intent, so the receiver can
            // tell continuing a paused or on-break job from starting a new one.
            Intent startResumeIntent = ClockInOutReceiver.CreateResumeIntent(jobId, "Job Activity Widget", null, destLocalId);
            remoteViews.SetOnClickPendingIntent(rvIdsHolder.StartResumeClockResourceId, MakeMyPendingIntent(startResumeIntent, destLocalId));

            Intent stopClockIntent = ClockInOutReceiver.CreateClockOutIntent(jobId, "Job Activity Widget", null, destLocalId);
            remoteViews.SetOnClickPendingIntent(rvIdsHolder.StopClockResourceId, MakeMyPendingIntent(stopClockIntent, destLocalId));
        }
    }
}
