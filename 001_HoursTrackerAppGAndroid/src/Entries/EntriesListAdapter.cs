using Android.App;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Entries
{
    /// <summary>
    /// One row per time entry: date, times, duration, earnings, comment and tags, with the job
    /// name shown when entries of several jobs are listed together.
    /// </summary>
    public class EntriesListAdapter : HoursTrackerListAdapter<TimeWorkedEntryUiView>
    {
        private readonly Activity _context;

        public EntriesListAdapter(Activity context)
        {
            _context = context;
        }

        public bool DisplayJobNames { get; set; }

        public override bool HasStableIds => true;

        public override long GetItemId(int position)
        {
            return this[position].TimeWorkedEntryView.TimeWorkedEntryId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.TimeWorkedEntry, parent, false);
            var holder = GetViewHolderFromTag(view, () => new ViewHolder(view));
            var entry = this[position];

            holder.Date.Text = entry.FormattedAssignedDate;
            holder.Weekday.Text = entry.DayOfTheWeek;
            holder.ClockIn.Text = entry.FormattedOnClockTime;
            holder.ClockOut.Text = entry.FormattedOffClockTime;
            holder.Elapsed.Text = entry.FormattedDuration;
            holder.Earnings.Text = entry.FormattedMoneyEarned;
            holder.Comment.Text = entry.Comment;
            holder.Comment.Visibility = (entry.Comment.Length > 0).ToVisibleOrGone();
            holder.JobName.Text = entry.JobName;
            holder.JobName.Visibility = DisplayJobNames.ToVisibleOrGone();
            holder.Tags.Text = entry.FormattedTagNames;
            holder.TagsLayout.Visibility = (!string.IsNullOrEmpty(entry.FormattedTagNames)).ToVisibleOrGone();
            holder.Overtime.Visibility = entry.IncludesOvertimePay.ToVisibleOrGone();
            holder.ClockedInDueToLocation.Visibility = entry.ClockedInDueToLocation.ToVisibleOrGone();
            holder.ClockedOutDueToLocation.Visibility = entry.ClockedOutDueToLocation.ToVisibleOrGone();
            holder.TimeAdjusted.Visibility = (entry.DurationAdjustmentDirection != null).ToVisibleOrGone();
            holder.EarningsAdjusted.Visibility = (entry.EarningsAdjustmentDirection != null).ToVisibleOrGone();

            return view;
        }

        private class ViewHolder : Java.Lang.Object
        {
            public readonly TextView Date;
            public readonly TextView Weekday;
            public readonly TextView ClockIn;
            public readonly TextView ClockOut;
            public readonly TextView Elapsed;
            public readonly TextView Earnings;
            public readonly TextView Comment;
            public readonly TextView JobName;
            public readonly TextView Tags;
            public readonly View TagsLayout;
            public readonly TextView Overtime;
            public readonly ImageView ClockedInDueToLocation;
            public readonly ImageView ClockedOutDueToLocation;
            public readonly TextView TimeAdjusted;
            public readonly TextView EarningsAdjusted;

            public ViewHolder(View view)
            {
                Date = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_DateTextView);
                Weekday = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_DateWeekdayTextView);
                ClockIn = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_ClockInTimeTextView);
                ClockOut = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_ClockOutTimeTextView);
                Elapsed = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_ElapsedTimeTextView);
                Earnings = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_EarningsTextView);
                Comment = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_CommentTextView);
                JobName = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_JobNameTextView);
                Tags = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_TagsTextView);
                TagsLayout = view.FindViewById<View>(Resource.Id.TimeWorkedEntry_TagsLayout);
                Overtime = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_OvertimeTextView);
                ClockedInDueToLocation = view.FindViewById<ImageView>(Resource.Id.TimeWorkedEntry_ClockedInDueToLocationIndicatorImage);
                ClockedOutDueToLocation = view.FindViewById<ImageView>(Resource.Id.TimeWorkedEntry_ClockedOutDueToLocationIndicatorImage);
                TimeAdjusted = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_TimeAdjustedTextView);
                EarningsAdjusted = view.FindViewById<TextView>(Resource.Id.TimeWorkedEntry_EarningsAdjustedTextView);
            }
        }
    }
}
