/*
 * Rounding strategy that returns its input unchanged; Default is one shared instance, while
 * RoundingStrategyFactory creates a new one.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public class NoneRoundingStrategy : IRoundingStrategy
    {
        public static NoneRoundingStrategy Default { get { return _defaultInstance;} }
        public decimal Round(decimal number)
        {
            return number;
        }

        private static readonly NoneRoundingStrategy _defaultInstance =
            new NoneRoundingStrategy();
    }
}
