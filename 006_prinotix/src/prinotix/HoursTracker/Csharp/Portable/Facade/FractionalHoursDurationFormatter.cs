/*
 * Prints decimal hours with at most two decimals and no trailing zeros, for example 1.50 as "1.5"
 * and 1.256 as "1.26". The display form adds an "h" suffix.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class FractionalHoursDurationFormatter : IDurationFormatter
    {
        public string StringFromFractionalHoursDuration(decimal fractionalHours)
        {
            var formattedDuration = fractionalHours.ToString("0.##");
            return formattedDuration;
        }

        public string DisplayStringFromFractionalHoursDuration(decimal fractionalHours)
        {
            var formattedDuration = fractionalHours.ToString("0.##") + "h";
            return formattedDuration;
        }
    }
}
