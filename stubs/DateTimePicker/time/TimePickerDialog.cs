// Plain stand-in for com.android.datetimepicker.time.TimePickerDialog of the date and time picker
// library (outside code, not in this repository): a dialog that shows the clock face at the time it is
// given; its done button tells the listener the face's time and closes the dialog. Nothing is drawn.
using Android.OS;
using Android.Views;
using Android.Widget;

namespace com.android.datetimepicker.time
{
    public class TimePickerDialog : Android.App.DialogFragment, IOnValueSelectedListener
    {
        private const int HourIndex = 0;
        private const int MinuteIndex = 1;

        private IOnTimeSetListener _callback;
        private int _hourOfDay;
        private int _minute;
        private bool _is24HourMode;

        public static TimePickerDialog NewInstance(IOnTimeSetListener callback, int hourOfDay, int minute, bool is24HourMode)
        {
            return new TimePickerDialog { _callback = callback, _hourOfDay = hourOfDay, _minute = minute, _is24HourMode = is24HourMode };
        }

        public RadialPickerLayout TimePicker { get; private set; }

        public Button DoneButton { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var layout = new LinearLayout(Activity);
            TimePicker = new RadialPickerLayout(Activity);
            TimePicker.SetOnValueSelectedListener(this);
            TimePicker.Initialize(Activity, new HapticFeedbackController(Activity), _hourOfDay, _minute, _is24HourMode);
            DoneButton = new Button(Activity);
            DoneButton.Click += (sender, e) =>
            {
                _callback?.OnTimeSet(TimePicker, TimePicker.GetHours(), TimePicker.GetMinutes());
                Dismiss();
            };
            layout.AddView(TimePicker);
            layout.AddView(DoneButton);
            return layout;
        }

        public void OnValueSelected(int pickerIndex, int newValue, bool autoAdvance)
        {
            if (pickerIndex == HourIndex && autoAdvance)
            {
                TimePicker.SetCurrentItemShowing(MinuteIndex, true);
            }
        }

        public void TimeSelectionChanged(int mCurrentHoursOfDay, int mCurrentMinutes)
        {
        }
    }
}
