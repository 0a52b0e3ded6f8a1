/*
 * Defines the three tag names the system generates and gathers them into one shared set for
 * membership checks.
 */
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public static class SystemGeneratedTags {
        public const string SystemGeneratedTagThisYear = "This Year";
        public const string SystemGeneratedTagThisMonth = "This Month";
        public const string SystemGeneratedTagCurrentPayPeriod = "Current Pay Period";

        /// <summary>
        /// The getter returns the same mutable HashSet every time, so a caller that adds or removes
        /// names changes it for every other caller.
        /// </summary>
        public static HashSet<string> SystemGeneratedTagNames {
            get { return _systemGeneratedTags; }
        }

        private static readonly HashSet<string> _systemGeneratedTags = new HashSet<string>() {
            SystemGeneratedTagThisMonth,
            SystemGeneratedTagThisYear,
            SystemGeneratedTagCurrentPayPeriod
        };
    }
}
