/*
 * Days of the week numbered from zero at Sunday, the same values System.DayOfWeek uses.
 */
namespace TimeTracking
{
    public enum WeekDay
    {
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6
    }
}
