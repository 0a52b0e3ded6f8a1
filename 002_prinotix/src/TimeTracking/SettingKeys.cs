/*
 * Holds the string keys used to look up user settings, plus one process-wide static slot for an
 * INameResolver that any code can read or replace.
 */
namespace TimeTracking
{
	public static class SettingKeys
	{
		public const string DurationFormat = "durationFormat";
		public const string CountTimeFor = "countTimeFor";
		public const string WeekStartsOn = "weekStartsOn";
		public const string AddCommentOnClockOut = "addCommentOnClockOut";
		public const string OneTimerAtATime = "oneTimerAtATime";
		public const string ClockedInDisplay = "clockedInDisplay";
		public const string DotnetMoneyFormattingCultureName = "dotnetMoneyFormattingCultureName";

		/// <summary>
		/// Null until some caller assigns it.
		/// </summary>
		private static INameResolver _userSettingsProvider;
		public static INameResolver UserSettingsProvider {
			get => _userSettingsProvider;
			set => _userSettingsProvider = value;
		}
	}
}
