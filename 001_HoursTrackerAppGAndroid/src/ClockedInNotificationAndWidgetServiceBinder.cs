/*
 * Wraps a non-null ClockedInNotificationAndWidgetService in an Android Binder, so a client bound
 * to it can reach that service instance through the Service property.
 */
using System;

using Android.OS;

using Payload;

namespace HoursTrackerApp.GAndroid
{
    public class ClockedInNotificationAndWidgetServiceBinder : Binder
    {
        #region Properties

        private readonly ClockedInNotificationAndWidgetService _service;

        public ClockedInNotificationAndWidgetService Service
        {
            get
            {
                return _service;
            }
        }

        #endregion

        #region Methods

        internal ClockedInNotificationAndWidgetServiceBinder(ClockedInNotificationAndWidgetService service)
        {
            // A null service is rejected here, so Service never returns null.
            if (service == null)
            {
                throw new ArgumentNullException(StringTable.GetText(13347));
            }

            _service = service;
        }

        #endregion
    }
}
