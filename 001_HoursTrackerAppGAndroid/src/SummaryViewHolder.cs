/*
 * Holds the summary row's TextViews: the overall hours and earnings, plus label, hours and
 * earnings for each of three rates. It is a Java object so it can live in a view's Tag and be
 * filled again when the view is reused.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace HoursTrackerApp.GAndroid
{
    public class SummaryViewHolder : Java.Lang.Object
    {
        public TextView TotalElapsedTimeTextView { get; set; }

        public TextView TotalEarningsTextView { get; set; }

        public TextView Rate1TextView { get; set; }
        public TextView Rate1ElapsedTimeTextView { get; set; }
        public TextView Rate1EarningsTextView { get; set; }

        public TextView Rate2TextView { get; set; }
        public TextView Rate2ElapsedTimeTextView { get; set; }
        public TextView Rate2EarningsTextView { get; set; }

        public TextView Rate3TextView { get; set; }
        public TextView Rate3ElapsedTimeTextView { get; set; }
        public TextView Rate3EarningsTextView { get; set; }
    }
}
