/*
 * Identifies adjustment types; Adjustment subclasses report one of these values through their Kind
 * property.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum AdjustmentKind : ulong
    {
        Break = 1,
        AddTime = 2,
        SubtractTime = 3,
        AddEarnings = 4,
        SubtractEarnings = 5,
        Tip = 6,
        Mileage = 7
    }
}
