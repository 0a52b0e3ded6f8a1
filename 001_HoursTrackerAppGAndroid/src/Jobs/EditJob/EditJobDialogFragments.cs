/*
 * Holds three job-editing dialogs that share one pattern: each casts its hosting activity to a
 * controller interface, reads the current values through out parameters, fills the inflated views,
 * and on OK builds new values and hands them back through the controller, while Cancel does
 * nothing. Number fields go through the shared ReadNumber, and spinner positions map back to enum
 * or day arrays by index, with Math.Max turning a missing selection into the first entry. Each
 * dialog works only when shown from an activity that implements its controller interface.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid.Jobs.EditJob
{
    /// <summary>
    /// Edits the expected time per day of the job open in the hosting activity, in hours and
    /// minutes; OK hands the total minutes back to the activity.
    /// </summary>
    public class EditJobTimePerDayDialogFragment : HoursTrackerDialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The cast throws InvalidCastException if the hosting activity does not implement the
            // controller interface.
            var controller = (IEditJobTimePerDayDialogController)Activity;
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.Dialog_EditTimePerDay, null);
            var hours = view.FindViewById<EditText>(Resource.Id.TimePerDayHoursEditText);
            var minutes = view.FindViewById<EditText>(Resource.Id.TimePerDayMinutesEditText);

            // Splits total minutes for the two fields, for example 450 gives 7 hours and 30
            // minutes.
            var expected = controller.GetExpectedMinutesPerDay();
            hours.Text = (expected / 60).ToString();
            minutes.Text = (expected % 60).ToString();

            // OK recombines the fields, so 7 hours and 30 minutes gives 450. Minutes above 59 are
            // kept as typed, so 1 hour and 75 minutes gives 135.
            return new AlertDialog.Builder(Activity)
                .SetView(view)
                .SetPositiveButton(Android.Resource.String.Ok, (sender, e) =>
                    controller.SetExpectedMinutesPerDay(ReadNumber(hours) * 60 + ReadNumber(minutes)))
                .SetNegativeButton(Android.Resource.String.Cancel, (sender, e) => { })
                .Create();
        }

        /// <summary>
        /// Internal and static so the overtime dialog can read its four number fields the same way.
        /// </summary>
        internal static int ReadNumber(TextView field)
        {
            int value;
            // Empty, non-numeric, overflowing and negative text all read as 0. For example "12"
            // gives 12 and "-5" gives 0. The value test runs only after TryParse succeeds.
            return int.TryParse(field.Text, out value) && value > 0 ? value : 0;
        }
    }

    /// <summary>
    /// Edits the daily or weekly overtime of the job open in the hosting activity: two thresholds,
    /// each with its rate, and for weekly overtime whether daily overtime hours count too.
    /// </summary>
    public class EditJobOvertimeSettingsDialogFragment : HoursTrackerDialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var controller = (IEditJobOvertimeSettingsDialogController)Activity;
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.Dialog_OvertimeSettings, null);
            var rate1 = view.FindViewById<Spinner>(Resource.Id.Overtime1TypeSpinner);
            var rate2 = view.FindViewById<Spinner>(Resource.Id.Overtime2TypeSpinner);
            var hours1 = view.FindViewById<EditText>(Resource.Id.OvertimeHours1EditText);
            var minutes1 = view.FindViewById<EditText>(Resource.Id.OvertimeMinutes1EditText);
            var hours2 = view.FindViewById<EditText>(Resource.Id.OvertimeHours2EditText);
            var minutes2 = view.FindViewById<EditText>(Resource.Id.OvertimeMinutes2EditText);
            var countDaily = view.FindViewById<CheckBox>(Resource.Id.CountDailyOtCheckBox);

            JobOvertimeSettings settings;
            bool askToIncludeDailyOt, includeDailyOt;
            // Besides the settings, the controller says whether the include-daily-overtime choice
            // applies and what its current state is.
            controller.GetOvertimeSettings(out settings, out askToIncludeDailyOt, out includeDailyOt);

            // The same rates array fills both spinners and maps their positions back on OK, so a
            // position always names the rate at that index.
            var rates = (OvertimeRate[])Enum.GetValues(typeof(OvertimeRate));
            PopulateSpinnerFromArray(rate1, rates.Select(r => r.ToString()).ToArray());
            PopulateSpinnerFromArray(rate2, rates.Select(r => r.ToString()).ToArray());
            rate1.SetSelection(Array.IndexOf(rates, settings.Rate1));
            rate2.SetSelection(Array.IndexOf(rates, settings.Rate2));
            hours1.Text = settings.NumberOfHoursForOvertime1.ToString();
            minutes1.Text = settings.NumberOfMinutesForOvertime1.ToString();
            hours2.Text = settings.NumberOfHoursForOvertime2.ToString();
            minutes2.Text = settings.NumberOfMinutesForOvertime2.ToString();
            // The checkbox's visibility follows askToIncludeDailyOt, and its checked state starts
            // from includeDailyOt.
            countDaily.Visibility = askToIncludeDailyOt.ToVisibleOrGone();
            countDaily.Checked = includeDailyOt;

            return new AlertDialog.Builder(Activity)
                .SetTitle(controller.EditJobOvertimeType)
                .SetView(view)
                .SetPositiveButton(Android.Resource.String.Ok, (sender, e) =>
                {
                    // A fresh settings object is built, so any JobOvertimeSettings members not set
                    // here take their defaults rather than the job's current values.
                    var edited = new JobOvertimeSettings
                    {
                        Rate1 = rates[Math.Max(0, rate1.SelectedItemPosition)],
                        NumberOfHoursForOvertime1 = EditJobTimePerDayDialogFragment.ReadNumber(hours1),
                        NumberOfMinutesForOvertime1 = EditJobTimePerDayDialogFragment.ReadNumber(minutes1),
                        Rate2 = rates[Math.Max(0, rate2.SelectedItemPosition)],
                        NumberOfHoursForOvertime2 = EditJobTimePerDayDialogFragment.ReadNumber(hours2),
                        NumberOfMinutesForOvertime2 = EditJobTimePerDayDialogFragment.ReadNumber(minutes2)
                    };
                    // The checkbox state is passed even when the box is hidden. In that case it is
                    // still the includeDailyOt value the controller supplied.
                    controller.SetOvertimeSettings(edited, countDaily.Checked);
                })
                .SetNegativeButton(Android.Resource.String.Cancel, (sender, e) => { })
                .Create();
        }
    }

    /// <summary>
    /// Edits how often the job open in the hosting activity is paid. Only the detail that the
    /// chosen frequency uses is shown and saved: the weekday for weekly, the day of the month for
    /// monthly, the two days for semi-monthly, and the seed end date for every two and every four
    /// weeks; the job keeps its other values.
    /// </summary>
    public class EditJobPayPeriodDialogFragment : HoursTrackerDialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var controller = (IEditJobPayPeriodDialogController)Activity;
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.Dialog_PayPeriod, null);
            var frequencySpinner = view.FindViewById<Spinner>(Resource.Id.PayPeriodTypeSpinner);
            var seedDateLayout = view.FindViewById<View>(Resource.Id.SeedDateLayout);
            var seedDatePicker = view.FindViewById<DatePicker>(Resource.Id.SeedDateDetailDatePicker);
            var weekDayLayout = view.FindViewById<View>(Resource.Id.weekDayDetailLayout);
            var weekDaySpinner = view.FindViewById<Spinner>(Resource.Id.WeekDayDaySpinner);
            var dayOfMonthLayout = view.FindViewById<View>(Resource.Id.DayOfMonthDetailLayout);
            var dayOfMonthSpinner = view.FindViewById<Spinner>(Resource.Id.DayOfMonth_DaySpinner);
            var twoDaysLayout = view.FindViewById<View>(Resource.Id.TwoDaysOfMonthDetailLayout);
            var day1Spinner = view.FindViewById<Spinner>(Resource.Id.TwoDaysOfMonth_Day1Spinner);
            var day2Spinner = view.FindViewById<Spinner>(Resource.Id.TwoDaysOfMonth_Day2Spinner);

            PaymentFrequency frequency;
            DateTime? seedDate;
            int day1, day2;
            // What day1 holds depends on the frequency: a weekday number for weekly, the day of
            // the month for monthly, and the first day for semi-monthly. day2 is used only for
            // semi-monthly.
            controller.GetPayPeriod(out frequency, out seedDate, out day1, out day2);

            var frequencies = (PaymentFrequency[])Enum.GetValues(typeof(PaymentFrequency));
            var weekDays = (DayOfWeek[])Enum.GetValues(typeof(DayOfWeek));
            // Days 1 to 31, so position p stands for day p + 1. For example, the 15th sits at
            // position 14.
            var days = Enumerable.Range(1, 31).ToArray();
            PopulateSpinnerFromArray(frequencySpinner, frequencies.Select(f => f.ToString()).ToArray());
            PopulateSpinnerFromArray(weekDaySpinner, weekDays.Select(d => d.DayOfWeekAsString()).ToArray());
            PopulateSpinnerFromArray(dayOfMonthSpinner, days.Select(d => d.ToOrdinal()).ToArray());
            PopulateSpinnerFromArray(day1Spinner, days.Select(d => d.ToOrdinal()).ToArray());
            PopulateSpinnerFromArray(day2Spinner, days.Select(d => d.ToOrdinal()).ToArray());
            frequencySpinner.SetSelection(Array.IndexOf(frequencies, frequency));
            // DayOfWeek runs from Sunday as 0 to Saturday as 6, so a day1 of 0 to 6 selects that
            // weekday. A day-of-month value such as 15 is not found, and Math.Max turns the -1
            // into Sunday.
            weekDaySpinner.SetSelection(Math.Max(0, Array.IndexOf(weekDays, (DayOfWeek)day1)));
            // A day1 outside 1 to 31, such as a weekday number of 0, is not found and falls back
            // to the 1st.
            dayOfMonthSpinner.SetSelection(Math.Max(0, Array.IndexOf(days, day1)));
            day1Spinner.SetSelection(Math.Max(0, Array.IndexOf(days, day1)));
            day2Spinner.SetSelection(Math.Max(0, Array.IndexOf(days, day2)));
            // Without a seed date the picker starts at today.
            seedDatePicker.UpdateDate(seedDate ?? DateTime.Today);

            // Reads the spinner each time it runs, so both the layout switching and the OK handler
            // see the current choice.
            Func<PaymentFrequency> selectedFrequency = () => frequencies[Math.Max(0, frequencySpinner.SelectedItemPosition)];
            Action showDetail = () =>
            {
                var selected = selectedFrequency();
                // Every-two-weeks and every-four-weeks share the seed date layout. Each of the
                // other three layouts belongs to one frequency.
                seedDateLayout.Visibility = (selected == PaymentFrequency.BiWeekly || selected == PaymentFrequency.EveryFourWeeks).ToVisibleOrGone();
                weekDayLayout.Visibility = (selected == PaymentFrequency.Weekly).ToVisibleOrGone();
                dayOfMonthLayout.Visibility = (selected == PaymentFrequency.Monthly).ToVisibleOrGone();
                twoDaysLayout.Visibility = (selected == PaymentFrequency.SemiMonthly).ToVisibleOrGone();
            };
            // The first call sets the layouts for the loaded frequency. The handler then keeps
            // them in step with later spinner changes.
            showDetail();
            frequencySpinner.ItemSelected += (sender, e) => showDetail();

            return new AlertDialog.Builder(Activity)
                .SetView(view)
                .SetPositiveButton(Android.Resource.String.Ok, (sender, e) =>
                {
                    // Only the values for the chosen frequency are replaced. The others stay as
                    // the controller gave them, so switching from monthly to weekly changes day1
                    // but passes day2 and the seed date back unchanged.
                    var selected = selectedFrequency();
                    switch (selected)
                    {
                        case PaymentFrequency.Weekly:
                            // Casting the DayOfWeek stores the weekday as 0 to 6 in day1.
                            day1 = (int)weekDays[Math.Max(0, weekDaySpinner.SelectedItemPosition)];
                            break;
                        case PaymentFrequency.Monthly:
                            day1 = days[Math.Max(0, dayOfMonthSpinner.SelectedItemPosition)];
                            break;
                        case PaymentFrequency.SemiMonthly:
                            day1 = days[Math.Max(0, day1Spinner.SelectedItemPosition)];
                            day2 = days[Math.Max(0, day2Spinner.SelectedItemPosition)];
                            break;
                        // Any frequency other than the three day-based ones, including every two
                        // and every four weeks, takes the picker's date as its seed date.
                        default:
                            seedDate = seedDatePicker.GetSelectedDate();
                            break;
                    }
                    controller.SetPayPeriod(selected, seedDate, day1, day2);
                })
                .SetNegativeButton(Android.Resource.String.Cancel, (sender, e) => { })
                .Create();
        }
    }
}
