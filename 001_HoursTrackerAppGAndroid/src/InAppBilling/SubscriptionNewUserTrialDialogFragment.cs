/*
 * Shows a modal paywall that offers a new user a free annual trial of either the unlimited or the
 * premium subscription level. OnCreateDialog inflates the layout, wires the tile, start-trial and
 * maybe-later clicks, and shows placeholder prices. It then asks the purchases manager to refresh
 * offerings and passes the result to ProcessOfferings, which updates the views on the UI thread.
 * The selected level lives in one field, is kept across recreation through the saved-instance
 * bundle, and drives tile highlighting and the detail text. A posted purchase-completed
 * notification dismisses the dialog, and OnDestroy removes that subscription.
 */
using System;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using prinotix.HoursTracker.Csharp.Portable;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Com.Fenmevel.Purchases.Models;
using Com.Fenmevel.Purchases;
using Android.Content.Res;

namespace HoursTrackerApp.GAndroid.InAppBilling
{
	public class SubscriptionNewUserTrialDialogFragment : DialogFragment
	{
		/// <summary>
		/// Host activity, checked and set in OnCreateDialog and passed to LaunchBillingFlow as the
		/// billing context.
		/// </summary>
		DataManagerActivity _activity;

		/// <summary>
		/// Selected plan: Unlimited on first creation, otherwise restored from the bundle written
		/// by OnSaveInstanceState.
		/// </summary>
		SubscriptionLevel _activeSubscriptionLevel;

		View _premiumSubsLayout, _unlimitedSubsLayout;
		TextView _unlimitedSubsAnnualMonthlyCostTextView, _unlimitedSubsAnnualPriceTextView;
		TextView _premiumSubsAnnualMonthlyCostTextView, _premiumSubsAnnualPriceTextView;
		TextView _startTrialButtonTextView;

		/// <summary>
		/// Free-trial options from the latest offerings. They stay null until ProcessOfferings
		/// receives offerings.
		/// </summary>
		ISubscriptionOption _unlimitedAnnualFreeTrial, _premiumAnnualFreeTrial;

		SubscriptionDialogFooterController _footerController;

		TextView _offeringDetailTextView;

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			// Paired with the Unsubscribe call in OnDestroy.
			NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.SubscribeToPosted(this, InAppPurchaseCompletedNotificationHandler);

			// Throws before anything is inflated if the host is any other activity type.
			if(!(Activity is DataManagerActivity))
			{
				throw new InvalidOperationException("Activity must be DataManagerActivity");
			}

			_activity = (DataManagerActivity)Activity;

			if (savedInstanceState != null)
			{
				// Reads back the int that OnSaveInstanceState stores under the same key.
				_activeSubscriptionLevel = (SubscriptionLevel)savedInstanceState.GetInt("_activeSubscriptionLevel");
			}
			else
			{
				_activeSubscriptionLevel = SubscriptionLevel.Unlimited;
			}

			View view = Activity.LayoutInflater.Inflate(Resource.Layout.SubscriptionOfferingStartFreeTrialDialogFragment, null);

			_unlimitedSubsLayout = view.FindViewById<View>(Resource.Id.unlimitedSubsGroup);
			_unlimitedSubsAnnualMonthlyCostTextView = view.FindViewById<TextView>(Resource.Id.unlimitedSubsAmountText);
			_unlimitedSubsAnnualPriceTextView = view.FindViewById<TextView>(Resource.Id.unlimitedSubsAnnualAmountText);

			_premiumSubsLayout = view.FindViewById<View>(Resource.Id.premiumSubsGroup);
			_premiumSubsAnnualMonthlyCostTextView = view.FindViewById<TextView>(Resource.Id.premiumSubsAmountText);
			_premiumSubsAnnualPriceTextView = view.FindViewById<TextView>(Resource.Id.premiumSubsAnnualAmountText);

			_startTrialButtonTextView = view.FindViewById<TextView>(Resource.Id.startTrialButton);

