/*
 * Hosts the filter list for one FilterType and titles the action bar after it, for example "Pay
 * Periods Filters". The type comes from the launch intent on first creation and from the saved
 * bundle after recreation, and OnSaveInstanceState writes it back under the same key.
 */
using Android.App;
using Android.Content;
using HoursTrackerApp.GAndroid.Model;

namespace HoursTrackerApp.GAndroid.Filters
{
	[Activity (Label = "Filters")]			
	public class FiltersListActivity : DataManagerActivity, IFiltersListFragmentController
	{
		const string FiltersListActivity_FilterTypeKey = "FiltersListActivityFilterType";

		private FilterType filterType;

		public FilterType FilterType { 
			get { return filterType; }
			set { filterType = value; } 
		}

		public static Intent CreateIntent(Activity activity, FilterType filterType)
		{
			var intent = new Intent (activity, typeof (FiltersListActivity))
				.SetFlags(ActivityFlags.ClearTop)
				.PutExtra(FiltersListActivity_FilterTypeKey, (int)filterType);
			return intent;
		}

		string FilterTypeTitle()
		{
			switch (FilterType)
			{
			case FilterType.Jobs:
				return "Jobs";

			case FilterType.Entries:
				return "Entries";

			case FilterType.PayPeriods:
				return "Pay Periods";

			default:
				// With no type extra the value is int.MinValue, which lands here; concatenating
				// the null gives the title " Filters".
				return null;
			}
		}

		protected override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			if (savedInstanceState == null)
				FilterType = (FilterType)Intent.GetIntExtra(FiltersListActivity_FilterTypeKey, int.MinValue);
			else
				FilterType = (FilterType)savedInstanceState.GetInt(FiltersListActivity_FilterTypeKey);

			ActionBar.Title = FilterTypeTitle() + " Filters";
			ActionBar.SetDisplayHomeAsUpEnabled (true);

			SetContentView (Resource.Layout.FiltersListActivity);
		}

		protected override void OnSaveInstanceState (Android.OS.Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			// Stored so the restore branch in OnCreate can read the type back without the intent.
			outState.PutInt (FiltersListActivity_FilterTypeKey, (int)FilterType);
		}
	}
}
