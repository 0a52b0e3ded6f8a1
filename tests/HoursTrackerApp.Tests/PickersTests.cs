/*
 * Drives the date and time pickers through their views as a user would. The export screen opens
 * date pickers for its From and To bounds, and the entry editor opens a time picker for an entry's
 * start and end. Helpers open a screen, click the button that shows a picker, find the picker
 * fragment by tag, tap a day or touch the clock face, and confirm with the positive button.
 * Results are read back from the screen's button text or from the stored entry. The tests cover a
 * normal pick, an end before the start refused with a toast, an end equal to the start accepted,
 * and a leap day keeping its month when the year changes.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;
using com.android.datetimepicker.date;
using com.android.datetimepicker.time;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.DateTimePicker;
using HoursTrackerApp.GAndroid.Entries;
using HoursTrackerApp.GAndroid.ExportData;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Payload;
using Xunit;
using AppContext = HoursTrackerApp.GAndroid.AppContext;
using Resource = HoursTrackerApp.GAndroid.Resource;

namespace HoursTracker.Tests
{
    /// <summary>
    /// The date and time pickers, opened by the screens that ask for a date (the export range) or
    /// a time (an entry's start and end), and used through their views as a user would.
    /// </summary>
    public class PickersTests
    {
        /// <summary>
        /// Fails at once when the host application is missing, since every test launches screens on
        /// it.
        /// </summary>
        public PickersTests()
        {
            Assert.NotNull(AppHost.Application);
        }

        /// <summary>
        /// Persists a job with a GUID-based name, so each test's entry belongs to a job of its own.
        /// </summary>
        static Job NewJob()
        {
            var job = new Job { JobName = "Pickers " + Guid.NewGuid().ToString("N") };
            SharedJobFacade.SharedInstance.Persist(job);
            return job;
        }

        /// <summary>
        /// Opens the month of the selected day and taps the day, as on the picker's calendar.
        /// </summary>
        internal static void TapDay(DateTimePickerDialog picker, DateTime day)
        {
            // Clicking the month-and-day header shows the day view in the animator, whose first
            // child is the list of months.
            var pickers = picker.View.FindViewById(Resource.Id.pickers);
            pickers.FindViewById<LinearLayout>(Resource.Id.date_picker_month_and_day).PerformClick();
            var months = (DayPickerView)picker.View.FindViewById<AccessibleDateAnimator>(Resource.Id.date_animator).GetChildAt(0);
            // Months are indexed from the picker's minimum year: the year offset times 12 plus the
            // zero-based month. A day in March five years after the minimum year gives 5 * 12 + 2
            // = 62.
            var month = (MonthView)months.Adapter.GetView((day.Year - picker.GetMinYear()) * 12 + day.Month - 1, null, months);
            month.PerformDayClick(day.Day);
        }

        /// <summary>
        /// Touches the hour, then the minute, on the clock face.
        /// </summary>
        static void TouchTime(DateTimePickerDialog picker, int hour, int minute)
        {
            var face = (RadialPickerLayout)picker.View.FindViewById(Resource.Id.time_picker);
            face.SelectValue(hour);
            // On a 12-hour face the half of the day is switched with the AM/PM label.
            if (face.GetHours() != hour)
                picker.View.FindViewById(Resource.Id.time_picker_header).PerformClick();
            // The minute is set last, after any AM/PM switch, so the switch cannot disturb it.
            face.SelectValue(minute);
        }

        /// <summary>
        /// Opens the export screen on a span of dates ending far ahead, so that a From date picked
        /// by a test is in range whatever the run stored before.
        /// </summary>
        static ExportDataActivity OpenExportOverSpan()
        {
            // Spinner position 1 picks the spanning range, whose From and To buttons the tests
            // click.
            var screen = AppHost.Launch<ExportDataActivity>();
            screen.FindViewById<Spinner>(Resource.Id.export_data_date_range_spinner).SetSelection(1);
            var picker = OpenDatePicker(screen, Resource.Id.export_data_spanning_to, "to_dp");
            // A To day far in the future keeps any From day a test picks before it.
            TapDay(picker, new DateTime(2099, 12, 31));
            picker.PositiveButton.PerformClick();
            return screen;
        }

        static string Shown(ExportDataActivity screen, int buttonId) => screen.FindViewById<Button>(buttonId).Text;

        static ValidatedDatePickerDialogFragment OpenDatePicker(ExportDataActivity screen, int buttonId, string tag)
        {
            screen.FindViewById<Button>(buttonId).PerformClick();
            // Returns null if no dialog with that tag is shown.
            return (ValidatedDatePickerDialogFragment)screen.FragmentManager.FindFragmentByTag(tag);
        }

        /// <summary>
        /// A local time on the day of the stored entry that the time tests edit.
        /// </summary>
        static DateTime At(int hour, int minute) => new DateTime(2024, 3, 5, hour, minute, 0, DateTimeKind.Local);

        /// <summary>
        /// Opens the entry editor on a stored entry from 10:00 to 12:00.
        /// </summary>
        static EditTimeEntryActivity OpenEntry(out Job job)
        {
            job = NewJob();
            // Start and end are stored in UTC, converted from the local times.
            SharedTimeEntryFacade.SharedInstance.SaveEntry(new TimeWorkedEntry(job) { DateTimeStarted = At(10, 0).ToUniversalTimeFast(), DateTimeEnded = At(12, 0).ToUniversalTimeFast() });
            // Single confirms the job has exactly one entry, whose id the editor is opened with.
            var entry = AppContext.SharedDataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None).Single();
            return AppHost.Launch<EditTimeEntryActivity>(EditTimeEntryActivity.CreateIntent(AppHost.Application, job.JobId, entry.TimeWorkedEntryId));
        }

        static EditTimeEntryTimePicker OpenTimePicker(EditTimeEntryActivity screen, int buttonId)
        {
            screen.FindViewById<Button>(buttonId).PerformClick();
            // The time picker is found under its type name as tag.
            return (EditTimeEntryTimePicker)screen.FragmentManager.FindFragmentByTag(nameof(EditTimeEntryTimePicker));
        }

        /// <summary>
        /// Picking a From day 40 days ago closes the dialog and shows the day in the screen's date
        /// format.
        /// </summary>
        [Fact]
        public void PickADateForTheExportRange()
        {
            var screen = OpenExportOverSpan();
            var day = DateTime.Today.AddDays(-40);

            var picker = OpenDatePicker(screen, Resource.Id.export_data_spanning_from, "from_dp");
            TapDay(picker, day);
            picker.PositiveButton.PerformClick();

            // The confirmed dialog is gone from the fragment manager.
            Assert.Null(screen.FragmentManager.FindFragmentByTag("from_dp"));
            Assert.Equal(DateFormatter.FormatDate(day), Shown(screen, Resource.Id.export_data_spanning_from));
        }

        [Fact]
        public void PickATimeForAnEntrysStart()
        {
            var screen = OpenEntry(out var job);

            var picker = OpenTimePicker(screen, Resource.Id.PickStartButton);
            // The start picker opens on the entry's stored start.
            Assert.Equal(At(10, 0), picker.GetSelectedDateTime());
            TouchTime(picker, 9, 15);
            picker.PositiveButton.PerformClick();
            // Saves through the done action, so the stored start can be checked.
            screen.OnOptionsItemSelected(new MenuItem(Resource.Id.actionbar_done));

            var entry = AppContext.SharedDataManager.GetTimeWorkedEntryByJob(job, CancellationToken.None).Single();
            // The stored start now holds 9:15 on the entry's day.
            Assert.True(entry.DateTimeStarted.IsSameTime(At(9, 15)));
        }

        /// <summary>
        /// An end of 9:59 lies before the 10:00 start: a toast shows and the End button keeps its
        /// text. Then 10:00, equal to the start, is accepted.
        /// </summary>
        [Fact]
        public void TheTimePickerRejectsAnEndBeforeTheStartAndTakesTheStartItself()
        {
            var screen = OpenEntry(out var job);
            var end = screen.FindViewById<Button>(Resource.Id.PickEndButton);
            var endText = end.Text;

            var picker = OpenTimePicker(screen, Resource.Id.PickEndButton);
            TouchTime(picker, 9, 59);
            picker.PositiveButton.PerformClick();

            Assert.Equal(AppHost.Application.GetString(Resource.String.edit_entry_time_out_of_range), Toast.LastText);
            Assert.Equal(endText, end.Text);

            picker = OpenTimePicker(screen, Resource.Id.PickEndButton);
            TouchTime(picker, 10, 0);
            picker.PositiveButton.PerformClick();

            Assert.Equal(TimeFormatter.FormattedDateTime(At(10, 0)), end.Text);
        }

        /// <summary>
        /// A To day one before the From day is refused with a toast and leaves the To text
        /// unchanged; the From day itself is then accepted.
        /// </summary>
        [Fact]
        public void TheDatePickerRejectsAnEndBeforeTheStartAndTakesTheStartDayItself()
        {
            var screen = OpenExportOverSpan();
            var from = DateTime.Today.AddDays(-20);
            var picker = OpenDatePicker(screen, Resource.Id.export_data_spanning_from, "from_dp");
            TapDay(picker, from);
            picker.PositiveButton.PerformClick();
            var toText = Shown(screen, Resource.Id.export_data_spanning_to);

            picker = OpenDatePicker(screen, Resource.Id.export_data_spanning_to, "to_dp");
            TapDay(picker, from.AddDays(-1));
            picker.PositiveButton.PerformClick();

            // The toast text comes from the string table under this key.
            Assert.Equal(StringTable.GetText(37032), Toast.LastText);
            Assert.Equal(toText, Shown(screen, Resource.Id.export_data_spanning_to));

            picker = OpenDatePicker(screen, Resource.Id.export_data_spanning_to, "to_dp");
            TapDay(picker, from);
            picker.PositiveButton.PerformClick();

            Assert.Equal(DateFormatter.FormatDate(from), Shown(screen, Resource.Id.export_data_spanning_to));
        }

        /// <summary>
        /// Tapping a 29 February and switching to a year without one gives 28 February of that
        /// year, not a day in March.
        /// </summary>
        [Fact]
        public void ChangingTheYearOfA29FebruaryKeepsTheMonth()
        {
            var screen = OpenExportOverSpan();
            var picker = OpenDatePicker(screen, Resource.Id.export_data_spanning_from, "from_dp");
            TapDay(picker, new DateTime(2024, 2, 29));

            picker.View.FindViewById(Resource.Id.pickers).FindViewById<TextView>(Resource.Id.date_picker_year).PerformClick();
            // After the year header is clicked, the year list is the animator's second child.
            var years = (YearPickerView)picker.View.FindViewById<AccessibleDateAnimator>(Resource.Id.date_animator).GetChildAt(1);
            // The year's position is its offset from the picker's minimum year.
            years.PerformItemClick(null, 2023 - picker.GetMinYear(), 0);
            picker.PositiveButton.PerformClick();

            Assert.Equal(DateFormatter.FormatDate(new DateTime(2023, 2, 28)), Shown(screen, Resource.Id.export_data_spanning_from));
        }
    }
}
