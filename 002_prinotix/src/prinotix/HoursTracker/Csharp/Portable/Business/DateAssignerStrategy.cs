/*
 * Choices for which calendar day a time entry is assigned to.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum DateAssignerStrategy
    {
        DAY_WITH_MOST_TIME,
        START_DAY,                   
        END_DAY                      
    }
}
