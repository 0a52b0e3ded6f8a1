/*
 * Shows a dialog listing filters that the user can toggle, and reports the selected filter ids to
 * the hosting activity, which must implement ISetFiltersDialogFragmentController. On a fresh start
 * the list is built from the controller's filters. On re-creation it is restored from strings
 * saved in OnSaveInstanceState. Each tap toggles one item and immediately sends the full selection
 * to the controller, so the positive button only dismisses.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using System.Collections.Generic;
using System.Linq;
using System;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    public class SetFiltersDialogFragment : DialogFragment
    {
        private List<FilterState> _items;
        private ISetFiltersDialogFragmentController _settingsController;
        private FiltersListAdapter _listAdapter;
        private ListView _listView;
        
        public SetFiltersDialogFragment()
        {
        }
        
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The cast throws if the hosting activity does not implement the controller interface.
            _settingsController = (ISetFiltersDialogFragmentController)Activity;

            var builder = new AlertDialog.Builder(Activity);        

            var view = Activity.LayoutInflater.Inflate(Resource.Layout.filter_dialog_view, null);
            if (savedInstanceState != null)
            {
                if (savedInstanceState.ContainsKey(GetString(Resource.String.FiltersKeyValue)))
                {
                    var fromSaves = savedInstanceState.GetStringArray(GetString(Resource.String.FiltersKeyValue));
                    _items = new List<FilterState>();
                    foreach (string val in fromSaves)
                    {
                        // Saved entries have the form id, name and selected flag separated by
                        // tabs, as written in OnSaveInstanceState.
                        string[] newArr = val.Split('\t');
                        _items.Add(new FilterState(Convert.ToInt32(newArr[0]), newArr[1], Boolean.Parse(newArr[2])));
                    }
                }
                else CreateStateList();
            }
            else CreateStateList();

            _listView = view.FindViewById<ListView>(Resource.Id.filter_listview);
            _listView.EmptyView = view.FindViewById<View>(Resource.Id.filter_empty_view);
            _listAdapter = new FiltersListAdapter(Activity);
            _listAdapter.SetItems(_items, false);
            _listView.Adapter = _listAdapter;
            _listView.ItemClick += OnListItemClick;

            builder.SetView(view)
                .SetNeutralButton(Resource.String.FilterDialogButtonMessage, (object sender, DialogClickEventArgs e) => _settingsController.NavigateToManageFilters())
                .SetPositiveButton(Resource.String.FilterDialogPositiveMessage, delegate{});
            return builder.Create();
        }

        private void SetFilters()
        {
            // Ids are taken in the list's current order.
            int[] result = _items.Where(x => x.Selected).Select(x => x.FilterId).ToArray();
            _settingsController.SetSelectedFilterIds(result);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutStringArray(GetString(Resource.String.FiltersKeyValue), _items.Select(x => $"{x.FilterId}\t{x.FilterName}\t{x.Selected}").ToArray());
        }

        private void CreateStateList()
        {
            _settingsController.GetFilters(out var allFilters, out var selectedFilters);
            // Every filter starts unselected; SetSelectedFilters then marks the chosen ones.
            _items = allFilters.Select(x => new FilterState(x.FilterId, x.Name, false)).ToList();
            SetSelectedFilters(selectedFilters);
            SortItems();
        }

        private void SortItems()
        {
            // Sorting on !Selected puts selected filters first, because false orders before true;
            // names then sort case-insensitively within each group.
            _items = _items.OrderBy(x => !x.Selected).ThenBy(x => x.FilterName, StringComparer.CurrentCultureIgnoreCase).ToList();
        }

        private void SetSelectedFilters(IEnumerable<FilterData> selectedFilters)
        {
            bool isChanged = false;
            foreach (FilterData filter in selectedFilters)
            {
                var found = _items.SingleOrDefault(x => x.FilterId == filter.FilterId);
                if (found == null)
                {
                    // A selected filter not in the full list is still shown, appended as selected.
                    _items.Add(new FilterState(filter.FilterId, filter.Name, true));
                    isChanged = true;
                }
                else
                {
                    found.Selected = true;
                    isChanged = true;
                }
            }

            // During OnCreateDialog the adapter does not exist yet, and the list is handed to it
            // once it is created.
            if (_listAdapter != null && isChanged) _listAdapter.SetItems(_items, true);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Clears the flags that stop the dialog's window from taking focus and working
            // normally with the input method.
            Dialog.Window.ClearFlags(WindowManagerFlags.NotFocusable | WindowManagerFlags.AltFocusableIm);
        }

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs args)
        {
            var item = _listAdapter[args.Position];
            item.Selected = !item.Selected;
            var view = _listAdapter.GetView(args.Position, args.View, _listView);
            SetFilters();
        }
    }
}
