/*
 * Pay period lengths a job can use, stored as integers from zero.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum JobPaymentFrequency
    {
        Weekly = 0,
        BiWeekly = 1,
        SemiMonthly = 2,
        Monthly = 3,
        EveryFourWeeks = 4,
    }
}
