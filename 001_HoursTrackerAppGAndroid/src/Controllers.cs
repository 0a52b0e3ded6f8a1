/*
 * Declares the callback contracts between dialog or fragment classes and the object that
 * implements them. Each interface pairs what a dialog reads when it opens (filters, tags, comment
 * text, date bounds) with the method it calls when the user finishes, cancels or picks an action.
 * The implementer owns the data, and the dialog works only through these calls.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using prinotix.HoursTracker.Csharp.Portable.Facade;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;

namespace HoursTrackerApp.GAndroid {

	public interface ISetFiltersDialogFragmentController {

		/// <summary>
		/// Both the full list and the currently selected subset come back together through out
		/// parameters, so one call fills the whole dialog.
		/// </summary>
		void GetFilters(
			out IEnumerable<IFilter> availableFilters, 
			out IEnumerable<IFilter> selectedFilters
		);

		/// <summary>
		/// The selection is reported back as filter ids rather than IFilter objects.
		/// </summary>
		void SetSelectedFilterIds(int[] selectedFilterIds);

		void NavigateToManageFilters();

	}

	public interface IActionModeFragment {
		void FinishActionMode();
	}

	public interface IEditCommentFragmentController {

		string Prompt { get; }
		string Comment { get; }
		void DoneEditingComment(string newComment);

	}

	public interface IEditTagsDialogFragmentController {

		UserAndSystemTagSet GetTags();
		void SetSelectedTags(HashSet<string> selectedTags, HashSet<string> selectedSystemTags);

	}

	/// <summary>
	/// Every method receives the picker itself, so one implementer can serve several pickers and
	/// tell them apart.
	/// </summary>
	public interface IValidatedDatePickerController {

		DateTime? GetMinimumDateTime(ValidatedDatePickerDialogFragment picker);
		DateTime? GetMaximumDateTime(ValidatedDatePickerDialogFragment picker);
		DateTime GetDefaultDateForDatePicker(ValidatedDatePickerDialogFragment picker);
		void DatePickerDone(ValidatedDatePickerDialogFragment picker, DateTime pickedDateTime);

	}

	public interface IValidatedTimePickerController {

		DateTime? GetMinimumDateTime(ValidatedTimePickerDialogFragment picker);
		DateTime? GetMaximumDateTime(ValidatedTimePickerDialogFragment picker);
		void TimePickerDone(ValidatedTimePickerDialogFragment picker, DateTime pickedDateTime);

	}

	public interface IClockAccessoryButtonsDialogFragmentController {

		void ClockOutNow();
		void PauseNow();
		void BreakNow();
		void StopClockAt();
		void PauseAt();
		void BreakAt();
		void ResumeNow();
		void ResumeAt();

	}

	public interface IDeleteOldEntriesDialogController {
		void CancelDeleteOldEntries();
		void DeleteOldEntries(DateTime selectedDate);
	}

}
