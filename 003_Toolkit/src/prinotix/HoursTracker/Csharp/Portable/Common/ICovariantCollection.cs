using System.Collections.Generic;


namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    /// <summary>
    /// An interface for read only collections using covariance to make it convenient to iterate
    /// over derived types of T when this collection stores objects of T.
    /// </summary>
    public interface ICovariantCollection<out T> : IReadOnlyCollection<T>
    {
        /// <summary>
        /// Taking object rather than T is what lets T stay covariant (out), since T cannot appear
        /// in input positions.
        /// </summary>
        bool Remove(object item);
        void Clear();
        bool Contains(object item);
        bool IsReadOnly { get; }
    }
}
