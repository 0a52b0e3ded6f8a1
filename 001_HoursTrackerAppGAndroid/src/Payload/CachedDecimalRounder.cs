using System;
using System.Collections.Concurrent;

namespace Payload
{
    /// <summary>
    /// Rounds to a fixed number of decimal places, keeping each result for the next time the same
    /// value is rounded.
    /// </summary>
    public class CachedDecimalRounder
    {
        private readonly int _decimals;
        private readonly ConcurrentDictionary<decimal, decimal> _rounded = new ConcurrentDictionary<decimal, decimal>();

        public CachedDecimalRounder(int decimals)
        {
            _decimals = decimals;
        }

        public decimal Round(decimal value)
        {
            return _rounded.GetOrAdd(value, v => Math.Round(v, _decimals));
        }
    }
}
