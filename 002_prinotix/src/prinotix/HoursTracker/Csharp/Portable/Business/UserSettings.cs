/*
 * Gathers the string keys for individual user settings, plus a static, settable
 * IUserSettingsProvider that starts out null until something assigns it.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public static class UserSettings
    {
        #region Properties

        public const string DurationFormat = "durationFormat";
        public const string CountTimeFor = "countTimeFor";
        public const string WeekStartsOn = "weekStartsOn";
        public const string AddCommentOnClockOut = "addCommentOnClockOut";
        public const string OneTimerAtATime = "oneTimerAtATime";
        public const string ClockedInDisplay = "clockedInDisplay";
        public const string MoneyFormattingCultureName = "dotnetMoneyFormattingCultureName";

        public static IUserSettingsProvider UserSettingsProvider { get; set; }

        #endregion
    }
}