			_offeringDetailTextView = view.FindViewById<TextView>(Resource.Id.offeringDetailTextView);

			_unlimitedSubsLayout.Click += (sender, args) =>
			{
				Analytics.TrackEvent("Trial Paywall Plan Selected", new { Plan = "Unlimited Annual" }).EatErrors();

				_activeSubscriptionLevel = SubscriptionLevel.Unlimited;
				SetSubscriptionSelection();
			};

			_premiumSubsLayout.Click += (sender, args) =>
			{
				Analytics.TrackEvent("Trial Paywall Plan Selected", new { Plan = "Premium Annual" }).EatErrors();

				_activeSubscriptionLevel = SubscriptionLevel.Premium;
				SetSubscriptionSelection();
			};

			// This is the same startTrialButton view as _startTrialButtonTextView, fetched as a
			// plain View to attach the click.
			View startTrialTextView = view.FindViewById<View>(Resource.Id.startTrialButton);
			View maybeLaterTextView = view.FindViewById<View>(Resource.Id.maybeLaterButton);

			View redeemCodeView = view.FindViewById<View>(Resource.Id.redeemCodeLayout);
			View termsView = view.FindViewById<View>(Resource.Id.termsLayout);
			View privacyAndBillingView = view.FindViewById<View>(Resource.Id.privacyAndBillingLayout);

			_footerController = new(this, redeemCodeView, termsView, privacyAndBillingView);

			maybeLaterTextView.Click += (sender, args) =>
			{
				Analytics.TrackEvent("Trial Paywall Maybe Later", null).EatErrors();
				Dismiss();
			};

			startTrialTextView.Click += (sender, args) =>
			{
				Analytics.TrackEvent("Trial Paywall Start Trial", new { Plan = _activeSubscriptionLevel == SubscriptionLevel.Premium ? "Premium Annual" : "Unlimited Annual" }).EatErrors();

				// Chooses the option that matches the selected level. Until offerings arrive, both
				// option fields are still null.
				SubscriptionPurchasesManager.Instance.LaunchBillingFlow(_activity, null,
					_activeSubscriptionLevel == SubscriptionLevel.Premium ? _premiumAnnualFreeTrial : _unlimitedAnnualFreeTrial,
					UpsellCategory.Generic, "A", null, null);
			};

			// Highlights the default or restored tile now; the detail text keeps its placeholder
			// because no option is known yet.
			SetSubscriptionSelection();

			ProcessOfferings(null);

			// The continuation may run off the UI thread, which is why ProcessOfferings posts its
			// work through RunOnUiThread.
			SubscriptionPurchasesManager.Instance.RefreshOfferings().ContinueWith((task) => ProcessOfferings(task.Result));
			
			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			builder.SetView(view);

			// Back presses and outside taps don't close it. Only maybe later, a completed purchase
			// or missing offerings call Dismiss.
			this.Cancelable = false; //Make dialog modal

			return builder.Create();
		}

		/// <summary>
		/// Any completed purchase closes the paywall, whichever plan it was for.
		/// </summary>
		void InAppPurchaseCompletedNotificationHandler(object arg1, NotificationCenterEventArgs<InAppPurchaseCompletedNotification> arg2)
		{
			Dismiss();	
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			NotificationCenter<InAppPurchaseCompletedNotification>.DefaultCenter.Unsubscribe(this);
		}

