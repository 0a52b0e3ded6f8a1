/*
 * Stores a string-to-int dictionary as one pipe-separated string of alternating keys and values,
 * so {a:1, b:2} becomes "a|1|b|2". An empty dictionary gives "", which reads back as an empty
 * dictionary.
 */
using System;
using System.Collections.Generic;

namespace HoursTrackerApp.GAndroid
{
    public static class DictionarySerializer
    {
        public static string Serialize(Dictionary<string, int> dictionary)
        {
            List<string> serializedSettings = new List<string>();

            foreach (var pair in dictionary)
            {
                serializedSettings.Add(pair.Key);
                serializedSettings.Add(pair.Value.ToString());
            }

            return string.Join("|", serializedSettings);
        }

        public static Dictionary<string, int> Deserialize(string value)
        {
            var split = value.Split('|');

            var settings = new Dictionary<string, int>();

            // Stepping by two reads key/value pairs, and a trailing unpaired piece is ignored. A
            // pipe inside a key shifts the pairing, Add throws on a duplicate key, and
            // Convert.ToInt32 throws on a non-numeric value.
            for (int i = 0; i < split.Length - 1; i += 2)
            {
                settings.Add(split[i], Convert.ToInt32(split[i + 1]));
            }

            return settings;
        }
    }
}
