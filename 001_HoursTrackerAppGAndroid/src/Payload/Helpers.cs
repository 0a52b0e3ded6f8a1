/*
 * Shared helpers for the Android app: date conversion, comparison and formatting on top of the
 * Toolkit date extensions, two sequence utilities, culture handling for background work,
 * soft-keyboard control and string constants. CultureRetainingOperationQueueFactory joins two of
 * these pieces. Each action given to its SerialWorkQueue runs on the thread pool after applying
 * the cultures that CultureRetainer captured when it was initialised. Culture-dependent formatting
 * inside that action therefore uses those captured cultures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using Toolkit;

namespace Payload
{
    /// <summary>
    /// Date helpers the app calls that the date extensions lack.
    /// </summary>
    public static class DateFormatter
    {
        /// <summary>
        /// MinValue stands for "no date" and becomes null.
        /// </summary>
        public static DateTime? CoalesceMinDateTime(DateTime value)
        {
            return value == DateTime.MinValue ? (DateTime?)null : value;
        }

        public static TimeSpan ElapsedSince(DateTime value)
        {
            // Both sides are UTC before the subtraction, so a value later than now yields a
            // negative TimeSpan.
            return DateTime.UtcNow - value.ToUniversalTimeFast();
        }

        public static DateTime NonNullDate(DateTime? value)
        {
            // Null becomes DateTime.MinValue, whose Date is itself. Any other value drops its time
            // of day, so 14:30 becomes midnight of the same day.
            return (value ?? DateTime.MinValue).Date;
        }

        public static DateTime NonNullValue(DateTime? value)
        {
            // Unlike NonNullDate, this keeps the time of day. The MinValue it gives for null is
            // what CoalesceMinDateTime turns back into null.
            return value ?? DateTime.MinValue;
        }

        public static string FormatDate(DateTime value)
        {
            return value.ToString("d");
        }

        public static string DisplayStringFromDate(DateTime value)
        {
            return value.ToLocalTimeFast().ToString("d");
        }

        /// <summary>
        /// The moment as the day status reads it: whole minutes on the 24-hour clock.
        /// </summary>
        public static DateTime TimeIn24HourClockAsOfDate(DateTime value)
        {
            return value.NoSeconds();
        }

        public static bool IsSameMinute(DateTime first, DateTime second)
        {
            return first.ToUniversalTimeFast().NoSeconds() == second.ToUniversalTimeFast().NoSeconds();
        }

        /// <summary>
        /// True when the two moments are less than an hour apart.
        /// </summary>
        public static bool IsWithinTheLastHour(DateTime reference, DateTime value)
        {
            // Abs makes argument order irrelevant, so a value up to an hour after the reference
            // also passes. Values 59 minutes apart give about 0.98 hours and true; exactly 60
            // minutes gives 1 and false.
            return Math.Abs((reference.ToUniversalTimeFast() - value.ToUniversalTimeFast()).TotalHours) < 1;
        }
    }

    public static class TimeFormatter
    {
        public static string ToLongDateTimeString(this DateTime value)
        {
            return value.ToLocalTimeFast().ToString("f");
        }

        public static string FormattedDateTime(DateTime value)
        {
            return value.ToLocalTimeFast().ToString("g");
        }
    }

    public static class ArrayHelper
    {
        /// <summary>
        /// The position of the first equal item, or null when there is none.
        /// </summary>
        public static int? IndexOf<T>(IEnumerable<T> items, T item)
        {
            var index = 0;
            // Linear scan with EqualityComparer<T>.Default that stops at the first match. A null
            // item matches a null candidate, and searching b in a, b, c gives 1.
            foreach (var candidate in items)
            {
                if (EqualityComparer<T>.Default.Equals(candidate, item))
                    return index;
                index++;
            }
            return null;
        }

        /// <summary>
        /// The first item for each key, in order.
        /// </summary>
        public static IEnumerable<T> SelectItems<T, TKey>(IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            // The set belongs to the returned sequence and fills lazily as that sequence is read.
            // Nothing runs before enumeration, and a second pass finds every key already seen.
            // Keys a, b, a, c keep items one, two and four.
            var seen = new HashSet<TKey>();
            return items.Where(item => seen.Add(keySelector(item)));
        }
    }

    /// <summary>
    /// Background work runs with the culture the app started with, not the thread pool's.
    /// </summary>
    public static class CultureRetainer
    {
        /// <summary>
        /// Captured once, when the type initializer runs, from the cultures of the thread that runs
        /// it. Later culture changes are not seen.
        /// </summary>
        private static readonly CultureInfo RetainedCulture = CultureInfo.CurrentCulture;
        private static readonly CultureInfo RetainedUICulture = CultureInfo.CurrentUICulture;

        public static void SetCurrentThreadCulture()
        {
            Thread.CurrentThread.CurrentCulture = RetainedCulture;
            Thread.CurrentThread.CurrentUICulture = RetainedUICulture;
        }

        /// <summary>
        /// Queried from the system setting on every read, so it follows changes made while the app
        /// runs.
        /// </summary>
        public static bool Is24HourPreferredByUser => Android.Text.Format.DateFormat.Is24HourFormat(Application.Context);
    }

    public static class CultureRetainingOperationQueueFactory
    {
        public static SerialWorkQueue Create()
        {
            // Each action first sets the retained cultures on the pool thread that runs it. An
            // exception thrown by the action ends up in the Task handed to the queue.
            return new SerialWorkQueue(action => Task.Run(() =>
            {
                CultureRetainer.SetCurrentThreadCulture();
                action();
            }));
        }
    }

    public static class KeyboardHelper
    {
        public static void ShowKeyboard(Activity activity)
        {
            // Nothing happens when no view has focus, or when the service lookup yields no
            // InputMethodManager.
            var view = activity.CurrentFocus;
            if (view != null)
                (activity.GetSystemService(Context.InputMethodService) as InputMethodManager)?.ShowSoftInput(view, ShowFlags.Implicit);
        }

        public static void HideKeyboard(Activity activity)
        {
            var view = activity.CurrentFocus;
            if (view != null)
                (activity.GetSystemService(Context.InputMethodService) as InputMethodManager)?.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
        }
    }

    public static partial class Constants
    {
        public const string StartStopClockAtFragment_JobId_ArgumentsKeyName = "StartStopClockAtFragment_JobId";
        public const string StartStopClockAtFragment_PositiveButtonText_ArgumentsKeyName = "StartStopClockAtFragment_PositiveButtonText";
        public const string StartStopClockAtFragment_ClockState_ArgumentsKeyName = "StartStopClockAtFragment_ClockState";
        public const string RUNNING_JOBS_UPDATE_ALARM_MANAGER_INTENT_ACTION_STRING = "com.prinotix.HoursTrackerFree.Android.RunningJobsUpdate";
    }

    public static class NotificationChannels
    {
        public const string ReportChannel = "report";
        public const string CalendarChannel = "calendar";
        public const string OtherChannel = "other";
        public const string testChannel = "test";
    }

    public static class SettingsConstants
    {
        public const string DriveFilesBackupSettingName = "driveFilesBackup";
    }

    public static class BooleanSetting
    {
        public const string On = "1";
        public const string Off = "0";
    }

    public static class MessageConstants
    {
        public const string PurchasesListUpdated = "com.prinotix.HoursTrackerFree.Android.PurchasesListUpdated";
    }
}
