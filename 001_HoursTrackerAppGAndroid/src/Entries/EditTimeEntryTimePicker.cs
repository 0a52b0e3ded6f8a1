using System;
using Android.App;
using HoursTrackerApp.GAndroid.DateTimePicker;

namespace HoursTrackerApp.GAndroid.Entries
{
    /// <summary>
    /// The picker for an entry's start or end. Each selection asks the host activity for a detail
    /// line about the picked time, shown under the picker.
    /// </summary>
    public class EditTimeEntryTimePicker : ValidatedTimePickerDialogFragment
    {
        public EditTimeEntryTimePicker()
        {
        }

        public EditTimeEntryTimePicker(DateTime defaultDateTime)
            : base(
                defaultDateTime,
                DateTimePickerDialogMode.TimePickerHour,
                Application.Context.GetString(Resource.String.edit_entry_time_out_of_range),
                Application.Context.GetString(Resource.String.edit_entry_time_prompt))
        {
        }

        protected override void OnDateTimeSelected(DateTime selectedDateTime)
        {
            base.OnDateTimeSelected(selectedDateTime);

            if (Activity is IEditTimeEntryTimePickerController controller)
            {
                SetSelectedDateTimeDetailText(controller.GetSelectedDateTimeDetail(this, selectedDateTime));
            }
        }
    }
}
