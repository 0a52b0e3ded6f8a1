using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.OS;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Entries
{
    /// <summary>
    /// Home's Entries page: every job's entries totalled by day, week or month, one row a job under
    /// a header for each period, with the totals of all of them in the summary row. Only entries
    /// that pass the page's active entry filters count. The list reloads whenever job or time data
    /// changes; a tapped summary, header or row opens those entries in ListOfEntriesDetailActivity.
    /// </summary>
    public class EntriesFragment : FilteredEntriesPageFragment<AggregatedTimeWorkedEntryUiView>
    {
        private AggregationStyle _aggregationStyle = AggregationStyle.DayThenJob;
        private AggregatedEntriesSectioningAdapter _sections;
        private SummarizingEntriesListAdapter<AggregatedEntriesSectioningAdapter, AggregatedTimeWorkedEntryUiView> _adapter;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetHasOptionsMenu(true);
            _sections = new AggregatedEntriesSectioningAdapter(Activity, new AggregatedEntriesListAdapter(Activity), Resource.Layout.AggregatedTimeEntries, true);
            _adapter = new SummarizingEntriesListAdapter<AggregatedEntriesSectioningAdapter, AggregatedTimeWorkedEntryUiView>(
                Activity, _sections, Resource.Layout.AggregatedTimeEntriesSummary, true);
            ListAdapter = _adapter;
        }

        /// <summary>
        /// The menu is shared with the pay periods page, whose grouping items are hidden here.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            inflater.Inflate(Resource.Menu.AggregatedEntriesPayPeriodsMenu, menu);
            menu.FindItem(Resource.Id.GroupByDate).SetVisible(false);
            menu.FindItem(Resource.Id.GroupByJob).SetVisible(false);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.AggregateByDay || item.ItemId == Resource.Id.AggregateByWeek || item.ItemId == Resource.Id.AggregateByMonth)
            {
                _aggregationStyle = item.ItemId == Resource.Id.AggregateByDay ? AggregationStyle.DayThenJob
                    : item.ItemId == Resource.Id.AggregateByWeek ? AggregationStyle.WeekThenJob : AggregationStyle.MonthThenJob;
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
        /// The summary opens every entry, a header its period's entries and a row that job's
        /// entries of the period.
        /// </summary>
        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            base.OnListItemClick(l, v, position, id);

            var filters = SelectedFilters();
            if (position == 0)
            {
                StartActivity(ListOfEntriesDetailActivity.CreateAllEntriesIntent(Activity, filters));
            }
            else if (_sections.TryGetSectionItem(_adapter.GetUnderlyingAdapterPosition(position), out var section))
            {
                StartActivity(ListOfEntriesDetailActivity.CreateIntent(Activity, section, _aggregationStyle, filters));
            }
            else
            {
                StartActivity(ListOfEntriesDetailActivity.CreateIntent(Activity, _adapter[position], _aggregationStyle, filters));
            }
        }

        protected override FilterType FilterType => FilterType.Entries;

        protected override IEnumerable<EntryFilter> AvailableFilters() => SharedFilterFacade.SharedInstance.GetEntryFilters();

        protected override Func<IEnumerable<AggregatedTimeWorkedEntryUiView>> ItemsLoader(List<EntryFilter> filters)
        {
            var aggregationStyle = _aggregationStyle;
            return () => HoursTrackerUiModel.GetAggregatedTimeEntryViews(aggregationStyle, filters, CancellationToken.None).Result;
        }

        protected override void ShowItems(IEnumerable<AggregatedTimeWorkedEntryUiView> items) => _adapter?.SetItems(items, true);
    }
}
