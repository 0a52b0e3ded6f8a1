/*
 * Picks the duration formatter from the user's TimeViewPreference setting, defaulting to decimal
 * hours.
 */
namespace Payroll
{
    public sealed class DurationFormatterFactory
    {
        public DurationFormatterFactory()
        {
        }

        public IDurationFormatter CreateFormatter()
        {
            int hTimeViewPreference;

            // A missing or non-numeric setting becomes 0; only 1 selects the clock-style
            // formatter, and every other value selects the decimal one.
            if (!int.TryParse(
                AppServices.UserSettingsProvider.GetSetting(
                "TimeViewPreference"),
                out hTimeViewPreference))
            {
                hTimeViewPreference = 0;
            }

            switch (hTimeViewPreference)
            {
                case 0:
                    return new DecimalHoursFormatter();
                case 1:
                    return new ClockDurationFormatter();
                default:
                    return new DecimalHoursFormatter();
            }
        }
    }
}
