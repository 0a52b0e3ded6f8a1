/*
 * Lets the user create a new filter of a given FilterType, or edit an existing one, by giving it a
 * name and choosing which user and system tags it includes and excludes. All edits go to a scratch
 * FilterData built by CreateFilter. For an existing filter, the stored one is first copied into
 * that scratch, so the model is unchanged until CancelHit copies the scratch back and AcceptFilter
 * saves it through SharedFilterFacade. GetTags and SetSelectedTags read and replace the tag
 * selection, and the editingIncludeTags flag, set by whichever tag button was pressed, decides
 * which side they work on. The tag sets and that flag are kept in the instance-state bundle across
 * recreation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using HoursTrackerApp.GAndroid.Model;
using prinotix.HoursTracker.Csharp.Portable.Business;
using Payload;
using System.Threading;

namespace HoursTrackerApp.GAndroid.Filters
{
	[Activity (Label = "Edit Filter")]			
	public class EditFilterActivity : DataManagerActivity, IEditTagsDialogFragmentController, IDeleteFilterDialogController
	{
		const string ExtraFilterId = "EditFilterActivity_Extra_FilterId";
		const string ExtraFilterType = "EditFilterActivity_Extra_FilterType";
		/// <summary>
		/// Sentinel filter id meaning "new filter"; IsEditing and the create/edit branches all
		/// compare against it.
		/// </summary>
		const int kNoFilterId = int.MinValue;
		const string JobsIncludedKey = "EditFilterActivity_JobsIncluded";
		const string JobsExcludedKey = "EditFilterActivity_JobsExcluded";
		const string SystemIncludedTagsKey = "EditFilterActivity_SystemIncludedTags";
		const string SystemExcludedTagsKey = "EditFilterActivity_SystemExcludedTags";
		const string EditingIncludeTagsKey = "EditFilterActivity_EditingIncludeTags";

		/// <summary>
		/// Every job and entry tag name, built on first use by InitLazy's factory.
		/// </summary>
		private Lazy<string[]> allProjectsAndCompanies;
		/// <summary>
		/// True while the include side is being edited, false for the exclude side; it picks which
		/// sets SelectedTags and SelectedSystemTags return.
		/// </summary>
		private bool editingIncludeTags;
		private int filterId = kNoFilterId;

		private EditText nameEditText;

		private FilterType filterType;

		private FilterUiView filterView;

		private Button includeFilterBtn;
		private Button excludeFilterBtn;


		public bool IsEditing
		{
			get
			{ 
				return filterId != kNoFilterId;
			}
		}

		/// <summary>
		/// Deletion happens only in DeleteFilter, so there is nothing to undo here.
		/// </summary>
		public void CancelDeleteFilter ()
		{

		}

		/// <summary>
		/// Removes the stored filter by id through the facade method for its type, then closes. An
		/// unknown type throws before Finish runs.
		/// </summary>
		public void DeleteFilter ()
		{
			switch (filterView.FilterType) 
			{
			case FilterType.Jobs:
				SharedFilterFacade.SharedInstance.DeleteJobFilter(filterId);
				break;

			case FilterType.Entries:
				SharedFilterFacade.SharedInstance.DeleteEntryFilter(filterId);
				break;

			case FilterType.PayPeriods:
				SharedFilterFacade.SharedInstance.DeletePayPeriodFilter(filterId);
				break;

			default:
				throw new ArgumentOutOfRangeException ();
			}

			Finish ();
		}

		public string FilterName
		{
			get { return filterView.FilterName; }
		}

		/// <summary>
		/// Offers all job and entry tag names as user tags, with duplicates merged by the HashSet,
		/// and all system-generated names as system tags. The current selection comes from the side
		/// editingIncludeTags points at.
		/// </summary>
		public UserAndSystemTagSet GetTags ()
		{
			var userTags = new TagSet(
				new HashSet<string>(allProjectsAndCompanies.Value), 
				SelectedTags (filterView.Filter),
				null);

			var systemTags = new TagSet (SystemGeneratedTags.SystemGeneratedTagNames, 
				SelectedSystemTags (filterView.Filter),
				null);

			return new UserAndSystemTagSet (userTags, systemTags);
		}

		/// <summary>
		/// Empties the selected sets and refills them in place, so the filter's own sets hold the
		/// new choice. filterView is refreshed before its tag-name text is read for the button
		/// labels.
		/// </summary>
		public void SetSelectedTags (HashSet<string> selectedTags, HashSet<string> selectedSystemTags)
		{
			var tags = SelectedTags (filterView.Filter);
			tags.Clear();
			tags.UnionWith (selectedTags);

			var systemTags = SelectedSystemTags (filterView.Filter);
			systemTags.Clear();
			systemTags.UnionWith (selectedSystemTags);

			filterView.UpdateProperties ();

			includeFilterBtn.Text = filterView.IncludeTagNames;
			excludeFilterBtn.Text = filterView.ExcludeTagNames;
		}


		HashSet<string> SelectedTags(FilterData filter)
		{
			if (editingIncludeTags)
				return filter.IncludeTagNames;
			else 
				return filter.ExcludeTagNames;
		}

		HashSet<string> SelectedSystemTags(FilterData filter)
		{
			if (editingIncludeTags)
				return filter.IncludeSystemTagNames;
			else 
				return filter.ExcludeSystemTagNames;
		}
			
		/// <summary>
		/// Opens the editor on an existing filter; ClearTop drops any activities stacked above an
		/// existing instance.
		/// </summary>
		public static Intent CreateIntent(Context context, int filterId, FilterType filterType)
		{
			var intent = new Intent (context, typeof(EditFilterActivity))
				.SetFlags(ActivityFlags.ClearTop)
				.PutExtra(ExtraFilterId, filterId)
				.PutExtra(ExtraFilterType, (int)filterType);
			return intent;
		}
		/// <summary>
		/// Opens the editor for a new filter by passing the sentinel id.
		/// </summary>
		public static Intent CreateIntent(Context context, FilterType filterType)
		{
			var intent = new Intent (context, typeof(EditFilterActivity))
				.SetFlags(ActivityFlags.ClearTop)
				.PutExtra(ExtraFilterId, kNoFilterId)
				.PutExtra(ExtraFilterType, (int)filterType);
			return intent;
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// A missing id extra falls back to the sentinel, which means create mode; a missing
			// type becomes -1.
			filterId = Intent.GetIntExtra (ExtraFilterId, kNoFilterId);
			filterType = (FilterType)Intent.GetIntExtra (ExtraFilterType, -1);

			SetContentView(Resource.Layout.EditFilterActivity);

			// A new filter gets both Cancel and Save across the full action-bar width. Editing
			// gets only Save, at wrap width.
			if (filterId == kNoFilterId)
			{
				var customView = LayoutInflater.Inflate (Resource.Layout.ActionBarWithButton, null);

				var cancelBtn = customView.FindViewById (Resource.Id.CancelTitleBtn);
				cancelBtn.Click += BackHit;

				var saveBtn = customView.FindViewById (Resource.Id.SaveFilterBtn);
				saveBtn.Click += SaveHit;
				ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom | ActionBarDisplayOptions.ShowTitle | ActionBarDisplayOptions.ShowHome);
				ActionBar.SetCustomView(customView, new ActionBar.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			}
			else
			{
				var customView = LayoutInflater.Inflate (Resource.Layout.ActionBarSaveButton, null);

				var saveBtn = customView.FindViewById (Resource.Id.SaveFilterBtn);
				saveBtn.Click += SaveHit;
				ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom | ActionBarDisplayOptions.ShowTitle | ActionBarDisplayOptions.ShowHome);
				ActionBar.SetCustomView(customView, new ActionBar.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent));

			}

			nameEditText = FindViewById <EditText> (Resource.Id.FilterNameEditText);
			includeFilterBtn = FindViewById <Button>(Resource.Id.IncludeFilterBtn);
			excludeFilterBtn = FindViewById <Button>(Resource.Id.ExcludeFilterBtn);

			// Create a temp filter to edit which we can copy to the filters when hit save, or nuke when we cancel.
			if (filterId == kNoFilterId)
				filterView = new FilterUiView (CreateFilter (), filterType);
			else
			{
				// The stored filter is copied into a fresh object, so edits leave it untouched
				// until saved.
				var filterTuple = HoursTrackerUiModel.GetFilter (filterId, filterType);
				var newFilter = CreateFilter ();
				Copy (filterTuple.Filter, newFilter);
				filterView = new FilterUiView (newFilter, filterType);
			}

			// Restores each tag set from the key OnSaveInstanceState wrote it under, so the key
			// pairings here must match that method's.
			if (savedInstanceState != null)
			{
				filterView.Filter.ExcludeTagNames.Clear();
				filterView.Filter.ExcludeTagNames.UnionWith(savedInstanceState.GetStringArray(JobsIncludedKey));
				filterView.Filter.IncludeTagNames.Clear();
				filterView.Filter.IncludeTagNames.UnionWith(savedInstanceState.GetStringArray(JobsExcludedKey));
				filterView.Filter.IncludeSystemTagNames.Clear();
				filterView.Filter.IncludeSystemTagNames.UnionWith(savedInstanceState.GetStringArray(SystemIncludedTagsKey));
				filterView.Filter.ExcludeSystemTagNames.Clear();
				filterView.Filter.ExcludeSystemTagNames.UnionWith(savedInstanceState.GetStringArray(SystemExcludedTagsKey));
				filterView.UpdateProperties();
				editingIncludeTags = savedInstanceState.GetBoolean(EditingIncludeTagsKey);
			}
			// Must run before the tag dialog can call GetTags, which reads
			// allProjectsAndCompanies.Value.
			InitLazy ();
			ListenToEvents ();
			UpdateUi ();

			if (filterId == kNoFilterId)
				nameEditText.RequestFocus ();
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			MenuInflater.Inflate (Resource.Menu.EditProject, menu);

			// The delete item is shown only when an existing filter is open.
			var deleteProjectMenuItem = menu.FindItem(Resource.Id.DeleteProjectMenuItem)
				.SetVisible(IsEditing);

			return true;
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			if (item.ItemId == Resource.Id.DeleteProjectMenuItem)
			{
				// Only the confirmation dialog is shown here; nothing is deleted at this point.
				var dialogFragment = new DeleteFilterDialogFragment ();
				dialogFragment.Show (FragmentManager, "DeleteFilterDialogFragment");
			}


			return base.OnOptionsItemSelected (item);
		}

		/// <summary>
		/// Jobs filters are EntryRecord and all others are EntryFilter. AcceptFilter casts to these
		/// same types, so the two methods must stay in step.
		/// </summary>
		FilterData CreateFilter ()
		{
			if (filterType != FilterType.Jobs)
				return new EntryFilter ();

			return new EntryRecord();
		}

		void InitLazy()
		{
			// PublicationOnly lets racing threads each run the factory, with the first result
			// kept.
			allProjectsAndCompanies = new Lazy<string[]> (() => 
				{
					return AppContext.SharedDataManager.GetJobTagNames().Concat(AppContext.SharedDataManager.GetEntryTagNames()).ToArray();
				}, LazyThreadSafetyMode.PublicationOnly);
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			SynchNameBackToFilter ();
			// The include and exclude sets go under each other's key names; the restore in
			// OnCreate reads them back with the same swap.
			outState.PutStringArray (JobsIncludedKey, filterView.Filter.ExcludeTagNames.ToArray ());
			outState.PutStringArray (JobsExcludedKey, filterView.Filter.IncludeTagNames.ToArray ());

			outState.PutStringArray (SystemIncludedTagsKey, filterView.Filter.IncludeSystemTagNames.ToArray ());
			outState.PutStringArray (SystemExcludedTagsKey, filterView.Filter.ExcludeSystemTagNames.ToArray ());

			outState.PutBoolean (EditingIncludeTagsKey,  editingIncludeTags);
		}

		void ListenToEvents ()
		{
			includeFilterBtn.Click += IncludeFilterBtnClicked;
			excludeFilterBtn.Click += ExcludedFilterBtnClicked;
		}

		/// <summary>
		/// Overwrites the name and all four tag sets, clearing each first so no stale tags survive.
		/// It is used to load the scratch copy and to write it back.
		/// </summary>
		public void Copy(FilterData fromFilter, FilterData toFilter)
		{
			toFilter.Name = fromFilter.Name;

			toFilter.ExcludeTagNames.Clear ();
			toFilter.ExcludeTagNames.UnionWith (fromFilter.ExcludeTagNames);
            
			toFilter.IncludeTagNames.Clear ();
			toFilter.IncludeTagNames.UnionWith (fromFilter.IncludeTagNames);

			toFilter.IncludeSystemTagNames.Clear();
			toFilter.IncludeSystemTagNames.UnionWith(fromFilter.IncludeSystemTagNames);

			toFilter.ExcludeSystemTagNames.Clear();
			toFilter.ExcludeSystemTagNames.UnionWith(fromFilter.ExcludeSystemTagNames);

		}

		/// <summary>
		/// When editing, Back persists the changes through CancelHit; for a new filter, Back
		/// discards it.
		/// </summary>
		public override void OnBackPressed ()
		{
			if (filterId != kNoFilterId) {
				
				CancelHit();
				Toast.MakeText (ApplicationContext, "Your changes have been saved.", ToastLength.Short).Show ();

			} else {

                ShowNothingChangedToast();
			}
			base.OnBackPressed ();
		}

		private void ShowNothingChangedToast()
		{
			Toast.MakeText(ApplicationContext, "Your changes have been canceled", ToastLength.Short).Show();
		}

		/// <summary>
		/// A name that is empty after trimming shows an alert and keeps the editor open. Otherwise
		/// the filter is persisted and the editor closes.
		/// </summary>
		void SaveHit(object sender, EventArgs e)
		{ 
			SynchNameBackToFilter();

			if (String.IsNullOrWhiteSpace(filterView.Filter.Name))
			{
				// Show an error.
				var builder = new AlertDialog.Builder(this);
				builder.SetTitle("Missing Filter Name");
				builder.SetMessage("Your filter needs a name.");
				builder.SetPositiveButton("OK", delegate { });
				builder.Create().Show();
			}
			else
			{
				CancelHit();
				Finish();
			}
		}

		/// <summary>
		/// Persists the scratch filter despite the name. A new filter is saved as is. An existing
		/// one is fetched again, overwritten by Copy and saved, so the stored object itself is
		/// updated.
		/// </summary>
		void CancelHit()
		{ 
			// save back the name.
			SynchNameBackToFilter();

			if (String.IsNullOrWhiteSpace(filterView.Filter.Name))
			{
				// A blank name blocks saving: a new filter is reported as canceled, and an
				// existing one as needing a name.
				Toast.MakeText (this, filterId == kNoFilterId ? "Your changes have been canceled" : "You filter needed a name", ToastLength.Long).Show ();
			}
			else
			{
				if (filterId == kNoFilterId)
				{
					AcceptFilter(filterView.Filter);
				}
				else
				{
					var originalFilterTuple = HoursTrackerUiModel.GetFilter (filterId, filterType);
					var originalFilter = originalFilterTuple.Filter;
					Copy(filterView.Filter, originalFilter);
					AcceptFilter(originalFilter);
				}
			}
		}

		/// <summary>
		/// Dispatches to the facade by type, using the concrete class CreateFilter chose; any other
		/// type throws.
		/// </summary>
		void AcceptFilter(FilterData filter)
		{
			switch(filterView.FilterType)
			{
			case FilterType.Jobs:
				SharedFilterFacade.SharedInstance.SaveJobFilter((EntryRecord)filter);
				break;

			case FilterType.Entries:
				SharedFilterFacade.SharedInstance.SaveEntryFilter((EntryFilter)filter);
				break;

			case FilterType.PayPeriods:
				SharedFilterFacade.SharedInstance.SavePayPeriodFilter((EntryFilter)filter);
				break;

			default:
				throw new ArgumentOutOfRangeException ();
			}

		}

		void SynchNameBackToFilter()
		{
			// Trimming means a name of "  Week " is stored as "Week", and an all-space name
			// becomes empty and fails the blank-name checks.
			filterView.Filter.Name = nameEditText.Text.Trim ();
		}

		/// <summary>
		/// Handler for the Cancel button that only new filters show; it closes without saving.
		/// </summary>
		void BackHit(object sender, EventArgs e)
		{
			ShowNothingChangedToast();
			Finish ();
		}

		void UpdateUi()
		{
			nameEditText.Text = filterView.FilterName;
			includeFilterBtn.Text = filterView.IncludeTagNames;
			excludeFilterBtn.Text = filterView.ExcludeTagNames;
		}

		/// <summary>
		/// The flag is set before the dialog opens so its GetTags and SetSelectedTags calls work on
		/// the include side.
		/// </summary>
		void IncludeFilterBtnClicked(object sender, EventArgs e)
		{
			editingIncludeTags = true;
			var dialogFragment = new EditTagsDialogFragment ();
			dialogFragment.Show (FragmentManager, "FilterEditTagsDialog");
		}

		void ExcludedFilterBtnClicked(object sender, EventArgs e)
		{
			// Switches those calls to the exclude side; both buttons open the same dialog under
			// the same tag.
			editingIncludeTags = false;
			var dialogFragment = new EditTagsDialogFragment ();
			dialogFragment.Show (FragmentManager, "FilterEditTagsDialog");
		}
	}
}
