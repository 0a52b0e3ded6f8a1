using System.Threading.Tasks;
using Android.App;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
    /// <summary>
    /// Offers the subscription with its introductory free trial to a user the purchase SDK finds
    /// eligible for trials.
    /// </summary>
    public static class IntroOfferSubscriptionDialogFragment
    {
        /// <summary>
        /// Shows the new-user trial dialog under the tag when the user is eligible; returns whether
        /// it was shown.
        /// </summary>
        public static async Task<bool> ShowFromActivityIfEligible(Activity activity, string tag)
        {
            if (!await SubscriptionPurchasesManager.Instance.UserIsEligibleForTrialSubscriptions())
            {
                return false;
            }

            activity.RunOnUiThread(() => new SubscriptionNewUserTrialDialogFragment().Show(activity.FragmentManager, tag));
            return true;
        }
    }
}
