/*
 * Empty notification type; posting it carries no data beyond its type.
 */
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    public class ShowSubscriptionNewUserTrialDialogNotification : NotificationCenterNotification<ShowSubscriptionNewUserTrialDialogNotification>
    {
    }
}
