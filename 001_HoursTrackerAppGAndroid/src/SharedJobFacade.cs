/*
 * Supplies one shared JobService, created lazily on first access from the shared data manager.
 */
using Payload;
using System;

namespace HoursTrackerApp.GAndroid
{
    public static class SharedJobFacade
    {
        private static readonly Lazy<JobService> _sharedInstance = new Lazy<JobService>(() => new JobService(AppContext.SharedDataManager));
        public static JobService SharedInstance => _sharedInstance.Value;
    }
}
