/*
 * Supplies one shared PayPeriodService, created lazily on first access with no dependencies.
 */
using System;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    public static class SharedPayPeriodFacade
    {
        private static readonly Lazy<PayPeriodService> _sharedInstance = new Lazy<PayPeriodService>(() => new PayPeriodService());
        public static PayPeriodService SharedInstance => _sharedInstance.Value;
    }
}
