/*
 * Shows the app's preference settings in checkboxes and spinners, loads the stored values into
 * them and writes them back. OnCreate sets the layout, binds the controls, fills each spinner with
 * its choices and selects the stored position, or a fallback. The week-start setting is saved as
 * soon as the user picks it, which also refreshes the clocked-in notification and widget service;
 * every other setting is written only when Finish runs. Week-start position 2 clashes with
 * home-screen widgets, so when any widget is placed that choice is shown as 1 on load and brings
 * up a dialog when picked. Finish then posts two notifications so listeners can pick up the new
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using HoursTrackerApp.GAndroid.Widget;
using HoursTrackerApp.GAndroid;
using Payload;

namespace HoursTrackerApp.GAndroid.Preferences
{
	/// <summary>
	/// Settings screen. Each setting is stored as a string under a name taken from the string
	/// table, and each spinner setting is stored as its item position.
	/// </summary>
	[Activity (Label = "Preferences")]			
	public class PreferencesActivity : DataManagerActivity
	{
		CheckBox _useWorkedTimeForRegularHoursCheckbox;
		CheckBox _excludeEndedIncompleteShiftCheckbox;
		Spinner _currencySpinner;
		Spinner weekStartSpinner;
		Spinner calcBreakStartSpinner;
		Spinner calcBreakEndSpinner;
		Spinner calcBreakSpinner;
		Spinner dailyHoursTimeFrameSpinner;
		LinearLayout useWorkedTimeForRegularHoursButton;


		LinearLayout excludedEndedIncompleteShiftButton;

		/// <summary>
		/// Day names run Sunday to Saturday, so a spinner position equals the DayOfWeek numeric
		/// value (position 3 is Wednesday).
		/// </summary>
		private static readonly string[] cweekElementsArray; 

		static PreferencesActivity()
		{
			cweekElementsArray = new string[] {
				DayOfWeek.Sunday.ToString(), 
				DayOfWeek.Monday.ToString(), 
				DayOfWeek.Tuesday.ToString (), 
				DayOfWeek.Wednesday.ToString (), 
				DayOfWeek.Thursday.ToString (), 
				DayOfWeek.Friday.ToString (), 
				DayOfWeek.Saturday.ToString () 
			};
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			ActionBar.SetDisplayHomeAsUpEnabled(true);
		
			SetContentView (Resource.Layout.preferences_layout);

			// These lookups work only after SetContentView has loaded the layout, since
			// FindViewById searches the current content view.
			_useWorkedTimeForRegularHoursCheckbox = FindViewById<CheckBox> (Resource.Id.UseWorkedTimeWithoutManualBreakTimesCheckbox);
			_excludeEndedIncompleteShiftCheckbox = FindViewById<CheckBox> (Resource.Id.ExcludeEndedIncompleteShiftCheckbox);
			_currencySpinner = FindViewById<Spinner> (Resource.Id.Currency);
			dailyHoursTimeFrameSpinner = FindViewById<Spinner>(Resource.Id.DailyHoursTimeFrame);
			calcBreakSpinner = FindViewById<Spinner>(Resource.Id.calcBreakSpinner);
			calcBreakStartSpinner = FindViewById<Spinner> (Resource.Id.calcBreakStartSpinner);
			calcBreakEndSpinner = FindViewById<Spinner>(Resource.Id.calcBreakEndSpinner);
			useWorkedTimeForRegularHoursButton = FindViewById<LinearLayout>(Resource.Id.UseWorkedTimeWithoutManualBreakTimesButton);
			weekStartSpinner = FindViewById<Spinner> (Resource.Id.weekStartsSpinner);
			excludedEndedIncompleteShiftButton = FindViewById<LinearLayout> (Resource.Id.ExcludeEndedIncompleteShift);

			// The whole row acts as a toggle, so a tap anywhere on it flips the checkbox.
			useWorkedTimeForRegularHoursButton.Click += (sender, e) => _useWorkedTimeForRegularHoursCheckbox.Toggle();
			excludedEndedIncompleteShiftButton.Click += (sender, e) => _excludeEndedIncompleteShiftCheckbox.Toggle();

			calcBreakSpinner.PopulateFromArray(this, cweekElementsArray);

			calcBreakStartSpinner.PopulateFromArray(this, new string[] {
					StringTable.GetText(18043),
					StringTable.GetText(18066)
			});

			calcBreakEndSpinner.PopulateFromArray(this, new string[] {
				StringTable.GetText(18083),
				StringTable.GetText(18120),
				StringTable.GetText(18143)
			});

			weekStartSpinner.PopulateFromArray (this, new string[] {
				StringTable.GetText(18162),
				StringTable.GetText(18185),
				StringTable.GetText(18200)
			});

			dailyHoursTimeFrameSpinner.PopulateFromArray (this, new string[] {
				StringTable.GetText(17979),
				StringTable.GetText(18012)
			});

		
			// The query is deferred, so SetItems and each ToList below run it again; all of them
			// get the same DisplayName order, which keeps adapter positions and the index found
			// below in step.
			var currencies = from CultureInfo culture in CultureInfo.GetCultures (CultureTypes.SpecificCultures) orderby culture.DisplayName select culture;

			var adapter = new CurrencyCultureAdapter (this);
			adapter.SetItems (currencies, false);
			_currencySpinner.Adapter = adapter;

			// Any nonzero stored value counts as checked. Finish writes these two as 1 or 0.
			var useWorked = AppServices2.UserSettingsProvider.GetSettingIntValueForName (StringTable.GetText (18217)) != 0;
			var isExcludeEnded = AppServices2.UserSettingsProvider.GetSettingIntValueForName (StringTable.GetText (18248)) != 0;

			var calcBreakStart = AppServices2.UserSettingsProvider.GetSettingIntValueForName (StringTable.GetText (18314));
			var calcBreakEnd = AppServices2.UserSettingsProvider.GetSettingIntValueForName (StringTable.GetText (18347));

			var wStart = AppServices2.UserSettingsProvider.GetSettingIntValueForName (StringTable.GetText (14107));
			var dayStart = AppServices2.UserSettingsProvider.GetSettingIntValueForName (StringTable.GetText (18372));
			var currency = AppServices2.UserSettingsProvider.GetSettingValueForName (StringTable.GetText (18401));

			var cal = AppServices2.UserSettingsProvider.GetSettingIntValueForName (StringTable.GetText (18289));

			// The stored value is a culture name. When no culture matches it (for example when
			// nothing was stored yet), the device's current culture is selected instead.
			var currencyIndex = currencies.ToList().FindIndex (x => x.Name == currency);
			if (currencyIndex < 0)
			{
				currencyIndex = currencies.ToList().FindIndex (x => x.Name == CultureInfo.CurrentCulture.Name);
			}

			_currencySpinner.SafeSetSelection(currencyIndex, false);
			_useWorkedTimeForRegularHoursCheckbox.Checked = useWorked;
			_excludeEndedIncompleteShiftCheckbox.Checked = isExcludeEnded;
			calcBreakStartSpinner.SafeSetSelection (calcBreakStart, false);
			calcBreakEndSpinner.SafeSetSelection (calcBreakEnd, false);
			dailyHoursTimeFrameSpinner.SafeSetSelection (dayStart, false);

			calcBreakSpinner.SafeSetSelection (cal, false);

			// While widgets exist, a stored week start of 2 is shown as position 1. The stored
			// value stays 2 until a selection or Finish writes again.
			if (wStart == 2) {
				if (HasAnyActiveWidgets ()) {
					wStart = 1;
				}
			}
			weekStartSpinner.SafeSetSelection(wStart, false);
			// From here on, each selection saves the week start at once and refreshes the
			// clocked-in notification and widget service.
			weekStartSpinner.ItemSelected += async (sender, e) => 
			{
				weekStartSpinner_Selected();
				AppContext.BounceClockedInNotificationAndWidgetService();
			};
			FlurryAgent.LogEventOnce("Viewed_Preferences");
		}

		/// <summary>
		/// Reads the spinner's position and warns when it is 2 and widgets are placed. The position
		/// is written in either case, so the warning does not stop 2 from being saved.
		/// </summary>
		private void weekStartSpinner_Selected()
		{
			int position = weekStartSpinner.SelectedItemPosition;
			if (position == 2) {
				if (HasAnyActiveWidgets()) {
					RunOnUiThread(() => displayIllegalWeekStartSelectedToast());
				}
			}
			// save
			AppServices2.UserSettingsProvider.WriteSettingWithName(StringTable.GetText(14107), position.ToString (CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Saves everything shown before the activity closes. Checkboxes are stored as "1" or "0"
		/// and spinner positions as invariant-culture numbers, so reading them back does not depend
		/// on the device's locale.
		/// </summary>
		public override void Finish()
		{

			bool useWorkedTime = _useWorkedTimeForRegularHoursCheckbox.Checked;
			bool excludeEndedIncompleteShift = _excludeEndedIncompleteShiftCheckbox.Checked;

			int calcBreak = calcBreakSpinner.SelectedItemPosition;
			int calcBreakStart = calcBreakStartSpinner.SelectedItemPosition;
			int calcBreakEnd = calcBreakEndSpinner.SelectedItemPosition;
			int dayStart = dailyHoursTimeFrameSpinner.SelectedItemPosition;
			// This maps the selected position back to the culture name through the adapter's
			// Items, which have the same order as the spinner.
			var currency = (((_currencySpinner.Adapter as CurrencyCultureAdapter).Items)[_currencySpinner.SelectedItemPosition]).Name;


			AppServices2.UserSettingsProvider.WriteSettingWithName(StringTable.GetText(18217), useWorkedTime ? "1" : "0");

			AppServices2.UserSettingsProvider.WriteSettingWithName(StringTable.GetText(18248), excludeEndedIncompleteShift ? "1" : "0");

			AppServices2.UserSettingsProvider.WriteSettingWithName(StringTable.GetText(18289), calcBreak.ToString (CultureInfo.InvariantCulture));
			AppServices2.UserSettingsProvider.WriteSettingWithName (StringTable.GetText(18314), calcBreakStart.ToString (CultureInfo.InvariantCulture));
			AppServices2.UserSettingsProvider.WriteSettingWithName (StringTable.GetText(18347), calcBreakEnd.ToString(CultureInfo.InvariantCulture));
			AppServices2.UserSettingsProvider.WriteSettingWithName (StringTable.GetText(18372), dayStart.ToString (CultureInfo.InvariantCulture));
			AppServices2.UserSettingsProvider.WriteSettingWithName (StringTable.GetText(18401), currency);

			// Writes the week start again, so it is saved even when no selection event fired
			// during this visit.
			weekStartSpinner_Selected();

			// Sends an analytics event carrying the final week-start position.
			var parameters = new[] { new KeyValuePair<string, string>("WeekStarts", weekStartSpinner.SelectedItemPosition.ToString(CultureInfo.InvariantCulture)) };
			FlurryAgent.LogEvent("preferences_change", parameters);

			// These are posted only after every setting has been written, so a listener that reads
			// the settings gets the new values.
			NotificationCenter<DisplayPreferencesChangedNotification>.DefaultCenter.PostNotification(this, new DisplayPreferencesChangedNotification());
			NotificationCenter<AppScope>.DefaultCenter.PostNotification(this, new AppScope());

			// The base Finish is called last, once saving and notifying are done.
			base.Finish();
		}
			
		/// <summary>
		/// Builds the component name of the widget provider class and asks the widget manager for
		/// the IDs of its placed instances. It returns true when there is at least one, and false
		/// when either lookup gives null.
		/// </summary>
		private bool HasAnyActiveWidgets()
		{
			var thisWidget = new ComponentName(this, Java.Lang.Class.FromType(typeof(HoursTrackerApp.GAndroid.Widget.HTWidgetProvider)).Name);
			if (thisWidget == null) {
				return false;
			}

			var appWidgetManager = Android.Appwidget.AppWidgetManager.GetInstance(this);
			if (appWidgetManager == null) {
				return false;
			}

			return (appWidgetManager.GetAppWidgetIds(thisWidget).Length > 0);
		}

		/// <summary>
		/// A dialog with a title, a message and a single positive button. Pressing the button moves
		/// the week start to position 1.
		/// </summary>
		private void displayIllegalWeekStartSelectedToast()
		{
			var dialog = new AlertDialog.Builder(this);
					dialog.SetTitle(StringTable.GetText(18579)).SetMessage(StringTable.GetText(18606)).
				SetPositiveButton (StringTable.GetText(5743), setWeekStartToHour);
				dialog.Create().Show();
		}

		/// <summary>
		/// Handler for the dialog's button: selects week-start position 1.
		/// </summary>
		private void setWeekStartToHour(object sender, DialogClickEventArgs e) => weekStartSpinner.SafeSetSelection(1, true);
	}
}
