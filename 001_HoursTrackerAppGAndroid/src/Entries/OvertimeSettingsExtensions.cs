/*
 * Extension check for whether overtime is enabled on an OvertimeSettings object; null settings
 * count as disabled.
 */
using Payload;

namespace HoursTrackerApp.GAndroid.Entries
{
    public static class OvertimeSettingsExtensions
    {
        public static bool
        OvertimeIsEnabled(this OvertimeSettings overtimeSettings)
        {
            if(overtimeSettings == null)
                return false;
            
            var rate1Zero = overtimeSettings.Rate1 == 0;
            var rate2Zero = overtimeSettings.Rate2 == 0;
            // Enabled when either rate is nonzero; both rates zero means disabled.
            return !(rate1Zero && rate2Zero);
        }
    }
}
