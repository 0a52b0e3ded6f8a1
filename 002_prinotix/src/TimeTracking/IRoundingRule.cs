/*
 * Single-method contract that each rule from RoundingRuleFactory implements.
 */
namespace TimeTracking
{
    public interface IRoundingRule
    {
        decimal Round(decimal time);
    }
}
