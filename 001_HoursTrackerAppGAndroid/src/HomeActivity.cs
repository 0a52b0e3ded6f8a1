/*
 * The home screen puts its four pages behind action-bar tabs. Each tab has a PageTabListener that
 * creates its page fragment under a tag the first time the tab is selected, then attaches or
 * detaches that same fragment as tabs change, so a page keeps its fragment while hidden. The
 * selected tab index is saved with the instance state and selected again once the tabs exist. The
 * options menu opens the delete-old-entries dialog, location awareness, data export, preferences
 * and the Set Filters dialog.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using HoursTrackerApp.GAndroid.Entries;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using HoursTrackerApp.GAndroid.InAppBilling;
using HoursTrackerApp.GAndroid.Jobs;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// The home screen: its pages are the action bar's tabs, the jobs list (from which a job's own
    /// screen opens), the entries totalled by period, the pay periods and More.
    /// </summary>
    [Activity(Label = "Hours Tracker")]
    public partial class HomeActivity : DataManagerActivity, IDeleteOldEntriesDialogController
    {
        /// <summary>
        /// The jobs page's tag is a constant because JobsList looks the fragment up by it; the
        /// other pages use their type names as tags.
        /// </summary>
        private const string JobsListFragmentTag = "JobsListFragment";
        private const string SelectedPageKey = "HomeActivitySelectedPage";

        /// <summary>
        /// Null until the Jobs tab has been selected once; after that the fragment is still found
        /// while another tab is shown, since detaching keeps it in the fragment manager.
        /// </summary>
        public JobsListFragment JobsList => FragmentManager.FindFragmentByTag(JobsListFragmentTag) as JobsListFragment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);

            // The first tab added is selected, which puts the jobs list in the container.
            ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;
            AddPage("Jobs", JobsListFragmentTag, () => new JobsListFragment());
            AddPage("Entries", nameof(EntriesFragment), () => new EntriesFragment());
            AddPage("Pay Periods", nameof(PayPeriodsFragment), () => new PayPeriodsFragment());
            AddPage("More", nameof(MoreFragment), () => new MoreFragment());
            // This has to come after all four AddPage calls, because the saved value is an index
            // into the tabs; a saved 2, for example, selects Pay Periods again.
            if (savedInstanceState != null)
            {
                ActionBar.SetSelectedNavigationItem(savedInstanceState.GetInt(SelectedPageKey));
            }
            WhatsNewDialogFragment.ShowIfFirstTime(this);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // The index follows AddPage order: 0 Jobs, 1 Entries, 2 Pay Periods, 3 More.
            outState.PutInt(SelectedPageKey, ActionBar.SelectedNavigationIndex);
        }

        protected override void OnResume()
        {
            base.OnResume();
            AppUpgradeCloudPromoCallOut.ShowCloudPromoIfNotSeen(this);
            // Back from the backup export, the tip tells of exporting a selection (once).
            ExportData.ExportDataActivity.ShowExportBySelectionTip(this);
            // Runs on every return to the home screen, not only when it is created.
            SubscriptionPurchasesManager.Instance.TryUpdateCustomerInfo();
        }

        private void AddPage(string title, string tag, Func<Fragment> createPage)
        {
            ActionBar.AddTab(ActionBar.NewTab().SetText(title).SetTabListener(new PageTabListener(this, tag, createPage)));
        }

        /// <summary>
        /// A tab's page: made and added to the container when the tab is first selected, then
        /// attached while the tab is selected and detached while another is.
        /// </summary>
        private class PageTabListener : Java.Lang.Object, ActionBar.ITabListener
        {
            private readonly Activity _activity;
            private readonly string _tag;
            private readonly Func<Fragment> _createPage;

            public PageTabListener(Activity activity, string tag, Func<Fragment> createPage)
            {
                _activity = activity;
                _tag = tag;
                _createPage = createPage;
            }

            public void OnTabSelected(ActionBar.Tab tab, FragmentTransaction ft)
            {
                // Looking the page up by tag, rather than keeping it in the listener, means a page
                // that is already in the fragment manager, such as one it restored, is attached
                // instead of being added a second time.
                var page = _activity.FragmentManager.FindFragmentByTag(_tag);
                if (page == null)
                {
                    ft.Add(Resource.Id.fragmentContainer, _createPage(), _tag);
                }
                else
                {
                    ft.Attach(page);
                }
            }

            public void OnTabUnselected(ActionBar.Tab tab, FragmentTransaction ft)
            {
                var page = _activity.FragmentManager.FindFragmentByTag(_tag);
                if (page != null)
                {
                    // Detaching removes the page's view but keeps the fragment, so it can be
                    // attached again when its tab returns.
                    ft.Detach(page);
                }
            }

            public void OnTabReselected(ActionBar.Tab tab, FragmentTransaction ft)
            {
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.GlobalMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Delete old entries of all jobs asks for the cutoff date, then deletes what is older.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.DeleteOldEntriesAllJobsItem)
            {
                new Entries.DeleteOldEntriesFragment().Show(FragmentManager, nameof(Entries.DeleteOldEntriesFragment));
                return true;
            }
            if (item.ItemId == Resource.Id.LocationAwareness)
            {
                StartActivity(typeof(Locations.LocationAwarenessActivity));
                return true;
            }
            if (item.ItemId == Resource.Id.ExportData)
            {
                StartActivity(ExportData.ExportDataActivity.CreateIntent(this));
                return true;
            }
            if (item.ItemId == Resource.Id.Preferences)
            {
                StartActivity(typeof(Preferences.PreferencesActivity));
                return true;
            }
            if (item.ItemId == Resource.Id.Set_Filters)
            {
                new SetFiltersDialogFragment().Show(FragmentManager, nameof(SetFiltersDialogFragment));
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Nothing is deleted until a date is chosen, so cancelling needs no action.
        /// </summary>
        public void CancelDeleteOldEntries()
        {
        }

        public void DeleteOldEntries(DateTime selectedDate)
        {
            // No job is passed, so the deletion covers the entries of every job.
            SharedTimeEntryFacade.SharedInstance.DeleteOldTimeEntries(selectedDate);
        }
    }
}
