/*
 * Supplies one shared FilterService, built on first use from the app's shared data manager.
 */
using Payload;
using System;

namespace HoursTrackerApp.GAndroid
{
    public static class SharedFilterFacade
    {
        private static readonly Lazy<FilterService> _sharedInstance = new Lazy<FilterService>(() => new FilterService(AppContext.SharedDataManager));
        public static FilterService SharedInstance => _sharedInstance.Value;
    }
}
