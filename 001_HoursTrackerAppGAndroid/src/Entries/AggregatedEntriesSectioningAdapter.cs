/*
 * Groups aggregated entries into sections keyed by each entry's formatted aggregation date. While
 * finding a section it adds the entry's count, earnings and hours to it, and it fills the header
 * from those totals. The key-to-section map persists between calls and is cleared only in
 * NotifyDataSetChanged. Because of that, sections built afterwards start from zero and do not add
 * the same entries again.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Entries
{
	public class AggregatedEntriesSectioningAdapter : SectioningAdapter<AggregatedEntriesListAdapter, AggregatedTimeWorkedEntryUiView, AggregatedEntriesSection, AggregatedEntriesSectionHeaderViewHolder>
    {
        private readonly IDictionary<string, AggregatedEntriesSection> _daySections = new Dictionary<string, AggregatedEntriesSection>();

        public AggregatedEntriesSectioningAdapter(Context context, AggregatedEntriesListAdapter listAdapter, 
				int sectionHeaderLayoutId, bool allowClickableHeaders)
			:base(context, listAdapter, sectionHeaderLayoutId, allowClickableHeaders)
        {
        }

        public override void NotifyDataSetChanged()
        {
            // Cleared before the base call so any section lookup made during or after it starts
            // new totals.
            _daySections.Clear();
            base.NotifyDataSetChanged();
        }

        protected override AggregatedEntriesSection FindOrCreateSectionValue(Dictionary<AggregatedEntriesSection, int> sections,
            AggregatedTimeWorkedEntryUiView item, out bool found)
        {
            AggregatedEntriesSection sectionValue;
            // The key is the formatted date string, so entries whose dates format the same share
            // one section. found is false only the first time a key is seen.
            if (_daySections.TryGetValue(item.FormattedAggregationDateTime, out sectionValue))
            {
                found = true;
            }
            else
            {
                sectionValue = new AggregatedEntriesSection(item.FormattedAggregationDateTime);
                _daySections.Add(item.FormattedAggregationDateTime, sectionValue);
                found = false;
            }
            // Each call counts its item once. Example: two entries on one day with 2.5 and 1.25
            // hours, earning 40 and 20, give NumberOfEntries 2, TotalHours 3.75 and TotalEarnings
            // 60. The += goes through the setters, which mark the formatted strings dirty.
            sectionValue.NumberOfEntries++;
            sectionValue.TotalEarnings += item.Aggregation.TotalMoneyEarned;
            sectionValue.TotalHours += item.Aggregation.TotalFractionalDuration;
            return sectionValue;
        }

        protected override AggregatedEntriesSectionHeaderViewHolder CreateSectionViewHolder(View view)
        {
            return new AggregatedEntriesSectionHeaderViewHolder
            {
                DescriptionTextView = view.FindViewById<TextView>(Resource.Id.DescriptionHeaderTextView),
                HeaderEarningsTextView = view.FindViewById<TextView>(Resource.Id.EarningsHeaderTextView),
                HeaderDurationTextView = view.FindViewById<TextView>(Resource.Id.DurationHeaderTextView)
            };
        }

        protected override bool PopulateSectionHeaderView(AggregatedEntriesSectionHeaderViewHolder viewHolder,
            AggregatedEntriesSection sectionValue)
        {
            viewHolder.DescriptionTextView.Text = sectionValue.SectionDescription;
            // Totals appear only for sections of two or more entries. A single-entry section's
            // totals would equal its one row, so they are left blank.
            if (sectionValue.NumberOfEntries > 1)
            {
                viewHolder.HeaderDurationTextView.Text = sectionValue.FormattedTotalHours;
                viewHolder.HeaderEarningsTextView.Text = sectionValue.FormattedTotalEarnings;
            }
            else
            {
                viewHolder.HeaderDurationTextView.Text = string.Empty;
                viewHolder.HeaderEarningsTextView.Text = string.Empty;
            }

            return true;
        }
    }
}
