/*
 * Spinner helpers that fill a spinner from a plain string array or from key/value pairs, and that
 * change its selection only when needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using AlertDialog = Android.App.AlertDialog;

namespace HoursTrackerApp.GAndroid
{
    public static class SpinnerExtensions
    {
        public static void PopulateFromArray(this Spinner spinner, Context context, string[] values)
        {
            // The closed spinner uses the app's SpinnerItem layout, while the open drop-down list
            // uses the platform's standard drop-down row.
            var timespanSpinnerAdapter = new ArrayAdapter<string>(context, Resource.Layout.SpinnerItem, values);
            timespanSpinnerAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

            spinner.Adapter = timespanSpinnerAdapter;
        }

        public static void Populate(this Spinner spinner, Activity context, IEnumerable<KeyValuePair<string, string>> values)
        {
            var adapter = new KeyValuePairAdapter(context);
            // The items are set with notify false, since the adapter is not attached to the
            // spinner until the next line.
            adapter.SetItems(values, false);

            spinner.Adapter = adapter;
        }

        public static void SafeSetSelection(this Spinner spinner, int newItemPosition, bool animate)
        {
            spinner.SafeSetSelection(newItemPosition, animate, null);
        }

        public static void SafeSetSelection(this Spinner spinner, int newItemPosition, bool animate, EventHandler<AdapterView.ItemSelectedEventArgs> onItemSelected)
        {
            // Selecting the current position again does nothing, so no handler juggling or
            // SetSelection call happens.
            if (spinner.SelectedItemPosition == newItemPosition)
            {
                return;
            }

            // Positions at or beyond Count are ignored. For example, with 3 items, position 3
            // returns without change.
            if (spinner.Count <= newItemPosition)
            {
                return;
            }

            if (onItemSelected != null)
            {
                // The given handler is unsubscribed before SetSelection and resubscribed
                // afterwards, only when one was passed.
                spinner.ItemSelected -= onItemSelected;
            }

            spinner.SetSelection(newItemPosition, animate);

            if (onItemSelected != null)
            {
                spinner.ItemSelected += onItemSelected;
            }
        }
    }
}
