/*
 * Keeps one shared set of server-driven settings. It starts from built-in defaults, then overlays
 * the JSON last cached in shared preferences. PopulateFromJson applies fresh server JSON to the
 * same instance and replaces the cached copy.
 */
using Android.App;
using Android.Preferences;
using Newtonsoft.Json;

namespace HoursTrackerApp.GAndroid
{
    public class HTStatus
    {
        private const string HtstatusJsonKey = "htStatusJson";

        private HTStatus()
        {
            // Defaults go in first so cached JSON overrides only the keys it contains.
            NumberOfDaysBeforeEntriesLimitWarning = 15;
            // 3 × 24 × 60 × 60 = 259200.
            IntervalToShowAdsAfter = 3 * 24 * 60 * 60;
            var json = PreferenceManager.GetDefaultSharedPreferences(Application.Context)
                                 .GetString(HtstatusJsonKey, "");
            if (!string.IsNullOrEmpty(json))
            {
                // Corrupt cached JSON leaves the defaults plus any keys applied before the error.
                try
                {
                    JsonConvert.PopulateObject(json, this);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Built on first use of the type, so Application.Context must already be available.
        /// </summary>
        static readonly HTStatus _sharedStatus = new HTStatus();
        public static HTStatus SharedStatus { get { return _sharedStatus; } }

        public int CurrentVersionCode { get; set; }
        public double UpsellV2CohortRatio { get; set; }
        public int NumberOfDaysBeforeEntriesLimitWarning { get; set; }
        public long IntervalToShowAdsAfter { get; set; }

        public static void PopulateFromJson(string json)
        {
            if (string.IsNullOrEmpty(json))
                return;

            try
            {
                // The JSON is parsed before it is saved, so text that fails to parse never reaches
                // the cache.
                JsonConvert.PopulateObject(json, _sharedStatus);
                var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
                var editor = prefs.Edit();
                var success = editor.PutString(HtstatusJsonKey, json);
                // Apply writes to disk in the background; the in-memory object is already updated.
                editor.Apply();
            }
            catch
            {
            }
        }
    }
}
