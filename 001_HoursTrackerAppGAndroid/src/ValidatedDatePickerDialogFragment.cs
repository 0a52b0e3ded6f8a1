/*
 * Wraps the shared date-time picker dialog as a date picker whose limits come from the hosting
 * Activity, which must implement IValidatedDatePickerController. Every year or day pick is stored
 * and checked against the controller's minimum and maximum. An out-of-range pick raises a short
 * toast listing the limits, throttled by a flag that a background task clears. On dismissal the
 * stored date goes to the controller's DatePickerDone only if it is in range; otherwise a long
 * toast shows the dismissal message. The messages, the selection and the tag survive recreation
 * through the saved-state bundle.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Common;
using Payload;

namespace HoursTrackerApp.GAndroid
{
	public class ValidatedDatePickerDialogFragment : HoursTrackerApp.GAndroid.DateTimePicker.DateTimePickerDialog
	{
		/// <summary>
		/// Assigned in OnCreateView, so the selection and validation methods need the view to have
		/// been created first.
		/// </summary>
		private IValidatedDatePickerController _ValidatedDatePickerController;
		private string _DismissWithInvalidSelectionMessage;
		private string _PromptMessage;
		private DateTime _SelectionTime;

		/// <summary>
		/// Set while a limits toast is showing, so rapid invalid picks produce at most one toast
		/// every three seconds.
		/// </summary>
		private bool _Toasting;
		private int _DialogFragmentTag;

		/// <summary>
		/// Used when the fragment is recreated; the messages are then restored from saved state in
		/// OnCreateView.
		/// </summary>
		public ValidatedDatePickerDialogFragment() { }

		public int DialogFragmentTag {
			get { return _DialogFragmentTag; }
			set { _DialogFragmentTag = value; }
		}

		public ValidatedDatePickerDialogFragment(string dismissWithInvalidSelectionMessage, string promptMessage)
		{
			_DismissWithInvalidSelectionMessage = dismissWithInvalidSelectionMessage;
			_PromptMessage = promptMessage;
		}

		/// <summary>
		/// A year change has no date argument, so the picker's current date is read back and
		/// validated.
		/// </summary>
		public override void OnYearSelected(int year)
		{
			base.OnYearSelected(year);
			SetSelectionTime(GetSelectedDateTime());
		}

		public override void OnDayOfMonthSelected(DateTime selectedDate)
		{
			base.OnDayOfMonthSelected(selectedDate);
			SetSelectionTime(selectedDate);
		}

		/// <summary>
		/// The selection is stored even when invalid, so OnDismiss judges the last pick rather than
		/// the last valid one.
		/// </summary>
		private void SetSelectionTime(DateTime selection)
		{
			_SelectionTime = selection;

			if (!IsValidSelection(selection))
			{
				var minimumDateTimeValue = _ValidatedDatePickerController.GetMinimumDateTime(this);
				var minimumDateTime = minimumDateTimeValue.SelectOrDefault(p => p.ToLocalTimeFast());
				var maximumDateTimeValue = _ValidatedDatePickerController.GetMaximumDateTime(this);
				var maximumDateTime = maximumDateTimeValue.SelectOrDefault(p => p.ToLocalTimeFast());

				// With both limits set, the text reads the prompt, then "Minimum: " and a date,
				// then ", ", then "Maximum: " and a date, each limit on its own line.
				var message = _PromptMessage;
				if (minimumDateTime.HasValue)
					message += "\nMinimum: " + minimumDateTime.Value.ToShortDateString();
				if (minimumDateTime.HasValue && maximumDateTime.HasValue)
					message += ", ";
				if (maximumDateTime.HasValue)
					message += "\nMaximum: " + maximumDateTime.Value.ToShortDateString();

				if (!_Toasting)
				{
					Toast.MakeText(Activity.ApplicationContext, message, ToastLength.Short).Show();
					_Toasting = true;
					// The flag is cleared from a background thread after 3000 ms, independent of
					// the toast's actual display time.
					System.Threading.Tasks.Task.Run(() =>
					{
						System.Threading.Thread.Sleep(3000);
						_Toasting = false;
					});
				}
			}
		}

		public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			// A direct cast, so an Activity that does not implement the interface throws
			// InvalidCastException here.
			_ValidatedDatePickerController = (IValidatedDatePickerController)Activity;

			if (savedInstanceState != null)
			{
				_DismissWithInvalidSelectionMessage = savedInstanceState.GetString("dismissWithInvalidSelectionMessage");
				_PromptMessage = savedInstanceState.GetString("promptMessage");
				// Reverses the Unix timestamp written in OnSaveInstanceState and keeps only the
				// local date.
				_SelectionTime = DateTimeHelper.DateFromUnixTimestamp(savedInstanceState.GetDouble("selectionTime")).JustLocalDate();
				DialogFragmentTag = savedInstanceState.GetInt("DialogFragmentTag");
			}
			else
			{
				_SelectionTime = _ValidatedDatePickerController.GetDefaultDateForDatePicker(this).JustLocalDate();
			}

			// The picker is initialised with the chosen date before the base view is created.
			Initialize(_SelectionTime);

			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		public override void OnSaveInstanceState(Android.OS.Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutString("dismissWithInvalidSelectionMessage", _DismissWithInvalidSelectionMessage);
			outState.PutString("promptMessage", _PromptMessage);
			outState.PutDouble("selectionTime", _SelectionTime.ToUnixTimestamp());
			outState.PutInt("DialogFragmentTag", DialogFragmentTag);
		}

		public override void OnDismiss(Android.Content.IDialogInterface dialog)
		{
			// An invalid date is not reported to the controller; only the long toast appears.
			if (!IsValidSelection(_SelectionTime))
			{
				Toast.MakeText(Activity.ApplicationContext, _DismissWithInvalidSelectionMessage, ToastLength.Long).Show();
			}
			else if (IsValidSelection(_SelectionTime))
			{
				_ValidatedDatePickerController.DatePickerDone(this, _SelectionTime);
			}

			base.OnDismiss(dialog);
		}

		/// <summary>
		/// Uses the same controller limits, converted to local time, that build the toast text in
		/// SetSelectionTime.
		/// </summary>
		private bool IsValidSelection(DateTime selection)
		{
			var minimum = _ValidatedDatePickerController.GetMinimumDateTime(this).SelectOrDefault(s => s.ToLocalTimeFast());
			var maximum = _ValidatedDatePickerController.GetMaximumDateTime(this).SelectOrDefault(s => s.ToLocalTimeFast());

			return selection.IsInRange(minimum, maximum, true);
		}
	}
}
