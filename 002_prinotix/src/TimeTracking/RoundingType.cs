/*
 * Rounding modes that RoundingRuleFactory maps to rules; None is the zero default.
 */
namespace TimeTracking
{
    public enum RoundingType
    {
        None,
        Nearest,
        Increment,
        Ceiling
    }
}
