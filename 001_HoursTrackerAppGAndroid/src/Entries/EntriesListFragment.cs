/*
 * Lists the host activity's time entries and lets the user select several in a contextual action
 * mode to export, tag, delete or edit them. The entries come from the activity, which must
 * implement IEntriesListFragmentController, and are loaded off the UI thread through an operation
 * queue. _displayedData records whether the current list is loaded; save notifications and deletes
 * clear it so that CheckEntries queues a fresh load. The selection is held as entry objects,
 * unique by TimeWorkedEntryId. It survives recreation as an id array in the saved state and is
 * reapplied to the rows after each load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using HoursTrackerApp.GAndroid.Model;

using Payload;

namespace HoursTrackerApp.GAndroid.Entries
{
	public class EntriesListFragment : HoursTrackerApp.GAndroid.HoursTrackerListFragment,
		Android.Widget.AbsListView.IMultiChoiceModeListener, Android.Views.ActionMode.ICallback,
		IActionModeFragment, IEditTagsDialogFragmentController
	{
		/// <summary>
		/// Shared by all instances: each new instance removes the sticky registration of the one
		/// before it and then takes its place. On the first construction this is null.
		/// </summary>
		private static object _lastInstance;
		private ActionMode _actionMode;
		/// <summary>
		/// Replaced by ResetData after each save, so the tag names are read again the first time
		/// they are used after a change.
		/// </summary>
		private Lazy<string[]> _tags;
		private IEntriesListFragmentController _controller;
		/// <summary>
		/// Reloads go through this queue; CheckEntries cancels pending work before it enqueues, so
		/// only the newest reload should run its body.
		/// </summary>
		private readonly CultureOperationQueue _saveOperationQueue = CultureRetainingOperationQueueFactory.Create();
		bool _displayJobNames = false;
		/// <summary>
		/// False means the adapter does not yet hold the current entries. It is set true only on
		/// the UI thread, once a reload has filled the adapter.
		/// </summary>
		bool _displayedData = false;
		EntriesListAdapter _entriesAdapter;
		SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView> _entriesSummarizingAdapter;
		/// <summary>
		/// Guards the reset of _displayedData by notifications on other threads against
		/// CheckEntries testing the flag and queuing a reload.
		/// </summary>
		readonly object _syncObject = new object();
		/// <summary>
		/// Holds at most one view per TimeWorkedEntryId, because OnItemCheckedStateChanged adds an
		/// entry only when its id is absent.
		/// </summary>
		readonly List<TimeWorkedEntryUiView> _selectedEntries = new List<TimeWorkedEntryUiView>();
		/// <summary>
		/// Restored by ReloadDataAndItemState once the entries are shown; while loading,
		/// CheckEntries blanks the empty text instead.
		/// </summary>
		string _emptyText = StringTable.GetText(39952);

		protected EntriesListFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			NotificationCenter<AppScope>.DefaultCenter.RemoveSticky(_lastInstance);
			_lastInstance = this;
		}

		public EntriesListFragment()
		{
			NotificationCenter<AppScope>.DefaultCenter.RemoveSticky(_lastInstance);
			_lastInstance = this;
		}

		public bool DisplayJobNames
		{
			get { return _displayJobNames; }
			// The adapter exists only after OnCreate, so a value set earlier is stored and then
			// copied into the adapter when OnCreate builds it.
			set
			{
				_displayJobNames = value;
				if (_entriesSummarizingAdapter != null)
					_entriesAdapter.DisplayJobNames = value;
			}
		}

		public void FinishActionMode()
		{
			if (_actionMode != null)
				_actionMode.Finish();
		}

		public string EmptyTextToUse
		{
			get { return _emptyText; }
			set { _emptyText = value; }
		}

		/// <summary>
		/// Offers every known entry tag name as a user tag, with both other sets empty. Reading
		/// _tags.Value may block while the names load.
		/// </summary>
		public UserAndSystemTagSet GetTags()
		{
			return new UserAndSystemTagSet(
				new TagSet(
					new HashSet<string>(_tags.Value),
					new HashSet<string>(),
					new HashSet<string>()));
		}

		public void SetSelectedTags(HashSet<string> selectedTags, HashSet<string> selectedSystemTags_discarded)
		{
			// An empty selection saves nothing, but the tag cache is still reset and the action
			// mode is still closed.
			if (selectedTags.Count > 0)
			{ // Add tags to all selected entries
				// Listening is suspended during the loop of saves and restored once every selected
				// entry has been saved.
				NotificationCenter<AppScope>.DefaultCenter.Unsubscribe(this);
				foreach (var selectedEntry in _selectedEntries)
				{
					var timeEntry = SharedTimeEntryFacade.SharedInstance.GetTimeWorkedEntry(selectedEntry.TimeWorkedEntryView.TimeWorkedEntryId);
					if (timeEntry.TagNames == null)
						timeEntry.TagNames = new HashSet<string>();
					CollectionExtensions2.AddRange(timeEntry.TagNames, selectedTags);
					SharedTimeEntryFacade.SharedInstance.SaveEntry(timeEntry);
				}
				NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted(this, OnSaveOperationCompleted);
				Toast.MakeText(Activity, String.Format(StringTable.GetText(23264), _selectedEntries.Count, StringExtensions.Pluralize(StringTable.GetText(19775), _selectedEntries.Count, StringTable.GetText(19786))), ToastLength.Short).Show();
			}
			// Clears the cached tag names so that the newly added tags appear the next time they
			// are read.
			ResetData();
			FinishActionMode();
		}

		/// <summary>
		/// Returns true for every item, including ids that match no case.
		/// </summary>
		public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.action_export:
					ExportData(_selectedEntries.ToArray());
					break;
				case Resource.Id.action_tagger:
					// The dialog reads its tags through GetTags and reports the user's choice back
					// through SetSelectedTags.
					new EditTagsDialogFragment().Show(FragmentManager, StringTable.GetText(23344));
					break;
				case Resource.Id.action_delete:
					var builder = new AlertDialog.Builder(Activity);
					builder.SetTitle(StringTable.GetText(19163));
					builder.SetMessage(StringTable.GetText(39655));
					builder.SetNegativeButton(StringTable.GetText(7903), delegate { });
					// The array is copied only when the user confirms. Cancelling leaves the
					// selection and the action mode as they are.
					builder.SetPositiveButton(StringTable.GetText(19358), delegate { DeleteTimeEntry(_selectedEntries.ToArray()); });
					builder.Create().Show();
					break;
				case Resource.Id.action_edit:
					// Single throws unless exactly one entry is selected; OnPrepareActionMode
					// shows this item only in that case.
					var entryToEdit = _selectedEntries.Single();
					StartActivity(EditTimeEntryActivity.CreateIntent(Activity, jobId: entryToEdit.TimeWorkedEntryView.JobId, entryId: entryToEdit.TimeWorkedEntryView.TimeWorkedEntryId));
					mode.Finish();
					break;
				case Resource.Id.action_select_all:
					SelectAll(_entriesSummarizingAdapter);
					break;
			}
			return true;
		}

		public bool OnCreateActionMode(ActionMode mode, IMenu menu)
		{
			mode.MenuInflater.Inflate(Resource.Menu.time_entry_options_actions, menu);
			mode.Title = StringTable.GetText(19371);
			UpdateActionModeSubtitle(mode);
			_actionMode = mode;
			return true;
		}

		public void OnDestroyActionMode(ActionMode mode)
		{
			_actionMode = null;
			_selectedEntries.Clear();
		}

		public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
		{
			menu.FindItem(Resource.Id.action_export).SetVisible(_selectedEntries.Any());

			var idsVisibleWhenSingleSelection = new[] { 
				Resource.Id.action_edit,
			};
			foreach (var idToSetVisible in idsVisibleWhenSingleSelection)
			{
				// With two selected entries, export stays visible and edit is hidden.
				menu.FindItem(idToSetVisible).SetVisible(_selectedEntries.Count == 1);
			}

			return true;
		}

		/// <summary>
		/// The ListView calls this for taps and for every SetItemChecked call, including those made
		/// by SelectAll and by the state restore after a reload.
		/// </summary>
		public void OnItemCheckedStateChanged(ActionMode mode, int position, long id, bool itemChecked)
		{
			// Positions with no entry (null) leave the selection unchanged.
			var timeWorkedEntryUiView = _entriesSummarizingAdapter[position];
			if (timeWorkedEntryUiView == null)
				return;
			// Matching by id keeps a row that shares an id with one already selected from adding a
			// second copy.
			var selectedEntry = _selectedEntries.SingleOrDefault(c => c.TimeWorkedEntryView.TimeWorkedEntryId == timeWorkedEntryUiView.TimeWorkedEntryView.TimeWorkedEntryId);

			if (!itemChecked)
			{
				if (selectedEntry != null)
					_selectedEntries.Remove(selectedEntry);
			}
			else
			{
				if (selectedEntry == null)
					_selectedEntries.Add(timeWorkedEntryUiView);
			}

			UpdateActionModeSubtitle(mode);
			mode.Invalidate();
		}

		public void SelectAll()
		{
			SelectAll(_entriesSummarizingAdapter);
		}

		private void DeleteTimeEntry(TimeWorkedEntryUiView[] timeWorkedEntryUiViews)
		{ // Remove the time entries and refresh the list
			FlurryAgent.LogEvent(StringTable.GetText(19396), new KeyValuePair<string, string>(StringTable.GetText(4960), StringTable.GetText(39760)));
			// The delete runs on a worker thread, so the UI work after it must be posted back with
			// RunOnUiThread.
			Task.Run(() =>
			{
				NotificationCenter<AppScope>.DefaultCenter.RemoveSticky(this);
				SharedTimeEntryFacade.SharedInstance.DeleteTimeEntries(timeWorkedEntryUiViews.Select(x => x.TimeWorkedEntryView));
				NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted(this, OnSaveOperationCompleted);
				// Finishing the mode calls OnDestroyActionMode, which empties _selectedEntries.
				// CheckEntries skips reloading while any entry is selected, so the order of these
				// steps matters.
				Activity.RunOnUiThread(() =>
				{
					// Finish the action mode so it doesn't highlight some of the list items when the list gets refreshed
					FinishActionMode();
					_displayedData = false;
					CheckEntries();
				});
			});
		}

		/// <summary>
		/// May run on any thread. When the fragment is not resumed and visible, the cleared flag
		/// makes the CheckEntries in OnResume reload instead.
		/// </summary>
		void OnSaveOperationCompleted(object sender, NotificationCenterEventArgs<AppScope> args)
		{
			lock (_syncObject)
			{
				_displayedData = false;
				ResetData();
			}
			if (IsResumed && IsVisible)
				Activity.RunOnUiThread(delegate { CheckEntries(); });
		}

		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Throws InvalidCastException if the host activity does not implement the controller
			// interface.
			_controller = (IEntriesListFragmentController)Activity;
			NotificationCenter<AppScope>.DefaultCenter.RemoveSticky(this);
			NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted(this, OnSaveOperationCompleted);
			// Saved ids are matched against the controller's entries, which blocks until they are
			// loaded.
			ResetData();

			// See if data was saved indicating time entries were selected
			if (savedInstanceState != null)
			{
				var savedSelectedPositions = savedInstanceState.GetIntArray(StringTable.GetText(19497));
				if (savedSelectedPositions != null && savedSelectedPositions.Length > 0)
				{ // Get the time entries from the controller
					_selectedEntries.Clear();
					// Saved values are entry ids, not list positions, so the join matches them
					// against TimeWorkedEntryId. Ids no longer present are dropped, and an id
					// shared by several rows adds the first of them, as a tap does. This blocks on
					// the controller's entries during OnCreate.
					_selectedEntries.AddRange(_controller.GetEntries().Result.Join(savedSelectedPositions, k => k.TimeWorkedEntryView.TimeWorkedEntryId, k => k, (timeWorkedEntryUiView, j) => timeWorkedEntryUiView).GroupBy(k => k.TimeWorkedEntryView.TimeWorkedEntryId).Select(g => g.First()));
				}
			}

			SetHasOptionsMenu(true);
			// The adapters are built only once per instance, so a repeated OnCreate keeps the
			// existing list adapter.
			if (_entriesSummarizingAdapter == null)
			{
				_entriesAdapter = new EntriesListAdapter(base.Activity);
				_entriesAdapter.DisplayJobNames = DisplayJobNames;
				_entriesSummarizingAdapter = new SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView>(base.Activity, _entriesAdapter, Resource.Layout.TotalListItem, false);
				this.ListAdapter = _entriesSummarizingAdapter;
			}
		}

		private void ResetData()
		{
			// PublicationOnly lets threads that race on the first read each run the query; only
			// one result is kept and returned to all of them.
			_tags = new Lazy<string[]>(() => AppContext.SharedDataManager.GetEntryTagNames(), LazyThreadSafetyMode.PublicationOnly); // This can take a little bit of time
		}

		public override void OnViewCreated(View view, Android.OS.Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			ListView.SetMultiChoiceModeListener(this);
			ListView.ChoiceMode = ChoiceMode.MultipleModal;

			// Runs again in OnResume. When the entries are already displayed and the flag has not
			// been cleared, both calls only start the delayed hide check.
			CheckEntries();
		}

		public override void OnListItemClick(ListView l, View v, int position, long id)
		{
			base.OnListItemClick(l, v, position, id);
			var clickedRow = _entriesSummarizingAdapter[position];
			var intent = new Intent(Activity, typeof(TimeEntryDetailActivity)).SetFlags(ActivityFlags.ClearTop)
				.PutExtra(StringTable.GetText(39799), clickedRow.TimeWorkedEntryView.JobId)
				.PutExtra(StringTable.GetText(39856), clickedRow.TimeWorkedEntryView.TimeWorkedEntryId);
			StartActivity(intent);
		}

		public override void OnResume()
		{
			base.OnResume();

			CheckEntries();
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);
			inflater.Inflate(Resource.Menu.time_entry_options_list_fragment, menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Resource.Id.action_export)
			{
				var intent = HoursTrackerApp.GAndroid.ExportData.ExportDataActivity.CreateIntent(Activity, _controller.GetEntries().Result.Select(c => c.TimeWorkedEntryView.TimeWorkedEntryId));
				StartActivity(intent);
			}
			return base.OnOptionsItemSelected(item);
		}

		private void CheckEntries()
		{
			// Until the controller reports entries, nothing is loaded. A later OnResume or save
			// notification calls this again.
			if (!_controller.AreEntriesAvailable)
				return;

			if (!_displayedData)
			{
				// Blanks the empty text while loading, so the list does not show the empty message
				// before any data has arrived.
				SetEmptyText("");
			}

			// A little debounce code helps reduce the display of the hud so fast calls to the table(like creating time entry)
			// don't have the might of the hud
			Task.Run(() => { 
				// Example: a reload that finishes 200 ms after the request has set _displayedData
				// before this wakes, so the list is never hidden.
				Thread.Sleep(500);
				HideListShownAfterSlightDelay();
			});

			lock (_syncObject)
			{
				if (_entriesSummarizingAdapter != null && !_displayedData)
				{ // Get the time entries from the controller
					var reloadOperation = new OperationContext(ReloadDataAndItemState, default(CancellationToken));

					// While entries are selected, no reload is queued and _displayedData stays
					// false, so the next call after the selection clears will reload.
					if (_selectedEntries.Count > 0)
					{
						reloadOperation.CancellationToken = new CancellationToken(true);
						return;
					}
					_entriesSummarizingAdapter.NotifyDataSetInvalidated();
					// Drops queued reloads that have not started, so a burst of calls leaves one
					// pending reload.
					_saveOperationQueue.CancelPending();
					var unused = _saveOperationQueue.Enqueue(reloadOperation);
				}
			}
		}

		private void HideListShownAfterSlightDelay()
		{
			Activity.RunOnUiThread(delegate {
				// Hides the list only if the fragment is still resumed and the data has not
				// arrived by the end of the delay.
				if (!IsResumed)
					return;
				if (_displayedData)
					return;

				SetListShown(false);
			});

		}

		/// <summary>
		/// Runs on the queue's thread. Cancellation is checked before the fetch, after the blocking
		/// fetch and again on the UI thread, so a superseded reload stops at whichever point it has
		/// reached.
		/// </summary>
		private void ReloadDataAndItemState(OperationContext operationProgress)
		{
			if (operationProgress.IsCanceled)
				return;
			var entries = _controller.GetEntries().Result; // This could take a while
			if (operationProgress.IsCanceled)
				return;
			Activity.RunOnUiThread(delegate {
				if (operationProgress.IsCanceled)
					return;
				// Several reloads can reach this point. Only the first fills the adapter; the rest
				// see the flag and return.
				if (_displayedData)
					return; // In case this got executed multiple times
				_entriesSummarizingAdapter.SetItems(entries, true);
				_displayedData = true;
				SetListShown(true);
				/*
				 * We need to set the state of the items again because multiple model objects can
				 * refer to the same time entry
				 */
				if (_selectedEntries.Any())
				{ // Check all the entries corresponding to the ids
					// Rows whose id is selected are checked and all other entry rows are
					// unchecked. Each change goes back through OnItemCheckedStateChanged, which
					// leaves the id-unique selection unchanged.
					for (var i = 0; i < _entriesSummarizingAdapter.Count; i++)
					{
						var item = _entriesSummarizingAdapter[i];
						if (item != null)
						{
							if (_selectedEntries.Any(c => c.TimeWorkedEntryView.TimeWorkedEntryId == item.TimeWorkedEntryView.TimeWorkedEntryId))
							{
								if (!ListView.IsItemChecked(i))
									ListView.SetItemChecked(i, true);
							}
							else
							{
								if (ListView.IsItemChecked(i))
									ListView.SetItemChecked(i, false);
							}
						}
					}
				}
				SetEmptyText(_emptyText);
			});
		}

		/// <summary>
		/// Gathers the ids on a worker thread behind a progress dialog. The HashSet collapses
		/// repeated ids.
		/// </summary>
		private void ExportData(TimeWorkedEntryUiView[] selectedEntries)
		{ // Collect the ids of the selected entries and open the export screen
			var progressDialog = new ProgressDialog(Activity);
			progressDialog.SetMessage(StringTable.GetText(19697));
			progressDialog.Show();
			var unused = Task.Run(() =>
			{
				CultureRetainer.SetCurrentThreadCulture();
				var timeWorkedEntryIds = new HashSet<int>();
				foreach (var item in selectedEntries)
				{
					// Dismissing the dialog stops the loop, and the UI callback then returns
					// without opening the export screen.
					if (!progressDialog.IsShowing)
						break;
					timeWorkedEntryIds.Add(item.TimeWorkedEntryView.TimeWorkedEntryId);
				}
				Activity.RunOnUiThread(delegate {
					if (!progressDialog.IsShowing)
						return;
					progressDialog.Dismiss();
					var intent = HoursTrackerApp.GAndroid.ExportData.ExportDataActivity.CreateIntent(Activity, timeWorkedEntryIds);
					StartActivity(intent);
				});
			});
		}

		public override void OnSaveInstanceState(Android.OS.Bundle outState)
		{
			// Stored under the same key that OnCreate reads, as entry ids rather than positions.
			outState.PutIntArray(StringTable.GetText(19497), _selectedEntries.Select(c => c.TimeWorkedEntryView.TimeWorkedEntryId).ToArray());
			base.OnSaveInstanceState(outState);
		}

		/// <summary>
		/// Checks every row that holds an entry, which selects all the entries the list shows.
		/// </summary>
		private void SelectAll(SummarizingEntriesListAdapter<EntriesListAdapter, TimeWorkedEntryUiView> adapter)
		{
			for (var i = 0; i < adapter.Count; i++)
			{
				// Rows with no entry are skipped. Each check reaches OnItemCheckedStateChanged,
				// which fills _selectedEntries.
				if (adapter[i] != null)
					ListView.SetItemChecked(i, true);
			}
		}

		private void UpdateActionModeSubtitle(ActionMode mode)
		{
			if (_selectedEntries == null)
			{
				mode.Subtitle = null;
				return;
			}
			var selectedCount = _selectedEntries.Count;
			// With no selection the subtitle is cleared rather than showing a count of zero.
			if (selectedCount == 0)
			{
				mode.Subtitle = null;
				return;
			}
			// The count fills the format, and Pluralize picks the singular or plural word from the
			// count, so 1 and 3 selected get different words.
			mode.Subtitle = String.Format(StringTable.GetText(39937), selectedCount, StringExtensions.Pluralize(StringTable.GetText(19775), selectedCount, StringTable.GetText(19786)));
		}
	}
}
