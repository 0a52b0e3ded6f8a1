/*
 * Overtime choices: none, one and a half times, or double pay.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum OvertimeRate
    {
        NoOvertime,
        TimeAndAHalf,
        DoubleTime,
    }
}
