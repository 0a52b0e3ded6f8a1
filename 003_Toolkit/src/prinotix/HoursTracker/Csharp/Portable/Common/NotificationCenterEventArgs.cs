/*
 * Carries a posted value of type T to NotificationCenter handlers. The value is set once in the
 * constructor and read through Object.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public sealed class NotificationCenterEventArgs<T> : EventArgs
    {
        private readonly T _object;

        public NotificationCenterEventArgs(T obj)
        {
            this._object = obj;
        }

        public T Object => this._object;
    }
}
