/*
 * Menu list adapter that draws the row whose first string is "edition placeholder" as an edition
 * card, and every other row through StringTupleListAdapter. The card shows the version
 * description, the edition from InAppPurchasesHelper, and a link whose text and tap action depend
 * on whether a subscription is active and which store it was bought in.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Widget;
using System;
using HoursTrackerApp.GAndroid.InAppBilling;

namespace HoursTrackerApp.GAndroid
{
    public class MoreMenuListAdapter : StringTupleListAdapter
    {
        readonly Activity _context;

        public MoreMenuListAdapter(Activity context) 
            : base(context)
        {
            _context = context;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The card is inflated anew on every call; convertView is not reused for it.
            if (Items[position].Item1 == "edition placeholder")
            {
                var newView = _context.LayoutInflater.Inflate(Resource.Layout.EditionPlaceholderLayout, parent, false);

                var appEditionVersionTextView = newView.FindViewById<TextView>(Resource.Id.appEditionVersionText);
                var appEditionHelpText = newView.FindViewById<TextView>(Resource.Id.appEditionHelpText);
                var upgradeNowText = newView.FindViewById<TextView>(Resource.Id.upgradeNowText);
                var changeNowText = newView.FindViewById<TextView>(Resource.Id.subscriptionUpdateNowText);
                upgradeNowText.PaintFlags |= PaintFlags.UnderlineText;
                changeNowText.PaintFlags |= PaintFlags.UnderlineText;

                appEditionVersionTextView.Text = $"HoursTracker {AppContext.GetVersionDescription()}";
                appEditionHelpText.Text = InAppPurchasesHelper.GetAppEditionString();

                // Tries the intro offer dialog first and falls back to the generic upsell when the
                // user is not eligible. This handler stays attached in every branch below.
                upgradeNowText.Click += async (sender, args) =>
                {
                    if (!await IntroOfferSubscriptionDialogFragment.ShowFromActivityIfEligible(_context, "subscribe from More footer"))
                    {
                        new UpsellDialogFragment(UpsellCategory.Generic, false).Show(_context.FragmentManager, "upgrade now");
                    }
                };

                // A non-null active product ID means a subscription is active. With no active
                // product, the link reads Subscribe and the change link is hidden.
                if (SubscriptionPurchasesManager.Instance.ActiveProductId != null)
                {
                    var store = SubscriptionPurchasesManager.Instance.SubscriptionStore;
                    // A null store is treated like the Play Store. For any other store a second
                    // click handler is added to the upgrade link, so a tap runs both the upsell
                    // flow above and the message.
                    if (store != null && store != Com.Fenmevel.Purchases.Store.PlayStore)
                    {
                        upgradeNowText.Text = "Purchased elsewhere";
                        upgradeNowText.Click += (sender, args) =>
                        {
                            var dialog = new AlertDialog.Builder(_context);
                            dialog.SetMessage("This subscription was purchased on another marketplace and must be managed there.");
                            dialog.Show();
                        };
                        changeNowText.Click += (sender, args) =>
                        {
                            var dialog = new AlertDialog.Builder(_context);
                            dialog.SetMessage("This subscription was purchased on another marketplace and must be managed there.");
                            dialog.Show();
                        };
                    }
                    else
                    {
                        upgradeNowText.Text = "Change";
                        // Change only relabels the upgrade link. The change link opens the Play
                        // Store subscription management page for the active product and this
                        // package.
                        changeNowText.Click += (sender, args) =>
                        {
                            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/account/subscriptions?sku=" +  SubscriptionPurchasesManager.Instance.ActiveProductId + "&package=" + Android.App.Application.Context.PackageName));
                            _context.StartActivity(intent);
                        };
                    }
                }
                else
                {
                    upgradeNowText.Text = "Subscribe";
                    changeNowText.Visibility = ViewStates.Gone;
                }

                return newView;
            }

            return base.GetView(position, convertView, parent);
        }
    }
}
