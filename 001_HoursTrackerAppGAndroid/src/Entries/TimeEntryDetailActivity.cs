/*
 * Shows one time-worked entry in an Android activity: job name, clock-in and clock-out times with
 * GPS markers, tags, earnings split into straight time, time-and-a-half and double time, the
 * comment, and any adjustments. OnCreate reads the job and entry ids from the intent, binds the
 * views, loads the entry through HoursTrackerUiModel and subscribes to the app-scope
 * NotificationCenter. When that notification fires, the entry is reloaded at once if the activity
 * is resumed, or else on the next OnResume. Each reload runs UpdateDisplay, which rewrites every
 * view and rebuilds the adjustment rows. Editing starts EditTimeEntryActivity, and deleting shows
 * DeleteEntryDialogFragment, which calls back into DeleteEntry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Graphics;
using Android.Text.Style;

using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid.Model;
using Payload;
using System.Threading;

namespace HoursTrackerApp.GAndroid.Entries
{
	/// <summary>
	/// The title label is empty, and OnCreate also hides the action bar title, so the job name
	/// appears only in the content row.
	/// </summary>
	[Activity(Label = "")]
	public class TimeEntryDetailActivity : DataManagerActivity, IDeleteEntryDialogController
	{
		#region Public constants

		/// <summary>
		/// Intent extra keys. Both are required: if either is missing, OnCreate finishes the
		/// activity before any view is bound.
		/// </summary>
		public const string TimeEntryDetailActivityJobId = "TimeEntryDetailActivityJobId";
		public const string TimeEntryDetailActivityTimeWorkedEntryId = "TimeEntryDetailActivityTimeWorkedEntryId";

		#endregion

		#region Private readonly fields

		/// <summary>
		/// Guards the write of _managerIsAvailable in HandleDataManagerAvailable.
		/// </summary>
		private readonly object _managerAvailableLock = new object ();
		/// <summary>
		/// Adjustment rows added by the last UpdateDisplay. UpdateDisplay uses this list to remove
		/// exactly those rows, leaving other children of the layout in place.
		/// </summary>
		private List<View> _itemViews = new List<View> ();

		#endregion

		#region Private members

		/// <summary>
		/// The most recently constructed instance, shared by all instances. Each constructor calls
		/// RemoveSticky for the previous instance before replacing it.
		/// </summary>
		private static object _lastInstance;
		private int _timeWorkedEntryId;
		private int _jobId;
		private TextView _jobNameView;
		private TextView _jobTypeView;
		private TextView _dateTimesView;
		private TextView _tagListView;
		private TextView _hourlyRateView;
		private TextView _totalDurationView;
		private TextView _totalEarnedView;
		private TextView _straightTimeHourlyRateView;
		private TextView _straightTimeDurationView;
		private TextView _straightTimeEarnedView;
		private TextView _timeAndAHalfHourlyRateView;
		private TextView _timeAndAHalfDurationView;
		private TextView _timeAndAHalfEarnedView;
		private TextView _doubleTimeHourlyRateView;
		private TextView _doubleTimeDurationView;
		private TextView _doubleTimeEarnedView;
		private TextView _commentView;
		private LinearLayout _adjustmentLinearLayout;
		private TimeWorkedEntryUiView _timeWorkedEntryUiView;
		/// <summary>
		/// Set when the data-manager notification arrives and cleared by OnResume after it reloads.
		/// It stays true when the handler reloads immediately, so the next resume reloads once
		/// more.
		/// </summary>
		private bool _managerIsAvailable;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor the Android runtime uses to wrap an existing Java object. It does the same
		/// instance bookkeeping as the default constructor.
		/// </summary>
		protected TimeEntryDetailActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			NotificationCenter<AppScope>.DefaultCenter.RemoveSticky (_lastInstance);
			_lastInstance = this;
		}

		public TimeEntryDetailActivity ()
		{
			NotificationCenter<AppScope>.DefaultCenter.RemoveSticky (_lastInstance);
			_lastInstance = this;
		}

		#endregion

		#region Activity methods

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// int.MinValue is the default for a missing extra, so no real id can equal it.
			_timeWorkedEntryId = Intent.GetIntExtra (TimeEntryDetailActivityTimeWorkedEntryId, int.MinValue);
			if (_timeWorkedEntryId == int.MinValue) {
				Finish ();
				return;
			}
			_jobId = Intent.GetIntExtra (TimeEntryDetailActivityJobId, int.MinValue);
			if (_jobId == int.MinValue) {
				Finish ();
				return;
			}

			ActionBar.SetDisplayShowTitleEnabled (false);
			ActionBar.SetDisplayHomeAsUpEnabled (true);

			// The layout must be set before the FindViewById calls, and the views must be bound
			// before LoadTimeEntry because UpdateDisplay writes to all of them.
			SetContentView (Resource.Layout.TimeWorkedEntryDetail);

			var jobNameGroup = FindViewById<RelativeLayout> (Resource.Id.JobNameView);
			// Tapping the job name row opens the editor, the same as the Amend menu item.
			jobNameGroup.Click += HandleEditClicked;
			_jobNameView = FindViewById<TextView> (Resource.Id.JobNameTextView);
			_dateTimesView = FindViewById<TextView> (Resource.Id.DateTimesTextView);
			_jobTypeView = FindViewById<TextView> (Resource.Id.JobTypeTextView);
			_tagListView = FindViewById<TextView> (Resource.Id.TagListView);
			_straightTimeHourlyRateView = FindViewById<TextView> (Resource.Id.StraightTimeHourlyRateTextView);
			_totalDurationView = FindViewById<TextView> (Resource.Id.TotalDurationTextView);
			_straightTimeDurationView = FindViewById<TextView> (Resource.Id.StraightTimeDurationTextView);
			_straightTimeEarnedView = FindViewById<TextView> (Resource.Id.StraightTimeEarnedTextView);
			_timeAndAHalfHourlyRateView = FindViewById<TextView> (Resource.Id.TimeAndAHalfHourlyRateTextView);
			_timeAndAHalfDurationView = FindViewById<TextView> (Resource.Id.TimeAndAHalfDurationTextView);
			_timeAndAHalfEarnedView = FindViewById<TextView> (Resource.Id.TimeAndAHalfEarnedTextView);
			_doubleTimeHourlyRateView = FindViewById<TextView> (Resource.Id.DoubleTimeHourlyRateTextView);
			_doubleTimeDurationView = FindViewById<TextView> (Resource.Id.DoubleTimeDurationTextView);
			_doubleTimeEarnedView = FindViewById<TextView> (Resource.Id.DoubleTimeEarnedTextView);
			_hourlyRateView = FindViewById<TextView> (Resource.Id.HourlyRateTextView);
			_totalEarnedView = FindViewById<TextView> (Resource.Id.TotalEarnedTextView);
			_commentView = FindViewById<TextView> (Resource.Id.CommentTextView);
			_adjustmentLinearLayout = FindViewById<LinearLayout> (Resource.Id.AdjustmentLinearLayout);

			LoadTimeEntry ();

			// RemoveSticky for this instance runs before SubscribeSticky, so a second OnCreate on
			// the same instance does not add a second subscription.
			NotificationCenter<AppScope>.DefaultCenter.RemoveSticky (this);
			NotificationCenter<AppScope>.DefaultCenter.SubscribeSticky (this, HandleDataManagerAvailable);
			FlurryAgent.LogEventOnce ("View_Individual_Entry");
		}

		private void LoadTimeEntry()
		{
			// Synchronous fetch that cannot be cancelled. A null result, such as after the entry
			// was deleted, closes the activity instead of showing stale data.
			_timeWorkedEntryUiView = HoursTrackerUiModel.GetTimeWorkedEntry (_jobId, _timeWorkedEntryId, CancellationToken.None);
			if (_timeWorkedEntryUiView == null) {
				Finish ();
				return;
			}
			UpdateDisplay ();
		}

		/// <summary>
		/// The reload touches views, so it goes through RunOnUiThread. When the activity is not
		/// resumed, only the flag is set, and OnResume does the reload later.
		/// </summary>
		private void HandleDataManagerAvailable (object sender, NotificationCenterEventArgs<AppScope> args)
		{
			lock (_managerAvailableLock) {
				_managerIsAvailable = true;
			}
			if (IsResumed) {
				RunOnUiThread (LoadTimeEntry);
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			if (_managerIsAvailable) {
				LoadTimeEntry ();
				_managerIsAvailable = false;
			}
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			MenuInflater.Inflate (Resource.Menu.time_worked_entry_detail_menu, menu);
			return true;
		}

		private void EditTimeWorkedEntry ()
		{
			// Uses the ids from the loaded view model, not the intent fields, so the editor opens
			// whatever entry is on screen.
			StartActivity (EditTimeEntryActivity.CreateIntent (this, _timeWorkedEntryUiView.TimeWorkedEntryView.JobId, _timeWorkedEntryUiView.TimeWorkedEntryView.TimeWorkedEntryId));
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Both branches still fall through to the base call, whose result is returned.
			if (item.ItemId == Resource.Id.MenuItemAmend) {
				EditTimeWorkedEntry ();
			}
			else if (item.ItemId == Resource.Id.MenuItemDelete) {
				var dialog = new DeleteEntryDialogFragment ();
				dialog.Show (FragmentManager, nameof(DeleteEntryDialogFragment));
			}

			return base.OnOptionsItemSelected (item);
		}

		#endregion

		#region Private methods

		private void UpdateDisplay ()
		{
			var viewModel = _timeWorkedEntryUiView;

			_jobNameView.Text = viewModel.TimeWorkedEntryView.JobName;
			// Shows the current-culture day name of the anchor date followed by the formatted
			// assigned date, as in "Monday - " plus the date text.
			_dateTimesView.Text = string.Format ("{0} - {1}",
				DateTimeFormatInfo.CurrentInfo.GetDayName ( viewModel.TimeWorkedEntryView.JustAnchorDateLocal.DayOfWeek),
				viewModel.FormattedAssignedDate);

			// The on-clock to off-clock line is built as a styled span and shown in _jobTypeView.
			var dateTimesFormatted = new SpannableStringBuilder (viewModel.FormattedOnClockTime);
			if (viewModel.ClockedInDueToLocation)
			{
				// A space is appended and then covered by an image span on the last character. For
				// "9:00 AM" (length 7), the text becomes length 8 and the span covers 7 to 8, so
				// the GPS icon replaces the space.
				dateTimesFormatted.Append (" ");
				dateTimesFormatted.SetSpan (new ImageSpan (this, Resource.Drawable.GpsIcon, SpanAlign.Baseline), dateTimesFormatted.Length () - 1, dateTimesFormatted.Length (), SpanTypes.ExclusiveExclusive);
			}
			dateTimesFormatted.AppendWithColor (" to ", Color.Rgb (170, 170, 170));
			// When the entry ends on the same date it started, only the off-clock time is shown.
			// Otherwise the short date ("{0:d}") of the end comes first, so overnight entries show
			// which day they ended.
			string offClockDescription = DateFormatter.NonNullDate (viewModel.TimeWorkedEntryView.DateTimeEnded) == DateFormatter.NonNullDate (viewModel.TimeWorkedEntryView.DateTimeStarted)
				? viewModel.FormattedOffClockTime
				: string.Format ("{0:d} {1}", DateFormatter.NonNullValue (viewModel.TimeWorkedEntryView.DateTimeEnded), viewModel.FormattedOffClockTime);
			dateTimesFormatted.AppendWithColor (offClockDescription, Color.Rgb (167, 68, 68));
			if (viewModel.ClockedOutDueToLocation)
			{
				dateTimesFormatted.Append (" ");
				dateTimesFormatted.SetSpan (new ImageSpan (this, Resource.Drawable.GpsIcon, SpanAlign.Baseline), dateTimesFormatted.Length () - 1, dateTimesFormatted.Length (), SpanTypes.ExclusiveExclusive);
			}
			_jobTypeView.SetText (dateTimesFormatted, TextView.BufferType.Spannable);

			// The tag row is hidden entirely when there are no tags, so no empty "tagged" label
			// appears.
			if (string.IsNullOrEmpty (viewModel.FormattedTagNames))
			{
				_tagListView.Visibility = ViewStates.Gone;
			}
			else
			{
				_tagListView.Visibility = ViewStates.Visible;
				var tagListFormatted = new SpannableStringBuilder ();
				tagListFormatted.AppendWithColor (" tagged ", Color.Rgb (170, 170, 170));
				tagListFormatted.Append (string.Format ("{0}", viewModel.FormattedTagNames));
				_tagListView.SetText (tagListFormatted, TextView.BufferType.Spannable);
			}			

			UpdateEarningsDisplay (viewModel);

			// Comment
			_commentView.Text = viewModel.Comment;

			// Adjustments
			foreach (var itemView in _itemViews) {
				_adjustmentLinearLayout.RemoveView (itemView);
			}
			_itemViews.Clear ();
			if (viewModel.TimeWorkedEntryView.Adjustments.Any ()) {
				// Rows are listed by start time. AppliedToItem reports, through its out
				// parameters, the hours and money this adjustment adds to the entry, and each case
				// below formats one of these.
				foreach (var adjustment in viewModel.TimeWorkedEntryView.Adjustments.OrderBy(a => a.DateTimeStarted)) {
					var itemView = LayoutInflater.Inflate (Resource.Layout.TimeWorkedEntryAdjustmentListItem, _adjustmentLinearLayout, false);
					var earningsFormatted = new SpannableStringBuilder ("");
					decimal fractionalHours, moneyEarned;
					adjustment.AppliedToItem(viewModel.TimeWorkedEntryView, out fractionalHours, out moneyEarned);
					switch (adjustment.Kind)
					{
					case AdjustmentType.Break:
						// Math.Abs shows the break length without a sign, whatever the sign of
						// fractionalHours.
						earningsFormatted.Append (string.Format ("{0}", AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration (Math.Abs (fractionalHours)) + " from "));
						// Breaks need both start and end times here, because .Value throws when
						// either is null.
						earningsFormatted.Append (adjustment.DateTimeStarted.Value.FormattedAsDateTimeWithStackedDateAndTime ());
						earningsFormatted.AppendWithColor (" to ", Color.Rgb (170, 170, 170));
						earningsFormatted.Append (adjustment.DateTimeEnded.Value.FormattedAsDateTimeWithStackedDateAndTime ());
						break;
					case AdjustmentType.Tip:
						earningsFormatted.AppendWithColor (AppServices.SharedInstance.FormatMoney(moneyEarned), Resources.GetColor (Resource.Color.earned_purple_text_view));
						earningsFormatted.Append (" as a bonus");
						break;
					case AdjustmentType.AddEarnings:
						earningsFormatted.AppendWithColor (AppServices.SharedInstance.FormatMoney(moneyEarned), Resources.GetColor (Resource.Color.earned_purple_text_view));
						earningsFormatted.Append (" added");
						break;
					case AdjustmentType.SubtractEarnings:
						// The amount is shown as an absolute value, and the word "removed" carries
						// the direction.
						earningsFormatted.AppendWithColor (AppServices.SharedInstance.FormatMoney(Math.Abs (moneyEarned)), Color.Rgb(153, 34, 0));
						earningsFormatted.Append (" removed");
						break;
					case AdjustmentType.AddTime:
						earningsFormatted.Append (AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration (fractionalHours) + " added");
						break;
					case AdjustmentType.SubtractTime:
						earningsFormatted.Append (AppContext.DurationFormatter.DisplayStringFromFractionalHoursDuration (Math.Abs(fractionalHours)) + " removed");
						break;
					case AdjustmentType.Mileage:
						earningsFormatted.AppendWithColor (AppServices.SharedInstance.FormatMoney(moneyEarned), Resources.GetColor (Resource.Color.earned_purple_text_view));
						earningsFormatted.Append (" for ");
						// Mileage reads as money earned "for" the amount times the units, for
						// example "$5.00 for 0.5x10".
						earningsFormatted.AppendWithColor (AppServices.SharedInstance.FormatFloatingDecimal(adjustment.Amount), Resources.GetColor (Resource.Color.earned_purple_text_view));
						earningsFormatted.AppendWithColor ("x", Color.Rgb (170, 170, 170));
						earningsFormatted.Append (AppServices.SharedInstance.FormatFloatingDecimal(adjustment.Units));
						break;
					}				
					// An optional note is added after a dash to any kind of adjustment.
					if (!string.IsNullOrEmpty (adjustment.Note))
					{
						earningsFormatted.Append (" - " + adjustment.Note);
					}
					itemView.FindViewById<TextView> (Resource.Id.EarningsTextView).SetText (earningsFormatted, TextView.BufferType.Spannable);
					_itemViews.Add (itemView);
					_adjustmentLinearLayout.AddView (itemView);
				}
				// The adjustment section is visible only when at least one adjustment exists.
				_adjustmentLinearLayout.Visibility = ViewStates.Visible;
			} else {
				_adjustmentLinearLayout.Visibility = ViewStates.Gone;
			}
		}

		private void UpdateEarningsDisplay(TimeWorkedEntryUiView viewModel)
		{
			// With overtime, the straight-time breakdown and totals are shown. The time-and-a-half
			// and double-time rows appear only when the view model reports those tiers.
			// _hourlyRateView keeps its existing text, and only its color changes.
			if (viewModel.IncludesOvertimePay)
			{
				_hourlyRateView.SetTextColor (Color.Black);
				_straightTimeHourlyRateView.Text = viewModel.FormattedHourlyRate;
				_straightTimeDurationView.Text = viewModel.FormattedStraightTimeDuration;
				_straightTimeEarnedView.Text = viewModel.FormattedStraightTimeEarnings;
				_straightTimeHourlyRateView.Visibility = _straightTimeDurationView.Visibility = _straightTimeEarnedView.Visibility = ViewStates.Visible;

				_totalDurationView.Text = viewModel.FormattedDuration;
				_totalEarnedView.Text = viewModel.FormattedMoneyEarned;
				_hourlyRateView.Visibility = _totalDurationView.Visibility = _totalEarnedView.Visibility = ViewStates.Visible;

				if (viewModel.HasTimeAndAHalf)
				{
					_timeAndAHalfDurationView.Text = viewModel.FormattedTimeAndAHalfDuration;
					_timeAndAHalfEarnedView.Text = viewModel.FormattedTimeAndAHalfEarnings;
					_timeAndAHalfHourlyRateView.Visibility = _timeAndAHalfDurationView.Visibility = _timeAndAHalfEarnedView.Visibility = ViewStates.Visible;
				}
				else
				{
					_timeAndAHalfHourlyRateView.Visibility = _timeAndAHalfDurationView.Visibility = _timeAndAHalfEarnedView.Visibility = ViewStates.Gone;
				}

				if (viewModel.HasDoubleTime)
				{
					_doubleTimeDurationView.Text = viewModel.FormattedDoubleTimeDuration;
					_doubleTimeEarnedView.Text = viewModel.FormattedDoubleTimeEarnings;
					_doubleTimeHourlyRateView.Visibility = _doubleTimeDurationView.Visibility = _doubleTimeEarnedView.Visibility = ViewStates.Visible;
				}
				else
				{
					_doubleTimeHourlyRateView.Visibility = _doubleTimeDurationView.Visibility = _doubleTimeEarnedView.Visibility = ViewStates.Gone;
				}
			}
			else
			{
				// Without overtime, a single purple rate with its totals is shown, and all three
				// breakdown rows are hidden.
				_hourlyRateView.SetTextColor (Resources.GetColor(Resource.Color.earned_purple_text_view));
				_hourlyRateView.Text = viewModel.FormattedHourlyRate;
				_totalDurationView.Text = viewModel.FormattedDuration;
				_totalEarnedView.Text = viewModel.FormattedMoneyEarned;
				_hourlyRateView.Visibility = _totalDurationView.Visibility = _totalEarnedView.Visibility = ViewStates.Visible;
				_straightTimeHourlyRateView.Visibility = _straightTimeDurationView.Visibility = _straightTimeEarnedView.Visibility = ViewStates.Gone;
				_timeAndAHalfHourlyRateView.Visibility = _timeAndAHalfDurationView.Visibility = _timeAndAHalfEarnedView.Visibility = ViewStates.Gone;
				_doubleTimeHourlyRateView.Visibility = _doubleTimeDurationView.Visibility = _doubleTimeEarnedView.Visibility = ViewStates.Gone;
			}
		}

		private void HandleEditClicked (object sender, EventArgs e)
		{
			EditTimeWorkedEntry ();
		}

		#endregion

		#region IDeleteEntryDialogController implementation

		/// <summary>
		/// Nothing to undo, so cancelling leaves the entry and the activity unchanged.
		/// </summary>
		public void CancelDeleteEntry ()
		{
		}

		/// <summary>
		/// Deletes using the ids from the intent, then closes, because the entry shown no longer
		/// exists.
		/// </summary>
		public void DeleteEntry ()
		{
			FlurryAgent.LogEvent ("Delete_Duration_Entry");
			SharedTimeEntryFacade.SharedInstance.DeleteTimeEntry (_timeWorkedEntryId, _jobId);
			Finish ();
		}

		#endregion
	}
}
