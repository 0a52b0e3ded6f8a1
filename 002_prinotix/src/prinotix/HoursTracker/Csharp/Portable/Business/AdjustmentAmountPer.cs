/*
 * Tells how an adjustment's Amount is scaled: per hour, per unit, or flat.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum AdjustmentAmountPer : ulong
    {
        Hour = 1,
        Unit = 2,
        FlatAmount = 3
    }
}