		void ProcessOfferings(Offerings offerings)
		{
			// If the fragment has detached by the time offerings arrive, Activity is null and no
			// view is touched.
			Activity?.RunOnUiThread(() =>
			{
				if (offerings == null)
				{
					_premiumSubsAnnualMonthlyCostTextView.Text = _unlimitedSubsAnnualMonthlyCostTextView.Text = "-.-- / month";
					_premiumSubsAnnualPriceTextView.Text = _unlimitedSubsAnnualPriceTextView.Text = "--.-- billed annually";
					_startTrialButtonTextView.Text = "Try For Free";
					_offeringDetailTextView.Text = "7 days free, then --.--/year. Cancel anytime.";
				}
				else
				{
					// The null-conditional chain yields null if the offering, its annual package,
					// product or free-trial option is absent.
					_unlimitedAnnualFreeTrial = offerings.All["unlimited"]?.Annual?.Product?.SubscriptionOptions?.FreeTrial;
					_premiumAnnualFreeTrial = offerings.All["premium"]?.Annual?.Product?.SubscriptionOptions?.FreeTrial;

					Analytics.TrackEvent("Trial Paywall Loaded Offerings",
						new
						{
							Success = _unlimitedAnnualFreeTrial != null && _premiumAnnualFreeTrial != null
						}).EatErrors();

					// The paywall stays open only when both plans can be offered with a trial.
					if (_unlimitedAnnualFreeTrial == null || _premiumAnnualFreeTrial == null)
					{
						Dismiss();
					}
					else
					{
						// Runs again now that the options exist, so the detail text shows the
						// selected plan's real price.
						SetSubscriptionSelection();

						_premiumSubsAnnualPriceTextView.Text = _premiumAnnualFreeTrial.FullPricePhase().Price.Formatted + " billed annually";
						_premiumSubsAnnualMonthlyCostTextView.Text = FormatAnnualPriceAsMonthlyCost(_premiumAnnualFreeTrial) + " / month";

						_unlimitedSubsAnnualPriceTextView.Text = _unlimitedAnnualFreeTrial.FullPricePhase().Price.Formatted + " billed annually";
						_unlimitedSubsAnnualMonthlyCostTextView.Text = FormatAnnualPriceAsMonthlyCost(_unlimitedAnnualFreeTrial) + " / month";
					}
				}
			});

		}//end method

		/// <summary>
		/// Subtracting half a cent makes the "C" format round down. For example, 59,990,000 micros
		/// / 12 / 1,000,000 = 4.99917, minus .005 gives 4.99417, shown as 4.99 rather than 5.00.
		/// The currency symbol and decimal places come from the device culture, not from
		/// Price.Formatted.
		/// </summary>
		string FormatAnnualPriceAsMonthlyCost(ISubscriptionOption freeTrialSubscriptionOption)
		{
			//Round down to two decimal places.
			var unformattedValue = ((freeTrialSubscriptionOption.FullPricePhase().Price.AmountMicros / 12.0) / 1000000 - .005);

			return unformattedValue.ToString("C", System.Globalization.CultureInfo.CurrentCulture);
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			// Stored as an int so OnCreateDialog can cast it back to SubscriptionLevel.
			outState.PutInt("_activeSubscriptionLevel", (int)_activeSubscriptionLevel);
		}

		/// <summary>
		/// Gives exactly one tile the RoundedCornerTile background, and 0 clears the other. The
		/// detail text changes only once that level's option is known. Any other level leaves both
		/// tiles and the text unchanged.
		/// </summary>
		void SetSubscriptionSelection()
		{
			switch (_activeSubscriptionLevel)
			{
				case SubscriptionLevel.Premium:
					_unlimitedSubsLayout.SetBackgroundResource(0);
					_premiumSubsLayout.SetBackgroundResource(Resource.Drawable.RoundedCornerTile);
					if(_premiumAnnualFreeTrial != null)
						_offeringDetailTextView.Text = "7 days free, then " + _premiumAnnualFreeTrial.FullPricePhase().Price.Formatted + "/year. Cancel anytime.";
					break;
				case SubscriptionLevel.Unlimited:
					_unlimitedSubsLayout.SetBackgroundResource(Resource.Drawable.RoundedCornerTile);
					_premiumSubsLayout.SetBackgroundResource(0);
					if(_unlimitedAnnualFreeTrial != null)
						_offeringDetailTextView.Text = "7 days free, then " + _unlimitedAnnualFreeTrial.FullPricePhase().Price.Formatted + "/year. Cancel anytime.";
					break;
			}
		}

	}//end class

}//end namespace
