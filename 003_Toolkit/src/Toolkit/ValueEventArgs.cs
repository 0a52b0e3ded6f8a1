using System;

namespace Toolkit
{
    /// <summary>
    /// Wraps a single value so it can travel through standard EventHandler-style signatures.
    /// </summary>
    public sealed class ValueEventArgs<T> : EventArgs
    {
        private readonly T _object;

        public ValueEventArgs(T obj)
        {
            this._object = obj;
        }

        public T Object => this._object;
    }
}
