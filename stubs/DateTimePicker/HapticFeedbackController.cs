// Plain stand-in for com.android.datetimepicker.HapticFeedbackController of the date and time picker
// library (outside code, not in this repository): between Start and Stop, TryVibrate asks the
// device's vibrator (if the context has one) for a short buzz, at most once every 125 ms.
using Android.Content;
using Android.OS;

namespace com.android.datetimepicker
{
    public class HapticFeedbackController
    {
        private const long MinimumVibrationIntervalMillis = 125;

        private readonly Context _context;
        private bool _started;
        private long _lastVibrateMillis = long.MinValue / 2;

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
