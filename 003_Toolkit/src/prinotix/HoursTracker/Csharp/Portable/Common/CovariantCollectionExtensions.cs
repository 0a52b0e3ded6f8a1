/*
 * Wraps an ICollection<T> in an ICovariantCollection<T> without copying it. Count, enumeration,
 * removal and clearing all act on the wrapped collection, and the object-typed Remove and Contains
 * check an argument's type before using it.
 */
using System.Collections;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public static class CovariantCollectionExtensions
    {
        /// <summary>
        /// A live view of the collection: removing through it removes from the collection.
        /// </summary>
        public static ICovariantCollection<T> AsCovariantCollection<T>(this ICollection<T> collection)
        {
            return new CovariantCollection<T>(collection);
        }

        private sealed class CovariantCollection<T> : ICovariantCollection<T>
        {
            private readonly ICollection<T> _collection;

            public CovariantCollection(ICollection<T> collection)
            {
                _collection = collection;
            }

            public int Count => _collection.Count;

            public bool IsReadOnly => _collection.IsReadOnly;

            /// <summary>
            /// An item that is not a T gives false without touching the collection. This includes
            /// null, since null never matches the is pattern.
            /// </summary>
            public bool Remove(object item) => item is T value && _collection.Remove(value);

            public void Clear() => _collection.Clear();

            public bool Contains(object item) => item is T value && _collection.Contains(value);

            public IEnumerator<T> GetEnumerator() => _collection.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
