/*
 * Supplies one shared DataExporter, built on first use from the app's shared data manager and
 * duration formatter.
 */
using Payload;
using System;

namespace HoursTrackerApp.GAndroid
{
    public static class SharedDataExportFacade
    {
        private static readonly Lazy<DataExporter> _sharedInstance = new Lazy<DataExporter>(() => new DataExporter(AppContext.SharedDataManager, AppContext.DurationFormatter));
        public static DataExporter SharedInstance => _sharedInstance.Value;

    }
}
