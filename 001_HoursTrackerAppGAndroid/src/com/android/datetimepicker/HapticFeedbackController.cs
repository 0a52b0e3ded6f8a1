using System;
using Android.Content;
using Android.OS;

namespace com.android.datetimepicker
{
    /// <summary>
    /// Gives a short vibration when the picker's value changes, at most once every 125 ms, and
    /// only between Start and Stop.
    /// </summary>
    public class HapticFeedbackController
    {
        private const long MinimumVibrationIntervalMillis = 125;

        private readonly Context _context;
        private bool _started;
        private long _lastVibrateMillis;

        public HapticFeedbackController(Context context)
        {
            _context = context;
        }

        public void Start()
        {
            _started = true;
        }

        public void Stop()
        {
            _started = false;
        }

        public void TryVibrate()
        {
            if (!_started)
            {
                return;
            }

            var now = System.Environment.TickCount;
            if (now - _lastVibrateMillis >= MinimumVibrationIntervalMillis)
            {
                _lastVibrateMillis = now;
                (_context?.GetSystemService(Context.VibratorService) as Vibrator)?.Vibrate(5);
            }
        }
    }
}
