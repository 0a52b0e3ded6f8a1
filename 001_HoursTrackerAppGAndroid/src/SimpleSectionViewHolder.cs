/*
 * Holds the single title TextView of a section header row, as a Java object that can be stored as
 * a view's Tag.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using Java.Lang;
using Exception = System.Exception;

namespace HoursTrackerApp.GAndroid
{
    public class SimpleSectionViewHolder : Java.Lang.Object
    {
        public TextView TitleTextView;
    }
}
