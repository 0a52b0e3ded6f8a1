/*
 * A taggable item that also exposes its job's name and job tag names.
 */
using System.Collections.Generic;

namespace TimeTracking
{
    public interface IJobInfo : ITaggable
    {
        HashSet<string> JobTagNames { get; }

        string JobName { get; }
    }
}
