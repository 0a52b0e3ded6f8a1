using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    // some merge conflicts were causing set equal semantics to be
    // removed, so, these are interfaces to access the methods directly...
    public interface IFilterableItem
    {
        HashSet<string> TagNames { get; }
        HashSet<string> SystemTagNames { get; }
    }

    public interface IFilterableJobItem : IFilterableItem
    {
        HashSet<string> JobTagNames { get; } 
        string JobName { get; }
    }

    public interface IFilter
    {
        int FilterId { get; set; }
        string Name { get; set; }
        HashSet<string> IncludeTagNames { get; }
        HashSet<string> ExcludeTagNames { get; }
        HashSet<string> IncludeSystemTagNames { get; }
        HashSet<string> ExcludeSystemTagNames { get; }
    }

    /// <summary>
    /// Contravariant in T, so a filter for a base type can also be used for a more derived item
    /// type.
    /// </summary>
    public interface IFilter<in T> : IFilter where T : class
    {
        void Apply(ICovariantCollection<T> filterableItems);
    }
}
