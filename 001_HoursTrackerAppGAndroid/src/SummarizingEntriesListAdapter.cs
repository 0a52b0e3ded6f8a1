/*
 * Wraps another list adapter and puts a summary row at position 0 above its rows, whenever the
 * wrapped list is non-empty. Every other position is forwarded to the wrapped adapter shifted down
 * by one, covering item lookup, view type, enabled state, id and view creation. The summary totals
 * are recomputed from the items at construction and on each SetItems call. GetView fills the
 * summary row from those totals through a view holder kept in the row's Tag. Map shows plain
 * totals, or a breakdown by rate when the totals include overtime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using Android.Database;
using Android.Media;
using Android.Net;
using Android.Provider;
using Android.Text;
using Android.Util;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Entries;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Fixes the summary holder type to SummaryViewHolder for callers that need no custom holder.
    /// </summary>
    public class SummarizingEntriesListAdapter<TAdapterType, TItemType> : SummarizingEntriesListAdapter<TAdapterType, SummaryViewHolder, TItemType>
        where TAdapterType : HoursTrackerListAdapter<TItemType>
        where TItemType : class, ISummarizableEntry
    {
        public SummarizingEntriesListAdapter(Context context, TAdapterType listAdapter, int summaryLayoutId, bool allowClickableSummary)
            : base(context, listAdapter, summaryLayoutId, allowClickableSummary)
        {
        }
    }

    public class SummarizingEntriesListAdapter<TAdapterType, TViewHolderType, TItemType> : HoursTrackerListAdapter<TItemType>
        where TAdapterType : HoursTrackerListAdapter<TItemType>
        where TViewHolderType : SummaryViewHolder, new()
        where TItemType : class, ISummarizableEntry
    {
        /// <summary>
        /// Returned by GetItemViewType for row 0 in place of any of the wrapped adapter's types.
        /// </summary>
        private const int SummaryItemViewType = int.MinValue + 1;

        private readonly Context context;
        private readonly TAdapterType listAdapter;
        private readonly int summaryLayoutId;
        private readonly bool allowClickableSummary;

        /// <summary>
        /// Replaced by SetItems and read by GetView when row 0 is bound.
        /// </summary>
        private EntriesSummaryUiView summaryUiView;

        public SummarizingEntriesListAdapter(Context context, TAdapterType listAdapter, int summaryLayoutId, bool allowClickableSummary)
        {
            this.context = context;
            this.listAdapter = listAdapter;
            this.summaryLayoutId = summaryLayoutId;
            this.allowClickableSummary = allowClickableSummary;
            // Computed from the wrapped adapter's Items as they stand at construction.
            this.summaryUiView = new EntriesSummaryUiView(ComputeSummary(this.listAdapter.Items));
        }

        /// <summary>
        /// The summary row adds one view type to those of the wrapped adapter.
        /// </summary>
        public override int ViewTypeCount => this.listAdapter.ViewTypeCount + 1;

        /// <summary>
        /// Five wrapped items give 6 rows. An empty list gives 0 rows, so no summary row stands
        /// alone.
        /// </summary>
        public override int Count => this.listAdapter.Count == 0 ? 0 : this.listAdapter.Count + 1;

        /// <summary>
        /// Maps wrapper positions to wrapped ones. Position 3 maps to 2, and position 0 throws
        /// because it is the summary row.
        /// </summary>
        public int GetUnderlyingAdapterPosition(int summaryAdapterPosition)
        {
            if (summaryAdapterPosition == 0)
            {
                throw new Exception($@"the summary is not a part of the underlying array");
            }

            return summaryAdapterPosition - 1;
        }

        /// <summary>
        /// The summary row has no item and yields null.
        /// </summary>
        public override TItemType this[int position] => position == 0 ? null : this.listAdapter[GetUnderlyingAdapterPosition(position)];

        public override bool HasStableIds => this.listAdapter.HasStableIds;

        /// <summary>
        /// Sums every entry's totals, then derives straight time as what remains after overtime.
        /// For example, 10 total hours with 2 at time-and-a-half and 1 at double time gives 7
        /// straight hours; cost is split the same way. No items gives all zeros.
        /// </summary>
        private EntriesSummary ComputeSummary(IEnumerable<TItemType> items)
        {
            var totalTime = 0M;
            var totalCost = 0M;

            var totalTimeAndAHalf = 0M;
            var totalTimeAndAHalfCost = 0M;

            var totalDoubleTime = 0M;
            var totalDoubleTimeCost = 0M;

            foreach (var entry in items)
            {
                totalTime += entry.TotalFractionalDuration;
                totalCost += entry.TotalMoneyEarned;

                totalTimeAndAHalf += entry.TimeAndAHalfFractionalDuration;
                totalTimeAndAHalfCost += entry.TimeAndAHalfMoneyEarned;

                totalDoubleTime += entry.DoubleTimeFractionalDuration;
                totalDoubleTimeCost += entry.DoubleTimeMoneyEarned;
            }

            var straightTime = totalTime - totalTimeAndAHalf - totalDoubleTime;
            var straightTimeCost = totalCost - totalTimeAndAHalfCost - totalDoubleTimeCost;

            return new EntriesSummary(straightTime, straightTimeCost, totalTimeAndAHalf, totalTimeAndAHalfCost, totalDoubleTime, totalDoubleTimeCost);
        }

        public override void SetItems(IEnumerable<TItemType> items, bool notifyDataSetChanged)
        {
            // The sequence is made into a list once, so the wrapped adapter and ComputeSummary see
            // the same items and a lazy sequence is not enumerated twice.
            var itemsAsList = items as IList<TItemType> ?? items.ToList();
            // The wrapped adapter is not notified here; when notifyDataSetChanged is true, the
            // notification below reaches it through the override.
            this.listAdapter.SetItems(itemsAsList, false);

            this.summaryUiView = new EntriesSummaryUiView(ComputeSummary(itemsAsList));

            if (notifyDataSetChanged)
            {
                NotifyDataSetChanged();
            }
        }

        public override void NotifyDataSetChanged()
        {
            // The wrapped adapter's observers are notified first, then this adapter's observers.
            this.listAdapter.NotifyDataSetChanged();
            base.NotifyDataSetChanged();
        }

        public override bool AreAllItemsEnabled()
        {
            return true;
        }

        public override int GetItemViewType(int position)
        {
            return position == 0 ? SummaryItemViewType : this.listAdapter.GetItemViewType(position - 1);
        }

        public override bool IsEnabled(int position)
        {
            // When summary clicks are not allowed, row 0 is disabled. Other rows take the wrapped
            // adapter's answer for position - 1.
            if (!this.allowClickableSummary && position == 0)
            {
                return false;
            }

            return this.listAdapter.IsEnabled(position - 1);
        }

        public override long GetItemId(int position)
        {
            // Row 0 gets a fixed id. Other rows take the wrapped adapter's id at position - 1.
            return position == 0 ? 2147483648L : this.listAdapter.GetItemId(position - 1);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (position == 0)
            {
                TViewHolderType holder;
                // A recycled view is reused only if its Tag is a summary holder. A view that came
                // from the wrapped adapter's rows is not reused, and a new summary layout is
                // inflated instead.
                if (convertView == null || !(convertView.Tag is TViewHolderType))
                {
                    convertView = Android.Views.View.Inflate(this.context, this.summaryLayoutId, null);
                    holder = CreateSummaryViewHolder(convertView);
                    convertView.Tag = holder;
                }
                else
                {
                    holder = (TViewHolderType)convertView.Tag;
                }

                // Runs on every bind, for new and reused views alike, so a reused row shows the
                // current totals.
                Map(this.summaryUiView, holder);

                return convertView;
            }

            // The convertView is passed on unchanged, and the wrapped adapter decides whether it
            // can reuse it.
            return this.listAdapter.GetView(position - 1, convertView, parent);
        }

        /// <summary>
        /// Looks up the summary layout's fixed ids. Subclasses can override it to bind a holder
        /// with more fields.
        /// </summary>
        protected virtual TViewHolderType CreateSummaryViewHolder(Android.Views.View view)
        {
            var holder = new TViewHolderType
            {
                TotalElapsedTimeTextView = view.FindViewById<TextView>(Resource.Id.summary_total_time),
                TotalEarningsTextView = view.FindViewById<TextView>(Resource.Id.summary_total_dollars),
                Rate1TextView = view.FindViewById<TextView>(Resource.Id.summary_rate_1),
                Rate1ElapsedTimeTextView = view.FindViewById<TextView>(Resource.Id.summary_rate_1_time),
                Rate1EarningsTextView = view.FindViewById<TextView>(Resource.Id.summary_rate_1_dollars),
                Rate2TextView = view.FindViewById<TextView>(Resource.Id.summary_rate_2),
                Rate2ElapsedTimeTextView = view.FindViewById<TextView>(Resource.Id.summary_rate_2_time),
                Rate2EarningsTextView = view.FindViewById<TextView>(Resource.Id.summary_rate_2_dollars),
                Rate3TextView = view.FindViewById<TextView>(Resource.Id.summary_rate_3),
                Rate3ElapsedTimeTextView = view.FindViewById<TextView>(Resource.Id.summary_rate_3_time),
                Rate3EarningsTextView = view.FindViewById<TextView>(Resource.Id.summary_rate_3_dollars)
            };

            return holder;
        }

        protected virtual void Map(EntriesSummaryUiView view, TViewHolderType summaryHolder)
        {
            // Without overtime, only the totals are shown and all three breakdown rows are Gone.
            if (!view.IncludesOvertimePay)
            {
                summaryHolder.TotalElapsedTimeTextView.Text = view.FormattedTotalHours;
                summaryHolder.TotalEarningsTextView.Text = view.FormattedTotalEarnings;

                HideAllBreakdowns(summaryHolder);

                return;
            }

            // With overtime, the straight-time row is always shown. Rows 2 and 3 appear only when
            // their own rate is present, and otherwise are Gone so they take no space.
            summaryHolder.Rate1ElapsedTimeTextView.Text = view.FormattedStraightTimeHours;
            summaryHolder.Rate1EarningsTextView.Text = view.FormattedStraightTimeEarnings;
            ShowHideRate1Breakdown(summaryHolder, ViewStates.Visible);

            summaryHolder.TotalElapsedTimeTextView.Text = view.FormattedTotalHours;
            summaryHolder.TotalEarningsTextView.Text = view.FormattedTotalEarnings;

            if (view.HasTimeAndAHalf)
            {
                summaryHolder.Rate2ElapsedTimeTextView.Text = view.FormattedTimeAndAHalfHours;
                summaryHolder.Rate2EarningsTextView.Text = view.FormattedTimeAndAHalfEarnings;
                ShowHideRate2Breakdown(summaryHolder, ViewStates.Visible);
            }
            else
            {
                ShowHideRate2Breakdown(summaryHolder, ViewStates.Gone);
            }

            if (view.HasDoubleTime)
            {
                summaryHolder.Rate3ElapsedTimeTextView.Text = view.FormattedDoubleTimeHours;
                summaryHolder.Rate3EarningsTextView.Text = view.FormattedDoubleTimeEarnings;
                ShowHideRate3Breakdown(summaryHolder, ViewStates.Visible);
            }
            else
            {
                ShowHideRate3Breakdown(summaryHolder, ViewStates.Gone);
            }
        }

        protected virtual void ShowHideRate3Breakdown(TViewHolderType summaryHolder, ViewStates visibility)
        {
            // The label, hours and earnings views of one rate row always share a single
            // visibility.
            summaryHolder.Rate3TextView.Visibility = summaryHolder.Rate3ElapsedTimeTextView.Visibility = summaryHolder.Rate3EarningsTextView.Visibility = visibility;
        }

        protected virtual void ShowHideRate2Breakdown(TViewHolderType summaryHolder, ViewStates visibility)
        {
            summaryHolder.Rate2TextView.Visibility = summaryHolder.Rate2ElapsedTimeTextView.Visibility = summaryHolder.Rate2EarningsTextView.Visibility = visibility;
        }

        protected virtual void HideAllBreakdowns(TViewHolderType summaryHolder)
        {
            ShowHideRate2Breakdown(summaryHolder, ViewStates.Gone);
            ShowHideRate3Breakdown(summaryHolder, ViewStates.Gone);
            ShowHideRate1Breakdown(summaryHolder, ViewStates.Gone);
        }

        protected virtual void ShowHideRate1Breakdown(TViewHolderType summaryHolder, ViewStates visibility)
        {
            summaryHolder.Rate1TextView.Visibility = summaryHolder.Rate1ElapsedTimeTextView.Visibility = summaryHolder.Rate1EarningsTextView.Visibility = visibility;
        }
    }
}
