/*
 * Shows a list of time-worked entries for one of six list kinds: a single aggregation, an
 * aggregation section, a single pay period, a pay-period section, all entries or all pay periods.
 * The static CreateIntent factories pack the list type, style id, unique id, title text and filter
 * ids into intent extras. OnCreate reads these back from the intent or from saved state, rebuilds
 * the selected filters, wires up the title views and the embedded EntriesListFragment, then starts
 * GetEntries. GetEntries runs the query on a background task that also sets the secondary title,
 * which OnCreate's continuation shows on the UI thread. The activity closes itself when the query
 * finds no entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using NodaTime.Extensions;
using System.Threading.Tasks;
using System.Threading;
using HoursTrackerApp.GAndroid.Model;
using Payload;

namespace HoursTrackerApp.GAndroid.Entries
{
	[Activity(Label = "")]
	public class ListOfEntriesDetailActivity : DataManagerActivity, IEntriesListFragmentController, IEditTagsDialogFragmentController
	{
		/// <summary>
		/// List-type codes stored under the ListType key in intents and saved bundles; GetEntries,
		/// SetSelected and OnCreate all switch on them, so each value must stay distinct.
		/// </summary>
		private const int ListOfEntriesDetailActivityListTypeAggregation = 2;
		private const int ListOfEntriesDetailActivityListTypePayPeriod = 5;
		private const int ListOfEntriesDetailActivityListTypeAllEntries = 3;
		private const int ListOfEntriesDetailActivityListTypeAllPayPeriods = 4;
		private const int ListOfEntriesDetailActivityListTypeSingleAggregation = 0;
		private const int ListOfEntriesDetailActivityListTypeSinglePayPeriod = 1;
		/// <summary>
		/// The same keys serve both intent extras and the saved-state bundle, so OnCreate can
		/// restore from either source with identical names.
		/// </summary>
		private const string ListOfEntriesDetailActivityListType = "ListOfEntriesDetailActivityListType";

		/// <summary>
		/// Holds _primaryListDisplayText, which for section and all-entry lists is the unique id
		/// rather than a job name.
		/// </summary>
		private const string ListOfEntriesDetailActivityJobName = "ListOfEntriesDetailActivityJobName";
		private const string ListOfEntriesDetailActivityUniqueId = "ListOfEntriesDetailActivityUniqueId";
		private const string ListOfEntriesDetailActivityAggregationStyleId = "ListOfEntriesDetailActivityAggregationStyleId";
		private const string ListOfEntriesDetailActivitySelectedFilterIds = "ListOfEntriesDetailActivitySelectedFilterIds";

		/// <summary>
		/// Matched against a view's UniqueId for single lists and against the section text for
		/// section lists; for all-entry lists it is only the title label.
		/// </summary>
		private string _uniqueId;
		private int _listType;
		/// <summary>
		/// Cast to AggregationStyle or GroupingStyle depending on list type; it is int.MinValue
		/// when the intent omits it, as the all-entry factories do.
		/// </summary>
		private int _aggregationStyleId;
		private TextView _title;
		/// <summary>
		/// Written by the background task in GetEntries and read on the UI thread after that task
		/// finishes.
		/// </summary>
		private string _secondaryDisplayText;
		private TextView _secondaryDisplay;

		private EntriesListFragment _entriesList;
		private string _primaryListDisplayText;
		/// <summary>
		/// Cached so that calls made while a query is running share one task instead of starting a
		/// second.
		/// </summary>
		private Task<IEnumerable<TimeWorkedEntryUiView>> _getEntriesTask;
		/// <summary>
		/// Rebuilt by SetSelected and read by the background query.
		/// </summary>
		private readonly List<EntryFilter> _selectedFilters = new List<EntryFilter>();

		public bool AreEntriesAvailable => _uniqueId != null;

		/// <summary>
		/// Once the cached task has completed, a new call re-runs the query, so callers get data
		/// that reflects current filters and stored entries.
		/// </summary>
		public Task<IEnumerable<TimeWorkedEntryUiView>> GetEntries()
		{
			if (_getEntriesTask == null || _getEntriesTask.IsCompleted)
			{
				_getEntriesTask = Task.Run(async () =>
				{
					switch (_listType)
					{
						case ListOfEntriesDetailActivityListTypeSingleAggregation:
							{
								var aggregationStyle = (AggregationStyle)_aggregationStyleId;

								var aggregations = await HoursTrackerUiModel.GetAggregatedTimeEntryViews(aggregationStyle, _selectedFilters, CancellationToken.None);
								// SingleOrDefault throws if two views share the id; no match gives
								// null and the activity closes.
								var selectedInfo = aggregations.SingleOrDefault(cr => cr.UniqueId == _uniqueId);

								if (selectedInfo != null)
								{
									_secondaryDisplayText = selectedInfo.FormattedAggregationDateTime;
									return selectedInfo.UnderlyingViews;
								}

								// Finish runs from a thread-pool thread; the empty sequence still
								// gives callers a completed result.
								Finish();
								return Enumerable.Empty<TimeWorkedEntryUiView>();
							}
						case ListOfEntriesDetailActivityListTypeAggregation:
							{
								var aggregations = await HoursTrackerUiModel.GetAggregatedTimeEntryViews((AggregationStyle)_aggregationStyleId,
									_selectedFilters, CancellationToken.None);
								var entries = new List<TimeWorkedEntryUiView>();
								// Gathers every aggregation whose formatted date text equals the
								// section id, merging their entries into one list.
								foreach (var source in aggregations.Where(cr => cr.FormattedAggregationDateTime == _uniqueId))
								{
									entries.AddRange(source.UnderlyingViews);
								}

								if (entries.Any())
								{
									// The arguments are compared in swapped order, so the newest
									// entry comes first: anchors 09:00 and 10:00 sort as 10:00,
									// 09:00.
									entries.Sort((
											(c, cr) => cr.TimeWorkedEntryView.AnchorDateTimeUtc.CompareTo(c.TimeWorkedEntryView.AnchorDateTimeUtc)));
									_secondaryDisplayText = "Descending Time Order";
									return entries;
								}

								Finish();
								return Enumerable.Empty<TimeWorkedEntryUiView>();
							}
						case ListOfEntriesDetailActivityListTypeSinglePayPeriod:
							{
								// Pay-period lists reuse the style id field as a GroupingStyle.
								var groupingStyle = (GroupingStyle)_aggregationStyleId;

								var aggregations = await HoursTrackerUiModel.GetGroupedPayPeriodViews(groupingStyle, _selectedFilters, CancellationToken.None);
								var selectedInfo = aggregations.PayPeriods.SingleOrDefault(c => c.UniqueId == _uniqueId);

								if (selectedInfo != null)
								{
									var payPeriod = selectedInfo.PayPeriod.Date;
									// Builds the abbreviated day name in the current culture, a
									// space, then the long month-day-year date, e.g. "Mon "
									// followed by the formatted date.
									_secondaryDisplayText = $"{DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(payPeriod.DayOfWeek)} {payPeriod.Date.ToFormattedApplicationStringWithLongMonthDayYear()}";
									return selectedInfo.UnderlyingEntries;
								}

								Finish();
								return Enumerable.Empty<TimeWorkedEntryUiView>();
							}
						case ListOfEntriesDetailActivityListTypePayPeriod:
							{
								var aggregations = await HoursTrackerUiModel.GetGroupedPayPeriodViews((GroupingStyle)_aggregationStyleId, _selectedFilters, CancellationToken.None);
								var entries = new List<TimeWorkedEntryUiView>();
								// Pay-period sections are matched by GroupingDescription, the text
								// the section factory stored as the unique id.
								foreach (var source in aggregations.PayPeriods.Where(cr => cr.GroupingDescription == _uniqueId))
								{
									entries.AddRange(source.UnderlyingEntries);
								}

								if (entries.Any())
								{
									entries.Sort((
											(c, cr) => cr.TimeWorkedEntryView.AnchorDateTimeUtc.CompareTo(c.TimeWorkedEntryView.AnchorDateTimeUtc)));
									_secondaryDisplayText = "Descending Time Order";
									return entries;
								}

								Finish();
								return Enumerable.Empty<TimeWorkedEntryUiView>();
							}
						// Both all-entry kinds run the same query; they differ only in which
						// filter pool SetSelected drew from.
						case ListOfEntriesDetailActivityListTypeAllEntries:
						case ListOfEntriesDetailActivityListTypeAllPayPeriods:
							{
								var entries = new List<TimeWorkedEntryUiView>(await HoursTrackerUiModel.GetFilteredTimeEntryViews(_selectedFilters, CancellationToken.None));

								if (entries.Any())
								{
									entries.Sort((
											(c, cr) => cr.TimeWorkedEntryView.AnchorDateTimeUtc.CompareTo(c.TimeWorkedEntryView.AnchorDateTimeUtc)));
									_secondaryDisplayText = "Descending Time Order";
									return entries;
								}

								Finish();
								return Enumerable.Empty<TimeWorkedEntryUiView>();
							}
						default:
							// Thrown inside Task.Run, so it faults the task rather than the
							// caller; it surfaces through Wait or Result.
							throw new Exception("Unknown list type.");
					}
				});
			}
			return _getEntriesTask;
		}
		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutInt(ListOfEntriesDetailActivityListType, _listType);
			outState.PutInt(ListOfEntriesDetailActivityAggregationStyleId, _aggregationStyleId);
			outState.PutString(ListOfEntriesDetailActivityUniqueId, _uniqueId);
			outState.PutString(ListOfEntriesDetailActivityJobName, _primaryListDisplayText);
			// Only filter ids are saved; SetSelected looks the filter objects up again on restore.
			outState.PutIntArray(ListOfEntriesDetailActivitySelectedFilterIds, _selectedFilters.Select(cr => cr.FilterId).ToArray());
		}

		/// <summary>
		/// Must run after _listType is set, because the list type picks between entry filters and
		/// pay-period filters. An empty id array leaves no filters selected.
		/// </summary>
		private void SetSelected(int[] selectedIds)
		{
			_selectedFilters.Clear();
			if (selectedIds.Any())
			{
				switch (_listType)
				{
					case ListOfEntriesDetailActivityListTypeSingleAggregation:
					case ListOfEntriesDetailActivityListTypeAggregation:
					case ListOfEntriesDetailActivityListTypeAllEntries:
						// Ids with no matching filter in the shared set are dropped without error.
						_selectedFilters.AddRange(SharedFilterFacade.SharedInstance.GetEntryFilters().Where(cr => selectedIds.Contains(cr.FilterId)));
						break;
					case ListOfEntriesDetailActivityListTypeSinglePayPeriod:
					case ListOfEntriesDetailActivityListTypePayPeriod:
					case ListOfEntriesDetailActivityListTypeAllPayPeriods:
						_selectedFilters.AddRange(SharedFilterFacade.SharedInstance.GetPayPeriodFilters().Where(cr => selectedIds.Contains(cr.FilterId)));
						break;
					default:
						throw new Exception("Unknown list type.");
				}
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (savedInstanceState != null)
			{
				_listType = savedInstanceState.GetInt(ListOfEntriesDetailActivityListType);
				_aggregationStyleId = savedInstanceState.GetInt(ListOfEntriesDetailActivityAggregationStyleId);
				_uniqueId = savedInstanceState.GetString(ListOfEntriesDetailActivityUniqueId);
				_primaryListDisplayText = savedInstanceState.GetString(ListOfEntriesDetailActivityJobName);

				SetSelected(savedInstanceState.GetIntArray(ListOfEntriesDetailActivitySelectedFilterIds));
			}
			else
			{
				// int.MinValue is the missing-extra sentinel; the activity closes before any view
				// is set up.
				_listType = Intent.GetIntExtra(ListOfEntriesDetailActivityListType, int.MinValue);
				if (_listType == int.MinValue)
				{
					Finish();
					return;
				}
				_aggregationStyleId = Intent.GetIntExtra(ListOfEntriesDetailActivityAggregationStyleId, int.MinValue);
				_uniqueId = Intent.GetStringExtra(ListOfEntriesDetailActivityUniqueId);

				// Section and all-entry lists use the unique id as the title; single lists use the
				// job name extra.
				switch (_listType)
				{
					case ListOfEntriesDetailActivityListTypeAllEntries:
					case ListOfEntriesDetailActivityListTypeAllPayPeriods:
					case ListOfEntriesDetailActivityListTypeAggregation:
					case ListOfEntriesDetailActivityListTypePayPeriod:
						_primaryListDisplayText = _uniqueId;
						break;
					default:
						_primaryListDisplayText = Intent.GetStringExtra(ListOfEntriesDetailActivityJobName);
						break;
				}

				SetSelected(Intent.GetIntArrayExtra(ListOfEntriesDetailActivitySelectedFilterIds));
			}

			// The layout supplies its own title and secondary title views, so the action bar title
			// is hidden.
			ActionBar.SetDisplayShowTitleEnabled(false);
			ActionBar.SetDisplayHomeAsUpEnabled(true);

			SetContentView(Resource.Layout.FragmentContainerActivityLayout);

			_title = FindViewById<TextView>(Resource.Id.ListOfEntriesDetailTitle);
			_secondaryDisplay = FindViewById<TextView>(Resource.Id.ListOfEntriesDetailSecondaryTitle);
			_entriesList = (EntriesListFragment)FragmentManager.FindFragmentById(Resource.Id.ListOfEntriesDetail_Fragment);

			// Job names are shown only where entries from several jobs can mix: aggregation
			// sections, both all-entry lists, and pay-period sections not grouped by job.
			_entriesList.DisplayJobNames =  _listType == ListOfEntriesDetailActivityListTypeAggregation
				|| _listType == ListOfEntriesDetailActivityListTypeAllEntries
				|| _listType == ListOfEntriesDetailActivityListTypeAllPayPeriods
				|| (_listType == ListOfEntriesDetailActivityListTypePayPeriod && (GroupingStyle)_aggregationStyleId != GroupingStyle.Job);

			_title.Text = _primaryListDisplayText;
			// Cleared until the entries load and the continuation sets the real text.
			_secondaryDisplay.Text = "";

			var getEntriesTask = GetEntries();
			//We need synchronous results for when we call SelectAll since that is when the user can select it in the menu.
			var waitSuccessful = getEntriesTask.Wait(500);
			// The continuation runs whether or not the query succeeded, and it switches to the UI
			// thread because views may only be changed there.
			var continueTask = getEntriesTask.ContinueWith(task =>
			{
				RunOnUiThread(() =>
				{
					if (string.IsNullOrEmpty(_secondaryDisplayText))
					{
						_secondaryDisplay.Visibility = ViewStates.Gone;
					}
					else
					{
						_secondaryDisplay.Visibility = ViewStates.Visible;
						_secondaryDisplay.Text = _secondaryDisplayText;
					}
				});
			});

			// Records a one-time analytics event for this screen.
			FlurryAgent.LogEventOnce("ListDetailView.OnCreate");
		}

		/// <summary>
		/// Tag-dialog controller calls are passed straight to the entries fragment.
		/// </summary>
		public UserAndSystemTagSet GetTags()
		{
			return _entriesList.GetTags();
		}

		/// <summary>
		/// System tags are passed through unchanged.
		/// </summary>
		public void SetSelectedTags(HashSet<string> selectedTags, HashSet<string> selectedSystemTags_discarded)
		{
			_entriesList.SetSelectedTags(selectedTags, selectedSystemTags_discarded);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.ListDetailViewMenu, menu);
			return true;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				// Relies on entries already being loaded, which is why OnCreate waits briefly for
				// the query.
				case Resource.Id.ViewSelectAllButton:
					_entriesList.SelectAll();
					break;
				case Resource.Id.ViewEditButton:
					// Opens the editor on the first entry of the current result, which for the
					// sorted lists is the newest; an empty list does nothing.
					var createTask = GetEntries().ContinueWith(task =>
					{
						if (task.Result.Any())
						{
							// The continuation runs off the UI thread, so starting the activity is
							// moved back to the UI thread.
							RunOnUiThread(() =>
							{
								var entryView = task.Result.First();
							    StartActivity(EditTimeEntryActivity.CreateIntent(this, entryView.TimeWorkedEntryView.JobId,
							        entryView.TimeWorkedEntryView.TimeWorkedEntryId));
                        });
						}
					});
					break;
			}
			// The base handler is still called after the custom cases, so items such as home/up
			// get their default handling.
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// ClearTop is set; the "Descending Time Order" text stored as the unique id becomes the
		/// screen title.
		/// </summary>
		public static Intent CreateAllEntriesIntent(Activity activity, IEnumerable<EntryFilter> filters)
		{
			var intent = new Intent(activity, typeof(ListOfEntriesDetailActivity));
			intent.SetFlags(ActivityFlags.ClearTop);
			intent.PutExtra(ListOfEntriesDetailActivityListType, ListOfEntriesDetailActivityListTypeAllEntries);
			intent.PutExtra(ListOfEntriesDetailActivityUniqueId, "Descending Time Order");
			intent.PutExtra(ListOfEntriesDetailActivitySelectedFilterIds, filters.Select(cr => cr.FilterId).ToArray());

			return intent;
		}

		public static Intent CreateAllPayPeriodsIntent(Activity activity, IEnumerable<EntryFilter> filters)
		{
			var intent = new Intent(activity, typeof(ListOfEntriesDetailActivity));
			intent.SetFlags(ActivityFlags.ClearTop);
			intent.PutExtra(ListOfEntriesDetailActivityListType, ListOfEntriesDetailActivityListTypeAllPayPeriods);
			intent.PutExtra(ListOfEntriesDetailActivityUniqueId, "Descending Time Order");
			intent.PutExtra(ListOfEntriesDetailActivitySelectedFilterIds, filters.Select(cr => cr.FilterId).ToArray());

			return intent;
		}

		/// <summary>
		/// The section description becomes the unique id, which GetEntries matches against
		/// FormattedAggregationDateTime.
		/// </summary>
		public static Intent CreateIntent(Activity activity, AggregatedEntriesSection section, AggregationStyle aggregationStyle, IEnumerable<EntryFilter> filters)
		{
			var intent = new Intent(activity, typeof(ListOfEntriesDetailActivity));
			intent.SetFlags(ActivityFlags.ClearTop);
			intent.PutExtra(ListOfEntriesDetailActivityListType, ListOfEntriesDetailActivityListTypeAggregation);
			intent.PutExtra(ListOfEntriesDetailActivityAggregationStyleId, (int)aggregationStyle);
			intent.PutExtra(ListOfEntriesDetailActivityUniqueId, section.SectionDescription);
			intent.PutExtra(ListOfEntriesDetailActivitySelectedFilterIds,  filters.Select(cr => cr.FilterId).ToArray());
			return intent;
		}
		/// <summary>
		/// The section description is matched later against each pay period's GroupingDescription.
		/// </summary>
		public static Intent CreateIntent(Activity activity, PayPeriodsSection section, GroupingStyle groupingStyle, IEnumerable<EntryFilter> filters)
		{
			var intent = new Intent(activity, typeof(ListOfEntriesDetailActivity));
			intent.SetFlags(ActivityFlags.ClearTop);
			intent.PutExtra(ListOfEntriesDetailActivityListType, ListOfEntriesDetailActivityListTypePayPeriod);
			intent.PutExtra(ListOfEntriesDetailActivityAggregationStyleId, (int)groupingStyle);
			intent.PutExtra(ListOfEntriesDetailActivityUniqueId, section.SectionDescription);
			intent.PutExtra(ListOfEntriesDetailActivitySelectedFilterIds,  filters.Select(cr => cr.FilterId).ToArray());
			return intent;
		}

		/// <summary>
		/// The job name becomes the title, and the view's UniqueId picks out this one aggregation
		/// later.
		/// </summary>
		public static Intent CreateIntent(Activity activity, AggregatedTimeWorkedEntryUiView view, AggregationStyle aggregationStyle, IEnumerable<EntryFilter> filters)
		{
			var intent = new Intent(activity, typeof(ListOfEntriesDetailActivity));
			intent.SetFlags(ActivityFlags.ClearTop);
			intent.PutExtra(ListOfEntriesDetailActivityListType,  ListOfEntriesDetailActivityListTypeSingleAggregation);
			intent.PutExtra(ListOfEntriesDetailActivityJobName,  view.Aggregation.JobName);
			intent.PutExtra(ListOfEntriesDetailActivityAggregationStyleId, (int)aggregationStyle);
			intent.PutExtra(ListOfEntriesDetailActivityUniqueId, view.UniqueId);
			intent.PutExtra(ListOfEntriesDetailActivitySelectedFilterIds,  filters.Select(cr => cr.FilterId).ToArray());
			return intent;
		}
		/// <summary>
		/// The grouping style comes from the view itself rather than from a parameter.
		/// </summary>
		public static Intent CreateIntent(Activity activity, PayPeriodUiView view, IEnumerable<EntryFilter> filters)
		{
			var intent = new Intent(activity, typeof(ListOfEntriesDetailActivity));
			intent.SetFlags(ActivityFlags.ClearTop);
			intent.PutExtra(ListOfEntriesDetailActivityListType,  ListOfEntriesDetailActivityListTypeSinglePayPeriod);
			intent.PutExtra(ListOfEntriesDetailActivityJobName,  view.PayPeriod.JobName);
			intent.PutExtra(ListOfEntriesDetailActivityAggregationStyleId, (int)view.GroupingStyle);
			intent.PutExtra(ListOfEntriesDetailActivityUniqueId, view.UniqueId);
			intent.PutExtra(ListOfEntriesDetailActivitySelectedFilterIds,  filters.Select(cr => cr.FilterId).ToArray());
			return intent;
		}
	}
}
