/*
 * Caches a format pattern derived from the current culture's short time pattern, optionally
 * rewritten by string substitutions, and records which culture it came from. Format rebuilds the
 * cache whenever the current culture name differs, including the first call, when no culture has
 * been recorded yet.
 */
using System;
using System.Globalization;

namespace Toolkit
{
    /// <summary>
    /// Formats times with the current culture's short time pattern, refreshing the pattern
    /// whenever the current culture changes.
    /// </summary>
    public sealed class TimeFormatter
    {
        private bool useAlternatePattern;
        private string cultureName;
        private string pattern;

        public bool UseAlternatePattern
        {
            get { return useAlternatePattern; }
            set
            {
                // Recomputes only on an actual change; the new flag is stored first so
                // UpdatePattern reads it.
                if (useAlternatePattern != value)
                {
                    useAlternatePattern = value;
                    UpdatePattern();
                }
            }
        }

        private void UpdatePattern()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            string shortTimePattern = culture.DateTimeFormat.ShortTimePattern;
            if (useAlternatePattern)
            {
                shortTimePattern = shortTimePattern
                    .Replace(StringTable.GetString(708), StringTable.GetString(711))
                    .Replace(StringTable.GetString(714), "");
            }

            // Stored with the pattern so Format can tell when the cache is stale.
            cultureName = culture.Name;
            pattern = shortTimePattern;
        }

        public string Format(DateTime time)
        {
            if (cultureName != CultureInfo.CurrentCulture.Name)
            {
                UpdatePattern();
            }

            return time.ToString(pattern);
        }
    }
}
