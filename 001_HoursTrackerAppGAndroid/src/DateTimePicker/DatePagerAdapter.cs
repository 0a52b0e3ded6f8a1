/*
 * Supplies a view pager with one page per date in the given array, each page inflated fresh from
 * the same layout and filled in one of two ways chosen once by the display mode: time mode shows
 * the short local time and abbreviated weekday with the clear button container visible, and any
 * other mode shows a long date-time string with the calendar button container visible. Clicks on
 * whichever container a page wires up are re-raised as the adapter's ModeButtonClicked event, so a
 * host only needs to subscribe once.
 */
using System;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Payload;
using System.Globalization;

namespace HoursTrackerApp.GAndroid.DateTimePicker
{
	public class DatePagerAdapter : PagerAdapter
	{
		private readonly Context _context;
		private readonly DateTime[] _dates;
		private readonly DatePagerAdapterDisplayMode _mode;

		public DatePagerAdapter(Context context, DatePagerAdapterDisplayMode mode, DateTime[] dates)
		{
			_mode = mode;
			_context = context;
			_dates = dates;
		}

		public DatePagerAdapterDisplayMode DisplayMode
		{
			get { return _mode; }
		}

		public override int Count
		{
			get { return _dates.Length; }
		}

		public event EventHandler ModeButtonClicked;

		/// <summary>
		/// InstantiateItem returns the page view itself as the page key, so reference equality is
		/// enough to match a view to its key.
		/// </summary>
		public override bool IsViewFromObject(View p0, Java.Lang.Object p1)
		{
			return p0 == p1;
		}

		/// <summary>
		/// The clicked view and its arguments are dropped; subscribers always receive this adapter
		/// as sender and EventArgs.Empty.
		/// </summary>
		protected void OnModeButtonClicked(object sender, EventArgs args)
		{
			var handler = ModeButtonClicked;

			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private void InitializeCalendarView(View view, DateTime date)
		{
			var clearButtonContainer = view.FindViewById(Resource.Id.ClearButtonContainer);
			var calendarButtonContainer = view.FindViewById(Resource.Id.CalendarButtonContainer);
			var calendarView = view.FindViewById<TextView>(Resource.Id.CalendarView);

			// Only the container that this mode makes visible is subscribed to
			// OnModeButtonClicked.
			clearButtonContainer.Click -= OnModeButtonClicked;
			calendarButtonContainer.Click += OnModeButtonClicked;

			// Seconds and smaller parts are dropped and the kind is set to Local without
			// converting the time, so 14:37:52 is shown as 14:37:00.
			var instant = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0, DateTimeKind.Local);
			calendarView.Text = instant.ToLongDateTimeString();

			calendarButtonContainer.Visibility = ViewStates.Visible;
			clearButtonContainer.Visibility = ViewStates.Gone;
		}

		private void InitializeClockView(View view, DateTime date)
		{
			var clearButtonContainer = view.FindViewById(Resource.Id.ClearButtonContainer);
			var calendarButtonContainer = view.FindViewById(Resource.Id.CalendarButtonContainer);
			var timeView = view.FindViewById<TextView>(Resource.Id.TimeView);
			var dayOfWeekView = view.FindViewById<TextView>(Resource.Id.DayOfWeekView);

			clearButtonContainer.Click += OnModeButtonClicked;
			calendarButtonContainer.Click -= OnModeButtonClicked;

			timeView.Text = DateTimeExtensions.ToLocalShortTimeString(date);
			dayOfWeekView.Text = DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(date.DayOfWeek);

			calendarButtonContainer.Visibility = ViewStates.Gone;
			clearButtonContainer.Visibility = ViewStates.Visible;
		}

		public override Java.Lang.Object InstantiateItem(ViewGroup collection, int position)
		{
			// A new view is inflated on every call; pages are not recycled.
			var inflater = (LayoutInflater)_context.GetSystemService("layout_inflater");
			var view = inflater.Inflate(Resource.Layout.DateTimePickerFragment_TimeView, null);
			
			if (_mode == DatePagerAdapterDisplayMode.Time)
				InitializeClockView(view, _dates[position]);
			else
				InitializeCalendarView(view, _dates[position]);

			collection.AddView(view, 0);

			return view;
		}

		/// <summary>
		/// Removes the same view object that InstantiateItem added and returned as the key.
		/// </summary>
		public override void DestroyItem(ViewGroup collection, int position, Java.Lang.Object view)
		{
			collection.RemoveView((View)view);
		}
	}
}
