/*
 * Groups small enums and callback interfaces for the date and time pickers, entries, export,
 * filters, billing, jobs, job editing, locations and the UI model, each in its own namespace, plus
 * a string hash under Serialization. In the interfaces, a dialog or list fragment reads its
 * starting values through getters or out parameters and reports the user's choice through a
 * setter, Done or Cancel method. FnvHash turns a string into a 32-bit FNV-1a value that depends
 * only on the string's characters.
 */
using System;
using System.Collections.Generic;

using prinotix.HoursTracker.Csharp.Portable.Business;

using prinotix.HoursTracker.Csharp.Portable.Facade;

namespace HoursTrackerApp.GAndroid.DateTimePicker {
	
	public enum DateTimePickerDialogMode {
		TimePickerHour,
		TimePickerMinute
	}

	public enum DatePagerAdapterDisplayMode {
		Date,
		Time
	}

}

namespace HoursTrackerApp.GAndroid.Entries {

	public interface IDeleteEntryDialogController {

		void CancelDeleteEntry();
		void DeleteEntry();

	}

	public interface IEditDurationDialogController {
		decimal GetDuration();
		void SetDuration(decimal fractionalHours);
		string GetSelectedDurationDetail(EditDurationDialogFragment dialogFragment, decimal fractionalHours);
	}

	/// <summary>
	/// Implementers must also supply the minimum and maximum bounds and TimePickerDone from the
	/// base interface, plus a detail string for the time currently selected.
	/// </summary>
	public interface IEditTimeEntryTimePickerController : IValidatedTimePickerController {
		string GetSelectedDateTimeDetail(EditTimeEntryTimePicker picker, DateTime selectedDateTime);
	}

	/// <summary>
	/// Tag reading and setting come from the inherited tags-dialog contract, so an entries list can
	/// host that dialog directly.
	/// </summary>
	public interface IEntriesListFragmentController : IEditTagsDialogFragmentController {
		bool AreEntriesAvailable { get; }
		System.Threading.Tasks.Task<IEnumerable<Model.TimeWorkedEntryUiView>> GetEntries();
	}
}

namespace HoursTrackerApp.GAndroid.ExportData {

	public interface IPickJobsDialogFragmentController {

		/// <summary>
		/// Follows the same out-parameter pattern as GetFilters: all jobs and the selected ones in
		/// a single call.
		/// </summary>
		void GetJobs(out IEnumerable<IJob> availableJobs, out IEnumerable<IJob> selectedJobs);
		void SetSelectedJobs(IEnumerable<IJob> selectedJobs);
		bool AllJobsSelected { get; }

	}

}

namespace HoursTrackerApp.GAndroid.Filters {

	public interface IDeleteFilterDialogController {
		string FilterName { get; }
		void CancelDeleteFilter();
		void DeleteFilter();
	}

	public interface IFiltersListFragmentController {
		Model.FilterType FilterType { get; }
	}

}

namespace HoursTrackerApp.GAndroid.InAppBilling {

	public interface IInAppBillingServiceConnectionController {
		void OnServiceDisconnected();
		void OnServiceConnected(com.android.vending.billing.IInAppBillingService serviceInterface);
	}

	public enum UpsellCategory {
		AddJob,
		AddEntry,
		Generic,
		FreeLimitsWarning
	}

}

namespace HoursTrackerApp.GAndroid.Jobs {

	public enum JobItemActivityAction {
		ClockIn,
		ClockOut,
		StartClockAt,
		StopClockAt
	} 

	public interface IDeleteJobDialogController {
		void CancelDeleteJob();
		void DeleteJob();
		string JobName { get; }
	}
	
	public interface IUndoClockInDialogController {
		void UndoClockIn();
		void CancelUndoClockIn();
	}

	public interface IStartStopClockAtDialogController {
		DateTime StartStopClockAtDefaultDate { get; }
		void DateTimeWasSelected(DateTime selectedDateTime, JobClockState desiredClockState);
		void CancelStartOrStopClock();
	}

	public interface IJobControlsFragmentController {
		Int32? JobId { get; }
	}

}

namespace HoursTrackerApp.GAndroid.Jobs.EditJob {
	
	public interface IChangeJobHourlyRateDialogController {

		void UpdateExistingEntriesToNewJobHourlyRate();
		void LeaveExistingEntriesAsIs();

	}

	public interface IEditJobOvertimeSettingsDialogController {

		string EditJobOvertimeType { get; }
		/// <summary>
		/// Returns three values at once: the settings, whether the dialog should ask about
		/// including daily overtime, and the current answer to that question.
		/// </summary>
		void GetOvertimeSettings(out JobOvertimeSettings overtimeSettings, out Boolean askToIncludeDailyOt, out Boolean includeDailyOt);
		void SetOvertimeSettings(JobOvertimeSettings overtimeSettings, bool includeDailyOt);
	}

	public interface IEditJobPayPeriodDialogController {
		void GetPayPeriod(out JobPaymentFrequency jobPaymentFrequency, out DateTime? seedDate, out Int32 day1, out Int32 day2);
		void SetPayPeriod(JobPaymentFrequency jobPaymentFrequency, DateTime? seedDate, Int32 day1, Int32 day2);
	}

	public interface IEditJobTimePerDayDialogController {
		int GetExpectedMinutesPerDay();
		void SetExpectedMinutesPerDay(int minutes);
	}
}

namespace HoursTrackerApp.GAndroid.Locations {

	/// <summary>
	/// Explicit values keep each member's integer fixed even if members are reordered.
	/// </summary>
	public enum LocationArriveAction {
		DoNothing = 0,
		Notify = 1,
		NotifyAndClockIn = 2
	}

	/// <summary>
	/// No member has the value 1, so casting 1 to this enum gives an unnamed value that matches
	/// neither member.
	/// </summary>
	public enum LocationAwarenessPowerUsage {
		LeastPower = 0,
		MostAccurate = 2
	}

	public enum LocationLeaveAction {
		DoNothing = 0,
		Notify = 1,
		NotifyAndClockOut = 2
	}

}

namespace HoursTrackerApp.GAndroid.Model {

	public enum FilterType {
		Jobs,
		Entries,
		PayPeriods
	}

	public enum UiModelJobSortOrder {
		AtoZ,
		ZtoA,
		RecentlyActiveFirst,
		Nearest,
		Any
	}

}

namespace Serialization {

	internal static class FnvHash {
		/// <summary>
		/// A null string returns 0. An empty string returns the offset basis 2166136261 unchanged.
		/// Otherwise each character is XORed in and then multiplied by the prime.
		/// </summary>
		internal static UInt32 Calculate(string str) {
			UInt32 hash = 0;
			if (str != null) {
				hash = 2166136261;
				for(var i = 0; i < str.Length; i++) {
					// The whole 16-bit UTF-16 char is XORed in, not its bytes, so text outside
					// ASCII hashes differently from byte-wise FNV-1a over UTF-8.
					hash ^= str[i];
					// The uint product wraps modulo 2^32 in the default unchecked context; for
					// "a", 0x811C9DC5 ^ 0x61 = 0x811C9DA4, and after the multiply the hash becomes
					// 0xE40C292C.
					hash *= 16777619; // multiply hash by the FNV magic prime
				}

			}
			return hash;
		}
	}

}
