using System;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    /// <summary>
    /// Orders names as a reader expects, ignoring case.
    /// </summary>
    public sealed class CaseInsensitiveComparer : IComparer<string>
    {
        public static readonly CaseInsensitiveComparer Default = new CaseInsensitiveComparer();

        public int Compare(string x, string y) => StringComparer.CurrentCultureIgnoreCase.Compare(x, y);
    }
}
