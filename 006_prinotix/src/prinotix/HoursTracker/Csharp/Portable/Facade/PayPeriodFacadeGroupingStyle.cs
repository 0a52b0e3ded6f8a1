/*
 * Lists the two ways pay periods can be grouped: by date or job.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public enum PayPeriodFacadeGroupingStyle { Date, Job }
}
