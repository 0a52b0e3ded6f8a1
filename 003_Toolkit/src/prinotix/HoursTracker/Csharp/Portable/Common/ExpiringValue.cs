/*
 * Caches one factory result under a lock for a set lifetime. The first read always calls the
 * factory, because the expiry starts at MinValue. The lifetime counts from when the factory
 * returns, and a zero lifetime calls the factory on every read. A throwing factory leaves the
 * expiry unchanged, so the next read retries.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    /// <summary>
    /// Holds the factory's value for the given lifetime, then asks the factory again.
    /// </summary>
    public sealed class ExpiringValue<T>
    {
        readonly TimeSpan _lifetime;
        readonly Func<T> _factory;
        readonly object _sync = new object();
        T _value;
        DateTime _expires = DateTime.MinValue;

        public ExpiringValue(TimeSpan lifetime, Func<T> factory)
        {
            this._lifetime = lifetime;
            this._factory = factory;
        }

        public T Value
        {
            get
            {
                lock (this._sync)
                {
                    if (DateTime.UtcNow >= this._expires)
                    {
                        this._value = this._factory();
                        this._expires = DateTime.UtcNow + this._lifetime;
                    }

                    return this._value;
                }
            }
        }
    }
}
