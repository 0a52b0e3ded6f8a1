using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace com.android.datetimepicker.time
{
    /// <summary>
    /// The clock face of the time picker: it holds the hour and minute, shows either the hours or
    /// the minutes, and reports each chosen value to its listener.
    /// </summary>
    public class RadialPickerLayout : FrameLayout
    {
        private const int HourIndex = 0;
        private const int MinuteIndex = 1;
        private const int AmPmIndex = 2;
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

        public RadialPickerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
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
        /// Moves the hour to the morning or the afternoon, keeping the hour on the clock face.
        /// </summary>
        public void SetAmOrPm(int amOrPm)
        {
            if (amOrPm == Am && _hourOfDay >= 12)
            {
                _hourOfDay -= 12;
            }
            else if (amOrPm == Pm && _hourOfDay < 12)
            {
                _hourOfDay += 12;
            }

            _listener?.OnValueSelected(AmPmIndex, amOrPm, false);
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

        /// <summary>
        /// Returns whether touch input on the face is now as asked.
        /// </summary>
        public bool TrySettingInputEnabled(bool inputEnabled)
        {
            _inputEnabled = inputEnabled;
            return true;
        }

        /// <summary>
        /// Chooses a value on the face that is showing, as a touch would: the hour or minute is
        /// set, the listener told, and the hours face moves on to the minutes.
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
                SetTime(hour, _minute);
                _listener?.OnValueSelected(HourIndex, _hourOfDay, true);
            }
            else
            {
                SetTime(_hourOfDay, value);
                _listener?.OnValueSelected(MinuteIndex, _minute, false);
            }

            _listener?.TimeSelectionChanged(_hourOfDay, _minute);
        }
    }
}
