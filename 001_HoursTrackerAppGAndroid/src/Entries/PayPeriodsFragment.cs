using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Entries
{
    /// <summary>
    /// Home's Pay Periods page: each job's pay periods with their hours, earnings and estimated net,
    /// grouped under a header for each period's date or for each job, with the totals of all of them
    /// in the summary row. Only entries that pass the page's active pay period filters count. The
    /// list reloads whenever job or time data changes; a tapped summary, header or row opens those
    /// entries in ListOfEntriesDetailActivity.
    /// </summary>
    public class PayPeriodsFragment : FilteredEntriesPageFragment<PayPeriodUiView>
    {
        private GroupingStyle _groupingStyle = GroupingStyle.Date;
        private PayPeriodsSectioningAdapter _sections;
        private SummarizingEntriesListAdapter<PayPeriodsSectioningAdapter, PayPeriodUiView> _adapter;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetHasOptionsMenu(true);
            _sections = new PayPeriodsSectioningAdapter(Activity, new PayPeriodListAdapter(Activity), Resource.Layout.AggregatedTimeEntries, true);
            _adapter = new SummarizingEntriesListAdapter<PayPeriodsSectioningAdapter, PayPeriodUiView>(
                Activity, _sections, Resource.Layout.PayPeriodsSummary, true);
            ListAdapter = _adapter;
        }

        /// <summary>
        /// The menu is shared with the entries page, whose period items are hidden here.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            inflater.Inflate(Resource.Menu.AggregatedEntriesPayPeriodsMenu, menu);
            menu.FindItem(Resource.Id.AggregateByDay).SetVisible(false);
            menu.FindItem(Resource.Id.AggregateByWeek).SetVisible(false);
            menu.FindItem(Resource.Id.AggregateByMonth).SetVisible(false);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.GroupByDate || item.ItemId == Resource.Id.GroupByJob)
            {
                _groupingStyle = item.ItemId == Resource.Id.GroupByJob ? GroupingStyle.Job : GroupingStyle.Date;
                Load();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            _adapter?.Dispose();
            _adapter = null;
        }

        /// <summary>
        /// The summary opens every entry, a header its group's entries and a row its pay period's.
        /// </summary>
        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            base.OnListItemClick(l, v, position, id);

            var filters = SelectedFilters();
            if (position == 0)
            {
                StartActivity(ListOfEntriesDetailActivity.CreateAllPayPeriodsIntent(Activity, filters));
            }
            else if (_sections.TryGetSectionItem(_adapter.GetUnderlyingAdapterPosition(position), out var section))
            {
                StartActivity(ListOfEntriesDetailActivity.CreateIntent(Activity, section, _groupingStyle, filters));
            }
            else
            {
                StartActivity(ListOfEntriesDetailActivity.CreateIntent(Activity, _adapter[position], filters));
            }
        }

        protected override FilterType FilterType => FilterType.PayPeriods;

        protected override IEnumerable<EntryFilter> AvailableFilters() => SharedFilterFacade.SharedInstance.GetPayPeriodFilters();

        protected override Func<IEnumerable<PayPeriodUiView>> ItemsLoader(List<EntryFilter> filters)
        {
            var groupingStyle = _groupingStyle;
            return () => HoursTrackerUiModel.GetGroupedPayPeriodViews(groupingStyle, filters, CancellationToken.None).Result.PayPeriods;
        }

        protected override void ShowItems(IEnumerable<PayPeriodUiView> items) => _adapter?.SetItems(items, true);

        /// <summary>
        /// One row a pay period: the job's name under a date header, the period's date under a job
        /// header, then its hours, earnings and estimated net.
        /// </summary>
        private class PayPeriodListAdapter : HoursTrackerListAdapter<PayPeriodUiView>
        {
            private readonly Activity _context;

            public PayPeriodListAdapter(Activity context)
            {
                _context = context;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.PayPeriod, parent, false);
                var payPeriod = this[position];

                view.FindViewById<TextView>(Resource.Id.PayPeriodDescriptionTextView).Text =
                    payPeriod.GroupingStyle == GroupingStyle.Job ? payPeriod.FormattedDate : payPeriod.PayPeriod.JobName;
                view.FindViewById<TextView>(Resource.Id.AggregatedElapsedTimeTextView).Text = payPeriod.FormattedTotalHours;
                view.FindViewById<TextView>(Resource.Id.AggregatedEarningsTextView).Text = payPeriod.FormattedTotalEarnings;
                view.FindViewById<TextView>(Resource.Id.NetAggregatedEarningsTextView).Text = payPeriod.FormattedNetEarnings;

                return view;
            }
        }

        /// <summary>
        /// Groups the rows by their grouping description (a date or a job) and adds each row's hours
        /// and estimated net to its section, whose header shows the totals when it holds more than
        /// one period.
        /// </summary>
        private class PayPeriodsSectioningAdapter : SectioningAdapter<PayPeriodListAdapter, PayPeriodUiView, PayPeriodsSection, AggregatedEntriesSectionHeaderViewHolder>
        {
            private readonly IDictionary<string, PayPeriodsSection> _groups = new Dictionary<string, PayPeriodsSection>();

            public PayPeriodsSectioningAdapter(Context context, PayPeriodListAdapter listAdapter, int sectionHeaderLayoutId, bool allowClickableHeaders)
                : base(context, listAdapter, sectionHeaderLayoutId, allowClickableHeaders)
            {
            }

            public override void NotifyDataSetChanged()
            {
                _groups.Clear();
                base.NotifyDataSetChanged();
            }

            protected override PayPeriodsSection FindOrCreateSectionValue(Dictionary<PayPeriodsSection, int> sections, PayPeriodUiView item, out bool found)
            {
                found = _groups.TryGetValue(item.GroupingDescription, out var section);
                if (!found)
                {
                    section = new PayPeriodsSection(item.GroupingDescription);
                    _groups.Add(item.GroupingDescription, section);
                }
                section.NumberOfEntries++;
                section.TotalHours += item.TotalFractionalDuration;
                section.TotalEarnings += item.TotalMoneyEarned;
                return section;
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

            protected override bool PopulateSectionHeaderView(AggregatedEntriesSectionHeaderViewHolder viewHolder, PayPeriodsSection section)
            {
                var showTotals = section.NumberOfEntries > 1;
                viewHolder.DescriptionTextView.Text = section.SectionDescription;
                viewHolder.HeaderDurationTextView.Text = showTotals ? section.FormattedTotalHours : string.Empty;
                viewHolder.HeaderEarningsTextView.Text = showTotals ? section.FormattedTotalEarnings : string.Empty;
                return true;
            }
        }
    }
}
