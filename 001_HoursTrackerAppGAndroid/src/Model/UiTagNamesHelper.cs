/*
 * Sorts a tag set with CaseInsensitiveComparer.Default and joins it with hyphens. A null or empty
 * set gives an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using Payload;

namespace HoursTrackerApp.GAndroid.Model
{
    public static class UiTagNamesHelper
    {
        public static string GetFormattedTagNames(HashSet<string> tagNamesSet)
        {
            if (tagNamesSet != null) return string.Join("-", tagNamesSet.OrderBy(tagName => tagName, CaseInsensitiveComparer.Default));
            return "";
        }
    }
}
