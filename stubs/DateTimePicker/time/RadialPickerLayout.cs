// Plain stand-in for com.android.datetimepicker.time.RadialPickerLayout of the date and time picker
// library (outside code, not in this repository): the clock face. Nothing is drawn; it keeps the hour
// and minute and which face shows, and tells its listener each change of the time. SelectValue plays
// a touch on the face that shows.
using Android.Content;
using Android.Widget;

namespace com.android.datetimepicker.time
{
    public class RadialPickerLayout : FrameLayout
    {
        private const int HourIndex = 0;
        private const int MinuteIndex = 1;
        private const int Am = 0;
        private const int Pm = 1;

        private IOnValueSelectedListener _listener;
        private HapticFeedbackController _hapticFeedbackController;
        private bool _is24HourMode;
        private bool _inputEnabled = true;
        private int _hourOfDay;
        private int _minute;
        private int _currentItemShowing;

        public RadialPickerLayout(Context context) : base(context)
        {
        }

        public bool ThemeDark { get; private set; }

        public void SetOnValueSelectedListener(IOnValueSelectedListener listener)
        {
            _listener = listener;
        }

        public void Initialize(Context context, HapticFeedbackController hapticFeedbackController, int initialHoursOfDay, int initialMinutes, bool is24HourMode)
        {
            _hapticFeedbackController = hapticFeedbackController;
            _is24HourMode = is24HourMode;
            SetTime(initialHoursOfDay, initialMinutes);
        }

        public void SetTheme(Context context, bool themeDark)
        {
            ThemeDark = themeDark;
        }

        public void SetTime(int hours, int minutes)
        {
            _hourOfDay = ((hours % 24) + 24) % 24;
            _minute = ((minutes % 60) + 60) % 60;
            _listener?.TimeSelectionChanged(_hourOfDay, _minute);
        }

        public int GetHours()
        {
            return _hourOfDay;
        }

        public int GetMinutes()
        {
            return _minute;
        }

        public int GetIsCurrentlyAmOrPm()
        {
            return _hourOfDay < 12 ? Am : Pm;
        }

        /// <summary>
        /// Moves the hour to the morning or the afternoon, keeping the hour on the face.
        /// </summary>
        public void SetAmOrPm(int amOrPm)
        {
            if (amOrPm == Am && _hourOfDay >= 12)
            {
                SetTime(_hourOfDay - 12, _minute);
            }
            else if (amOrPm == Pm && _hourOfDay < 12)
            {
                SetTime(_hourOfDay + 12, _minute);
            }
        }

        public int GetCurrentItemShowing()
        {
            return _currentItemShowing;
        }

        public void SetCurrentItemShowing(int index, bool animate)
        {
            if (index == HourIndex || index == MinuteIndex)
            {
                _currentItemShowing = index;
            }
        }

        public bool TrySettingInputEnabled(bool inputEnabled)
        {
            _inputEnabled = inputEnabled;
            return true;
        }

        /// <summary>
        /// A touch on the value of the face that shows (an hour as the face shows it, or a minute):
        /// the listener hears the value, then the new time. A touch on the hours asks to move on to
        /// the minutes.
        /// </summary>
        public void SelectValue(int value)
        {
            if (!_inputEnabled)
            {
                return;
            }

            _hapticFeedbackController?.TryVibrate();

            if (_currentItemShowing == HourIndex)
            {
                var hour = _is24HourMode ? value : (value % 12) + (GetIsCurrentlyAmOrPm() == Pm ? 12 : 0);
                _hourOfDay = ((hour % 24) + 24) % 24;
                _listener?.OnValueSelected(HourIndex, _hourOfDay, true);
            }
            else
            {
                _minute = ((value % 60) + 60) % 60;
                _listener?.OnValueSelected(MinuteIndex, _minute, false);
            }

            _listener?.TimeSelectionChanged(_hourOfDay, _minute);
        }
    }
}
