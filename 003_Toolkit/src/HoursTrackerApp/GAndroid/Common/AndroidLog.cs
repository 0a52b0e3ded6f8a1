using System;

namespace HoursTrackerApp.GAndroid.Common
{
    /// <summary>
    /// The log the app and its libraries share: one line per message on standard error, with its
    /// level and tag. The message is a format when arguments are given.
    /// </summary>
    public static class AndroidLog
    {
        public static void Info(string tag, string format, params object[] args) => Write("I", tag, format, args);

        public static void Warn(string tag, string format, params object[] args) => Write("W", tag, format, args);

        public static void Error(string tag, string format, params object[] args) => Write("E", tag, format, args);

        static void Write(string level, string tag, string format, object[] args)
        {
            var message = args == null || args.Length == 0 ? format : string.Format(format, args);
            Console.Error.WriteLine($"{level}/{tag}: {message}");
        }
    }
}
