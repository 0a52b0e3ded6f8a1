/*
 * Declares the callback contracts that link the date and time picker parts: day clicks report a
 * MonthView and CalendarDay, a date controller exposes the selection, week start and year bounds,
 * and time listeners receive hour and minute values.
 */
using System;

namespace com.android.datetimepicker.date {

	public interface IOnDayClickListener {
		void OnDayClick(MonthView view, com.android.datetimepicker.date.CalendarDay day);
	}

}

namespace com.android.datetimepicker.date {

	public interface IDatePickerController {
		void OnYearSelected(int year);
		void OnDayOfMonthSelected(DateTime selectedDate);
		void RegisterOnDateChangedListener(IOnDateChangedListener listener);
		void UnregisterOnDateChangedListener(IOnDateChangedListener listener);
		CalendarDay GetSelectedDay();
		int GetFirstDayOfWeek();
		int GetMinYear();
		int GetMaxYear();
		void TryVibrate();
	}

	public interface IOnDateChangedListener {
		/// <summary>
		/// Takes no arguments, so a listener registered through the controller reads the new state
		/// back, for instance with GetSelectedDay.
		/// </summary>
		void OnDateChanged();
	}

	public interface IOnDateSetListener {
		void OnDateSet(DateTime selectedDateTime);
	}

}

namespace com.android.datetimepicker.time {

	public interface IOnTimeSetListener {
		void OnTimeSet(RadialPickerLayout view, int hourOfDay, int minute);
	}

	public interface IOnValueSelectedListener {
		/// <summary>
		/// autoAdvance tells the picker to move on, for example from hours to minutes, after a
		/// selection.
		/// </summary>
		void OnValueSelected(int pickerIndex, int newValue, bool autoAdvance);
		void TimeSelectionChanged(int mCurrentHoursOfDay, int mCurrentMinutes);
	}

}
