using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    
    /// <summary>
    /// A factory implementation that determines which duration formatter to return
    /// depending on the configured duration format setting.
    /// </summary>
    public class ConfigDrivenDurationFormatterFactory 
    {
        public IDurationFormatter Create()
        {
            int durationFormat;
            // A missing or non-numeric setting falls back to 0, the fractional format.
            if (!int.TryParse(UserSettings.UserSettingsProvider.GetSettingValueForName("durationFormat"), out durationFormat))
            {
                durationFormat = 0;
            }

            switch (durationFormat)
            {
                case 0:
                    return new FractionalHoursDurationFormatter();
                case 1:
                    return new HoursMinutesDurationFormatter();
                // Any unknown value also gets the fractional format, so only 1 selects hours and
                // minutes.
                default:
                    return new FractionalHoursDurationFormatter();
            }
        }
    }
}
