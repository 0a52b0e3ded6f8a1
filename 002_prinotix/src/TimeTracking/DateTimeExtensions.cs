namespace TimeTracking
{
    public static class DateTimeExtensions
    {
        // Gets the day of the time worked. We need to take into account
        // entries that end at midnight.
        public static string FormatTimestamp(this System.DateTime t)
        {
            System.DateTime adjustedDate = DateTimeHelper.AddDayIfMidnight(t);
            return LocalFormatter.CurrentApp.DateFormat.Format(adjustedDate);
        }
    }
}
