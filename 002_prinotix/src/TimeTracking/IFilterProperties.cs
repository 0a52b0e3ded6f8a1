/*
 * Describes a numbered, named filter as sets of tag names and job names to include or exclude.
 * IFilterTarget adds Apply and is declared contravariant in T.
 */
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace TimeTracking
{
    public interface IFilterDefinition
    {
        int FilterId { get; set; }
        string Name { get; set; }

        HashSet<string> IncludedTagNames { get; }
        HashSet<string> ExcludedTagNames { get; }
        HashSet<string> IncludedJobNames { get; }
        HashSet<string> ExcludedJobNames { get; }
    }

    public interface IFilterTarget<in T> : IFilterDefinition where T : class
    {
        void Apply(ICovariantCollection<T> items);
    }
}
