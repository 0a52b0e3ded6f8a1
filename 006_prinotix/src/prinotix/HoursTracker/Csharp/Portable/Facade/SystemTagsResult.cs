/*
 * Pairs a set of tag names with the today value they were computed against. It reports whether
 * that value still matches today, computed the same way SystemTagsCalculator does it.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public class SystemTagsResult {
        private readonly HashSet<string> _tagNames;
        private readonly DateTime _validDate;

        public SystemTagsResult(HashSet<string> tagNames, DateTime validDate) {
            _tagNames = tagNames;
            _validDate = validDate;
        }

        public HashSet<string> TagNames {
            get { return _tagNames; }
        }
        public DateTime ValidDate {
            get { return _validDate; }
        }
        /// <summary>
        /// The clock is read on every access, so this turns false as soon as the computed today
        /// value differs from ValidDate.
        /// </summary>
        public bool IsValidNow {
            get {
                return DateTime.Now.JustDate().ToUniversalTime().IsSameTime(ValidDate);
            }
        }
    }
}
