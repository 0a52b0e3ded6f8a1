/*
 * Supplies one shared TimeEntryService, built on first use from the app's shared data manager.
 */
using Payload;
using System;

namespace HoursTrackerApp.GAndroid
{
    public static class SharedTimeEntryFacade
    {
        private static readonly Lazy<TimeEntryService> _sharedInstance = new Lazy<TimeEntryService>(() => new TimeEntryService(AppContext.SharedDataManager));
        public static TimeEntryService SharedInstance => _sharedInstance.Value;
    }
}
