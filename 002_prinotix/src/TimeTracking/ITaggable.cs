/*
 * Exposes an item's user tag names and system tag names as separate sets.
 */
using System.Collections.Generic;

namespace TimeTracking
{
    public interface ITaggable
    {
        HashSet<string> TagNames { get; }
        HashSet<string> SystemTagNames { get; }
    }
}
