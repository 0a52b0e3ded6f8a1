/*
 * Declares two ways to turn a decimal number of fractional hours into text.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public interface IDurationFormatter {
        string StringFromFractionalHoursDuration(decimal fractionalHours);
        string DisplayStringFromFractionalHoursDuration(decimal fractionalHours);
    }
}
