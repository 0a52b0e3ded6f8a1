/*
 * Builds UI view objects for jobs, filters, time entries, aggregated entries and grouped pay
 * periods from the shared facades, and keeps them in static caches between calls. Each view set
 * has its own ConditionalCache or dictionary. A factory lambda queries a facade, wraps the results
 * in UI view types and records the parameters it used (sort order, aggregation or grouping style,
 * filter ids), and a condition lambda compares the next call's parameters against those. App-scope
 * notifications and LowMemory clear every cache, while filter-type notifications clear only the
 * filter caches. When a load is cancelled it returns null and skips recording its parameters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Locations;
using Payload;

namespace HoursTrackerApp.GAndroid.Model
{
    public static class HoursTrackerUiModel
    {
        /// <summary>
        /// Per-job time entry views keyed by JobId. They are filled either from the all-entries
        /// cache or by a background facade query, and only BurnToGround clears them.
        /// </summary>
        static readonly ConcurrentDictionary<int, IEnumerable<TimeWorkedEntryUiView>> sTimeWorkedEntryUiViewCache;
        static readonly ConditionalCache<IEnumerable<ITimeWorkedEntryWithJobPayDetailsView>> sTimeWorkedEntryWithJobPayDetailViewsCache;
        static readonly ConditionalCache<IEnumerable<AggregatedTimeWorkedEntryUiView>> sAggregatedTimeWorkedEntryUiViewsCache;
        /// <summary>
        /// Aggregation style of the last aggregation that was not cancelled. The aggregation
        /// condition lambda compares against it together with the filter ids below.
        /// </summary>
        static AggregationStyle sAggregatedTimeWorkedEntryUiViewsCacheAggregationStyle;
        static int[] sAggregatedTimeWorkedEntryUiViewsCacheFiltersIds;
        static readonly ConditionalCache<GroupedPayPeriodViews> sGroupedPayPeriodViewsCache;
        static GroupingStyle sGroupedPayPeriodViewsCachePayPeriodGroupingStyle;
        static int[] sGroupedPayPeriodViewsCacheFiltersIds;
        static readonly ConditionalCache<IEnumerable<JobUiView>> sJobUiViewCache;
        static readonly ConditionalCache<IEnumerable<FilterUiView>> sJobsFilterViewCache;
        static readonly ConditionalCache<IEnumerable<FilterUiView>> sEntriesFilterViewCache;
        static readonly ConditionalCache<IEnumerable<FilterUiView>> sPayPeriodsFilterViewCache;
        /// <summary>
        /// Sort order of the last GetJobs factory run, which the jobs condition lambda compares
        /// against.
        /// </summary>
        static UiModelJobSortOrder sCachedJobSortOrder;
        /// <summary>
        /// Set only when a Nearest sort actually ran with a location, otherwise null. A null value
        /// makes the next Nearest request rebuild the list.
        /// </summary>
        static Coordinate2D? sCoordinateWhenLastSorted;
        /// <summary>
        /// Lets the first GetJobs factory run hand its list to AppContext.HandleNotifications once,
        /// and no later run does.
        /// </summary>
        static bool sFirstTimeLoadingUi;

        static HoursTrackerUiModel()
        {
            sTimeWorkedEntryUiViewCache = new ConcurrentDictionary<int, IEnumerable<TimeWorkedEntryUiView>>();
            sTimeWorkedEntryWithJobPayDetailViewsCache = new ConditionalCache<IEnumerable<ITimeWorkedEntryWithJobPayDetailsView>>();
            sAggregatedTimeWorkedEntryUiViewsCache = new ConditionalCache<IEnumerable<AggregatedTimeWorkedEntryUiView>>();
            // Starts as an empty array so the condition's SequenceEqual has a non-null array. A
            // first call with no filters therefore already compares equal.
            sAggregatedTimeWorkedEntryUiViewsCacheFiltersIds = new int[0];
            sGroupedPayPeriodViewsCache = new ConditionalCache<GroupedPayPeriodViews>();
            sGroupedPayPeriodViewsCacheFiltersIds = new int[0];
            sJobUiViewCache = new ConditionalCache<IEnumerable<JobUiView>>();
            sFirstTimeLoadingUi = true;
            sJobsFilterViewCache = new ConditionalCache<IEnumerable<FilterUiView>>();
            sEntriesFilterViewCache = new ConditionalCache<IEnumerable<FilterUiView>>();
            sPayPeriodsFilterViewCache = new ConditionalCache<IEnumerable<FilterUiView>>();
            // Any AppScope post clears every cache through BurnToGround. Any FilterTypeMessage
            // post clears only the three filter caches, whatever the message says.
            NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted(new object(), InvalidateCachedUiModels);
            NotificationCenter<FilterTypeMessage>.DefaultCenter.SubscribeToPosted(new object(), InvalidateFilterViews);
        }

        /// <summary>
        /// For Any, the jobs condition lambda is always true, so a stored job list is reused
        /// whatever order it was built in.
        /// </summary>
        public static Task<IEnumerable<JobUiView>> JobsAnyOrder => GetJobs(UiModelJobSortOrder.Any);

        public static Task<IEnumerable<JobUiView>> JobsAtoZ => GetJobs(UiModelJobSortOrder.AtoZ);

        public static FilterUiView GetFilter(int filterId, FilterType filterType)
        {
            // Blocks on the filter task. SingleOrDefault returns null when no filter has the id
            // and throws if two filters share it.
            return GetFilters(filterType).Result.SingleOrDefault(fuv => fuv.Filter.FilterId == filterId);
        }

        /// <summary>
        /// Each filter type has its own cache. ToList materialises the views so the stored value is
        /// not enumerated lazily against the facade again.
        /// </summary>
        public static Task<IEnumerable<FilterUiView>> GetFilters(FilterType filterType)
        {
            switch (filterType)
            {
                case FilterType.Jobs:
                    return sJobsFilterViewCache.GetCachedValue(
                        () => SharedFilterFacade.SharedInstance.GetJobFilters().Select(jfr => new FilterUiView(jfr, filterType)).ToList());

                case FilterType.Entries:
                    return sEntriesFilterViewCache.GetCachedValue(
                        () => SharedFilterFacade.SharedInstance.GetEntryFilters().Select(tfr => new FilterUiView(tfr, filterType)).ToList());

                case FilterType.PayPeriods:
                    return sPayPeriodsFilterViewCache.GetCachedValue(
                        () => SharedFilterFacade.SharedInstance.GetPayPeriodFilters().Select(tfr => new FilterUiView(tfr, filterType)).ToList());

                default:
                    throw new ArgumentOutOfRangeException("filterType");
            }
        }

        /// <summary>
        /// Nearest has no case here and would reach the throwing default, but GetJobs asks the
        /// facade for JobSort.Any instead of calling this for Nearest.
        /// </summary>
        static JobSort GetJobSortFromUiModelJobSortOrder(UiModelJobSortOrder uiModelJobSortOrder)
        {
            switch (uiModelJobSortOrder)
            {
                case UiModelJobSortOrder.AtoZ:
                    return JobSort.AtoZ;
                case UiModelJobSortOrder.RecentlyActiveFirst:
                    return JobSort.RecentlyActiveFirst;
                case UiModelJobSortOrder.ZtoA:
                    return JobSort.ZtoA;
                case UiModelJobSortOrder.Any:
                    return JobSort.Any;
                default:
                    throw new ArgumentOutOfRangeException("uiModelJobSortOrder", uiModelJobSortOrder.ToString());
            }
        }

        /// <summary>
        /// Only a Nearest sort can need reordering. A missing previous coordinate forces it, and an
        /// unknown current location suppresses it.
        /// </summary>
        public static bool NeedToReorderJobsByNearestDueToLocationChange(UiModelJobSortOrder sortOrder, Coordinate2D? coordinate)
        {
            if (sortOrder != UiModelJobSortOrder.Nearest)
                return false;

            // Same sort order but we have no previous location to sort by
            if (!coordinate.HasValue)
                return true;

            // Empty current coordinate
            if (LocationTrackerReceiver.CurrentLocation == null)
                return false;

            // Worked case: if the location has moved 30 since the last sort this returns false,
            // and if it has moved 80 it returns true. The distance is in whatever unit DistanceTo
            // returns.
            return coordinate.Value.DistanceTo(LocationTrackerReceiver.CurrentLocation.Coordinate) > 50; // Re-sort the jobs by nearest first once the location has moved far enough
        }

        /// <summary>
        /// Uses the coordinate stored by the last Nearest sort and serves the jobs condition
        /// lambda.
        /// </summary>
        static bool NeedToReorderJobsByNearestDueToLocationChange(UiModelJobSortOrder sortOrder)
        {
            return NeedToReorderJobsByNearestDueToLocationChange(sortOrder, sCoordinateWhenLastSorted);
        }

        public static Task<IEnumerable<JobUiView>> GetJobs(UiModelJobSortOrder sortOrder)
        {
            // The condition reuses the stored list when the order is Any, or when the order
            // matches sCachedJobSortOrder and a Nearest list has not gone stale by location.
            // Example: a stored AtoZ list asked for ZtoA gives false, so the factory runs again.
            return sJobUiViewCache.GetCachedValue(
                () =>
                    {
                        // Get Jobs
                        var result = sortOrder == UiModelJobSortOrder.Nearest
                          ? SharedJobFacade.SharedInstance.GetExistingJobs(JobSort.Any)
                          : SharedJobFacade.SharedInstance.GetExistingJobs(GetJobSortFromUiModelJobSortOrder(sortOrder));

                        // Running and idle jobs are wrapped and sorted separately. The idle ones
                        // are appended afterwards, so every running job comes before every idle
                        // job.
                        var jobViews = result.RunningJobViews.Select(j => new JobUiView(j)).ToList();
                        var completedJobViews = result.IdleJobs.Select(j => new JobUiView(j)).ToList();
               
                        // Load current location (can be null)
                        var currentLocationTask = LocationTrackerReceiver.GetCurrentLocation();
                        var hasCurrentLocation = false;

                        if (sortOrder == UiModelJobSortOrder.Nearest)
                        {
                            // Waits at most 500 ms for a location. On a timeout or a null result
                            // the list keeps the facade's Any order and the stored coordinate is
                            // cleared.
                            hasCurrentLocation = currentLocationTask != null && currentLocationTask.Wait(500) && currentLocationTask.Result != null;
                        }

                        // Sort By Job Sort Order
                        if ((sortOrder == UiModelJobSortOrder.Nearest) && hasCurrentLocation)
                        {
                            // Stored so later calls can measure how far the device has moved since
                            // this sort.
                            sCoordinateWhenLastSorted = currentLocationTask.Result.Coordinate;
                            LocationTrackerReceiver.SortJobsNearestThenAZ(jobViews);
                            LocationTrackerReceiver.SortJobsNearestThenAZ(completedJobViews);
                        }
                        else
                        {
                            // Clearing the coordinate makes the next Nearest request fail the
                            // condition and retry the location lookup.
                            sCoordinateWhenLastSorted = null;
                        }


                        // Merge completed jobs
                        jobViews.AddRange(completedJobViews);


                        var returnValue = jobViews;


                        // Snapshot the state of the query that we ran
                        sCachedJobSortOrder = sortOrder;

                        // Runs before the value is returned, so the notification handling sees the
                        // full merged list of running and idle jobs.
                        if (sFirstTimeLoadingUi)
                        {
                            sFirstTimeLoadingUi = false;
                            AppContext.HandleNotifications(returnValue);
                        }

                        return returnValue.AsEnumerable();
                    },

                // Invalidate when the sort order changes, or if this is a nearest to distance type query and the location has changed
                () => sortOrder == UiModelJobSortOrder.Any || (sCachedJobSortOrder == sortOrder && !NeedToReorderJobsByNearestDueToLocationChange(sortOrder)));
        }

        /// <summary>
        /// The message contents are ignored, and all three filter caches are dropped together.
        /// </summary>
        static void InvalidateFilterViews(object sender, NotificationCenterEventArgs<FilterTypeMessage> args)
        {
            sJobsFilterViewCache.InvalidateValue();
            sEntriesFilterViewCache.InvalidateValue();
            sPayPeriodsFilterViewCache.InvalidateValue();
        }

        static void InvalidateCachedUiModels(object sender, NotificationCenterEventArgs<AppScope> e)
        {
            BurnToGround();
        }

        /// <summary>
        /// Clears the caches but leaves the recorded sort order, styles and filter ids as they are.
        /// Each next request rebuilds from the facades, and those fields are overwritten then.
        /// </summary>
        static void BurnToGround()
        {
            sTimeWorkedEntryUiViewCache.Clear();

            // InvalidateValue TimeWorkedEntryWithJobPayDetailViews
            sTimeWorkedEntryWithJobPayDetailViewsCache.InvalidateValue();

            // InvalidateValue AggregatedTimeWorkedEntryUiViews
            sAggregatedTimeWorkedEntryUiViewsCache.InvalidateValue();

            // InvalidateValue GroupedPayPeriodViews
            sGroupedPayPeriodViewsCache.InvalidateValue();

            // InvalidateValue JobViews
            sJobUiViewCache.InvalidateValue();

            // InvalidateValue Filter Views
            sJobsFilterViewCache.InvalidateValue();
            sEntriesFilterViewCache.InvalidateValue();
            sPayPeriodsFilterViewCache.InvalidateValue();
        }

        /// <summary>
        /// Looks in three places in turn: the per-job dictionary, then the all-entries cache
        /// filtered in memory if it holds a value, and finally a background facade query for this
        /// job alone.
        /// </summary>
        public static Task<IEnumerable<TimeWorkedEntryUiView>> GetTimeWorkedEntriesForJob(Job job, CancellationToken cancellationToken)
        {
            IEnumerable<TimeWorkedEntryUiView> cachedValue;
            if (sTimeWorkedEntryUiViewCache.TryGetValue(job.JobId, out cachedValue))
                return Task.FromResult(cachedValue);

            var twewjpdvs = sTimeWorkedEntryWithJobPayDetailViewsCache.ValueIfAvailable;
            if (twewjpdvs != null)
            {
                // JobId is read through IEntryJobInfo, so only entries whose job id matches are
                // kept.
                var twevs = twewjpdvs.Where(v => ((IEntryJobInfo) v).JobId == job.JobId)
                    .Select(a => new TimeWorkedEntryUiView(a)).ToList();

                // TryAdd keeps whichever list was stored first if two callers race for the same
                // job.
                sTimeWorkedEntryUiViewCache.TryAdd(job.JobId, twevs);

                // Return
                return Task.FromResult(twevs.AsEnumerable());
            }

            return Task.Run<IEnumerable<TimeWorkedEntryUiView>>(() =>
                             {
                                 var twes = SharedTimeEntryFacade.SharedInstance.GetTimeEntryViewsForJob(job, cancellationToken);

                                 var timeWorkedEntryUiViews = twes.Select(twe => new TimeWorkedEntryUiView(twe)).ToList();

                                 // A cancelled load is neither cached nor returned, so the task
                                 // yields null and the next call queries again.
                                 if (!cancellationToken.IsCancellationRequested)
                                 {
                                    sTimeWorkedEntryUiViewCache.TryAdd(job.JobId, timeWorkedEntryUiViews);
                                    return timeWorkedEntryUiViews.AsEnumerable();
                                 }

                                 return null;
                             });
        }

        /// <summary>
        /// When a job list is cached, only that list is searched, and an id missing from it returns
        /// null without asking the facade.
        /// </summary>
        public static JobUiView GetJob(int jobId)
        {
            var jobs = sJobUiViewCache.ValueIfAvailable;
            if (jobs != null)
            {
                var job = jobs.SingleOrDefault(juv => juv.Job.JobId == jobId);
                return job;    
            }

            var j = SharedJobFacade.SharedInstance.GetRunningJobView(jobId);


            // A job with a remote id is replaced by the first job the facade finds for that remote
            // id.
            if (j.Job.RemoteJobId().HasValue)
                return new JobUiView(SharedJobFacade.SharedInstance.GetFirstJobByRemoteJobId(j.Job));

            return new JobUiView(j);
        }

        /// <summary>
        /// Clears every cache, then asks both the .NET and the Java runtime to collect garbage.
        /// </summary>
        public static void LowMemory()
        {
            AndroidLog.Warn("HoursTrackerUiModel", "Invalidating all Ui stuff due to low memory");

            BurnToGround();

            GC.Collect();
            Java.Lang.JavaSystem.Gc();
        }
       
        public static TimeWorkedEntryUiView GetTimeWorkedEntry(int jobId, int timeWorkedEntryId, CancellationToken cancellationToken)
        {
            // Resolves the job through GetJob and blocks on its entry task. A cancelled load gives
            // null entries, so this returns null.
            var timeWorkedEntries = GetTimeWorkedEntriesForJob(GetJob(jobId).Job, cancellationToken).Result;
            if (timeWorkedEntries != null)
                return timeWorkedEntries.SingleOrDefault(twe => twe.TimeWorkedEntryView.TimeWorkedEntryId == timeWorkedEntryId);

            return null;
        }

        /// <summary>
        /// Loads every entry with its job pay details. The list is materialised, and a cancelled
        /// load yields null.
        /// </summary>
        public static Task<IEnumerable<ITimeWorkedEntryWithJobPayDetailsView>> GetAllTimeWorkedEntryWithJobPayDetailsViews(CancellationToken cancellationToken)
        {
            return sTimeWorkedEntryWithJobPayDetailViewsCache.GetCachedValue(
                () =>
                {
                    var twewpdv = SharedTimeEntryFacade.SharedInstance.GetAllTimeEntryWithJobPayDetailsViews(cancellationToken).ToList();
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        return twewpdv;
                    }
                    return null;
                });
        }

        /// <summary>
        /// Filters are applied in sequence, each wrapping the previous result: for filters [A, B]
        /// the result is B.Apply(A.Apply(query)). With no filters the query is returned unchanged.
        /// </summary>
        static IEnumerable<TItemType> AppendFilters<TItemType>(IEnumerable<TItemType> query, IEnumerable<EntryFilter> filters) where TItemType : class, ITimeEntry
        {
            if (filters.Any())
            {
                return filters.Aggregate(query, (current, filter) => filter.Apply(current));
            }
            return query;
        }

        /// <summary>
        /// Not cached. The final Select is lazy, so UI views are created only as the caller
        /// enumerates.
        /// </summary>
        public static async Task<IEnumerable<TimeWorkedEntryUiView>> GetFilteredTimeEntryViews(IEnumerable<EntryFilter> filters, CancellationToken cancellationToken)
        {
            CultureRetainer.SetCurrentThreadCulture();
            var timeWorkedEntryWithJobPayDetailViews = AppendFilters(await HoursTrackerUiModel.GetAllTimeWorkedEntryWithJobPayDetailsViews(cancellationToken), filters);

            if (cancellationToken.IsCancellationRequested)
                return null;

            return timeWorkedEntryWithJobPayDetailViews.Select(twe => new TimeWorkedEntryUiView(twe));
        }

        public static Task<IEnumerable<AggregatedTimeWorkedEntryUiView>> GetAggregatedTimeEntryViews(AggregationStyle aggregationStyle, IEnumerable<EntryFilter> filters, CancellationToken cancellationToken)
        {
            // The condition compares filter ids in order, so filters [3, 7] cached and [7, 3]
            // requested give false and a rebuild even though the set is the same.
            return sAggregatedTimeWorkedEntryUiViewsCache.GetCachedValue(
                () =>
                {
                    CultureRetainer.SetCurrentThreadCulture();
                    // Blocks inside the factory on the shared all-entries cache, so all
                    // aggregations and groupings reuse one entry load.
                    var timeWorkedEntryWithJobPayDetailViews = AppendFilters(HoursTrackerUiModel.GetAllTimeWorkedEntryWithJobPayDetailsViews(cancellationToken).Result, filters);

                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    var atwevs = SharedTimeEntryFacade.SharedInstance.AggregateTimeEntryWithJobPayDetailsViews(aggregationStyle, timeWorkedEntryWithJobPayDetailViews).Select(x => new AggregatedTimeWorkedEntryUiView(x)).ToList();
                    // Collects garbage once the aggregation has been built from the filtered
                    // entries.
                    GC.Collect();

                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Style and filter ids are recorded only for a load that was not
                        // cancelled, so a cancelled run leaves the previous parameters in place.
                        sAggregatedTimeWorkedEntryUiViewsCacheAggregationStyle = aggregationStyle;
                        sAggregatedTimeWorkedEntryUiViewsCacheFiltersIds =
                            filters.Select(f => f.FilterId).ToArray();

                        return atwevs;
                    }
                    
                    return null;
                },
                () => sAggregatedTimeWorkedEntryUiViewsCacheFiltersIds.SequenceEqual(filters.Select(f => f.FilterId)) &&
                      sAggregatedTimeWorkedEntryUiViewsCacheAggregationStyle == aggregationStyle);
        }

        /// <summary>
        /// Filters the shared entries, turns them into pay periods, groups them by the requested
        /// style, and flattens the groups into one list of views tagged with their group title.
        /// </summary>
        public static Task<GroupedPayPeriodViews> GetGroupedPayPeriodViews(GroupingStyle groupingStyle, IEnumerable<EntryFilter> filters, CancellationToken cancellationToken)
        {
            return sGroupedPayPeriodViewsCache.GetCachedValue(
                () =>
                {
                    CultureRetainer.SetCurrentThreadCulture();
                    var timeWorkedEntryWithJobPayDetailViews = AppendFilters(HoursTrackerUiModel.GetAllTimeWorkedEntryWithJobPayDetailsViews(cancellationToken).Result, filters);

                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    var gpps = new List<PayPeriodUiView>();

                    // Create PayPeriods from results
                    PayPeriodSummary payPeriod;
                    DateTime today;
                    // Besides the pay periods, the facade hands back today's date through an out
                    // parameter, and that date goes into the result.
                    var payPeriods = SharedPayPeriodFacade.SharedInstance.PayPeriodsForTimeWorkedEntryWithJobPayDetailsViews(timeWorkedEntryWithJobPayDetailViews, out payPeriod, out today);

                    var groupedPayPeriods = SharedPayPeriodFacade.SharedInstance.GroupPayPeriods(groupingStyle, payPeriods);

                    foreach (var ppg in groupedPayPeriods)
                    {
                        // Job grouping titles each group with the job name, and any other style
                        // uses the group's date as formatted by DateFormatter.
                        var groupTitle = (ppg.GroupingStyle == GroupingStyle.Job) ? ppg.JobName : DateFormatter.DisplayStringFromDate(ppg.Date);

                        foreach (var twpp in ppg.PayPeriods)
                        {
                            // Every pay period in a group gets the same title, so the UI can
                            // rebuild the group headers from the flat list.
                            gpps.Add(new PayPeriodUiView(groupTitle, groupingStyle, twpp));
                        }
                    }

                    var gppvs = new GroupedPayPeriodViews(today, gpps.AsEnumerable());
                    GC.Collect();

                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Recorded only when the load was not cancelled, and compared in order by
                        // the condition lambda below.
                        sGroupedPayPeriodViewsCacheFiltersIds = filters.Select(f => f.FilterId).ToArray();
                        sGroupedPayPeriodViewsCachePayPeriodGroupingStyle = groupingStyle;
                        return gppvs;
                    }
                    return null;
                }, 
                () => sGroupedPayPeriodViewsCacheFiltersIds.SequenceEqual(filters.Select(f => f.FilterId)) && sGroupedPayPeriodViewsCachePayPeriodGroupingStyle == groupingStyle);
        }
    }
}
