using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Filters;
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
    public class PayPeriodsFragment : HoursTrackerListFragment, ISetFiltersDialogFragmentController
    {
        private const string LogTag = nameof(PayPeriodsFragment);

        private GroupingStyle _groupingStyle = GroupingStyle.Date;
        private int[] _selectedFilterIds = new int[0];
        private Task _lastLoad = Task.CompletedTask;
        private int _loadCount;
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
                LoadPayPeriods();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnResume()
        {
            base.OnResume();

            NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted(this, (sender, e) => LoadPayPeriods());
            LoadPayPeriods();
        }

        public override void OnPause()
        {
            base.OnPause();

            NotificationCenter<AppScope>.DefaultCenter.Unsubscribe(this);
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

        public void GetFilters(out IEnumerable<IFilter> availableFilters, out IEnumerable<IFilter> selectedFilters)
        {
            availableFilters = SharedFilterFacade.SharedInstance.GetPayPeriodFilters().ToList();
            selectedFilters = SelectedFilters();
        }

        public void SetSelectedFilterIds(int[] selectedFilterIds)
        {
            _selectedFilterIds = selectedFilterIds;
            LoadPayPeriods();
        }

        public void NavigateToManageFilters()
        {
            StartActivity(FiltersListActivity.CreateIntent(Activity, FilterType.PayPeriods));
        }

        private List<EntryFilter> SelectedFilters()
        {
            return SharedFilterFacade.SharedInstance.GetPayPeriodFilters().Where(filter => _selectedFilterIds.Contains(filter.FilterId)).ToList();
        }

        /// <summary>
        /// The pay periods load in the background, each load after the one before it, as the shared
        /// cache answers one request at a time; the list shows its progress until the last load asked
        /// for has set its rows, on the UI thread. A failed load is logged and leaves the rows as they
        /// were.
        /// </summary>
        private void LoadPayPeriods()
        {
            var load = Interlocked.Increment(ref _loadCount);
            Activity?.RunOnUiThread(() => SetListShown(false));
            var groupingStyle = _groupingStyle;
            var filters = SelectedFilters();
            _lastLoad = _lastLoad.ContinueWith(previous =>
                HoursTrackerUiModel.GetGroupedPayPeriodViews(groupingStyle, filters, CancellationToken.None).Result).ContinueWith(task =>
            {
                if (task.IsFaulted)
                {
                    AndroidLog.Error(LogTag, "Unable to load pay periods: {0}", task.Exception.GetBaseException());
                }

                Activity?.RunOnUiThread(() =>
                {
                    if (!task.IsFaulted)
                    {
                        _adapter?.SetItems(task.Result.PayPeriods, true);
                    }
                    if (load == _loadCount)
                    {
                        SetListShown(true);
                    }
                });
            });
        }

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
