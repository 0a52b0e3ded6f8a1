/*
 * Maps a RoundingStrategy value to its IRoundingStrategy implementation, passing the increment in
 * minutes to Down, Nearest and Up and ignoring it for None.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public static class RoundingStrategyFactory
    {
        public static IRoundingStrategy Create(RoundingStrategy roundingStrategy, int increment)
        {
            switch (roundingStrategy)
            {
                case RoundingStrategy.Down:
                    return new DownRoundingStrategy(increment);
                case RoundingStrategy.Nearest:
                    return new NearestRoundingStrategy(increment);
                case RoundingStrategy.None:
                    return new NoneRoundingStrategy();
                case RoundingStrategy.Up:
                    return new UpRoundingStrategy(increment);
                default:
                    // A value outside the four defined members, such as a cast integer, throws
                    // instead of falling back to no rounding.
                    throw new ArgumentOutOfRangeException("roundingStrategy", "unrecognized RoundingStrategy");
            }
        }
    }
}
