/*
 * Selects the rounding rule; RoundingStrategyFactory turns each value into an IRoundingStrategy.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum RoundingStrategy
    {
        None = 0,
        Down = 1,
        Nearest = 2,
        Up = 3
    }
}
