/*
 * Round maps a duration to its rounded value under one rounding rule.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public interface IRoundingStrategy
    {
        decimal Round(decimal number);
    }
}
