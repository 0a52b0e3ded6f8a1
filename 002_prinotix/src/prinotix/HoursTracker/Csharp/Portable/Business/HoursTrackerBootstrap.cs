/*
 * Holds formatting and date-assignment behavior that is driven by user settings. SharedInstance
 * returns an instance installed through SetSingleInstance, otherwise one created per thread. The
 * money culture and the date assigner are read from settings on first use and cached until
 * ResetSettingsDrivenBehaviors drops them, so a settings change takes effect only after a reset.
 */
using System;
using System.Globalization;
using static prinotix.HoursTracker.Csharp.Portable.Business.UserSettings;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	public class HoursTrackerBootstrap
	{
		private readonly TimeStringFormatter _timeStringFormatter = new TimeStringFormatter();
		/// <summary>
		/// Deferred, so the setting is read on the first format call and not at construction.
		/// </summary>
		private Lazy<CultureInfo> _moneyFormattingCulture = new Lazy<CultureInfo>(GetMoneyFormattingCulture); 
		
		public static CultureInfo GetMoneyFormattingCulture()
		{
			// An empty or missing culture name falls back to the current culture.
			string moneyFormattingCultureName = UserSettingsProvider.GetSettingValueForName("dotnetMoneyFormattingCultureName");
			if (!String.IsNullOrEmpty(moneyFormattingCultureName))
			{
				return new CultureInfo(moneyFormattingCultureName);
			}

			return CultureInfo.CurrentCulture;
		}

		/// <summary>
		/// Each thread lazily gets its own instance, unless a single instance was set; that one
		/// then wins on every thread.
		/// </summary>
		[ThreadStatic]
		private static HoursTrackerBootstrap _threadInstance;
		private static HoursTrackerBootstrap _singleInstance;
		private ITimeEntryDateAssignerProtocol _timeEntryDateAssigner;

		public static HoursTrackerBootstrap SharedInstance
		{
			get
			{
				if (_singleInstance != null)
				{
					return _singleInstance;
				}
				return _threadInstance ?? (_threadInstance = new HoursTrackerBootstrap());
			}
		}

		public CultureInfo MoneyFormattingCulture => this._moneyFormattingCulture.Value;

		public static void SetSingleInstance(HoursTrackerBootstrap bootstrap)
		{
			_singleInstance = bootstrap;
		}

		public string FormatAdjustmentMoney(decimal money)
		{
			// Uses two more decimals than the culture's currency default. With 2 currency digits
			// the format is C4, so 1.5 prints with four decimals.
			return money.ToString(string.Format("C{0}", MoneyFormattingCulture.NumberFormat.CurrencyDecimalDigits + 2), this._moneyFormattingCulture.Value);
		}

		public string FormatFloatingDecimal(decimal money)
		{
			// Prints up to 29 fractional digits and drops trailing zeros, e.g. 2.50 becomes 2.5,
			// using the culture's decimal separator.
			return string.Format(MoneyFormattingCulture, "{0:0.#############################}", money);
		}

		public string FormatMoney(decimal money)
		{
			return money.ToString("C", this._moneyFormattingCulture.Value);
		}

		public string FormatMoney(double money)
		{
			return money.ToString("C", this._moneyFormattingCulture.Value);
		}

		public string FormatMoney(float money)
		{
			return money.ToString("C", this._moneyFormattingCulture.Value);
		}

		public void ResetSettingsDrivenBehaviors()
		{
			// Replacing the Lazy and nulling the assigner makes the next access reread the
			// settings.
			this._moneyFormattingCulture = new Lazy<CultureInfo>(GetMoneyFormattingCulture);
			this._timeEntryDateAssigner = null;
		}

		public void SetUser24HourPreference(bool userPrefers24HourFormat)
		{
			this._timeStringFormatter.Is24HourPreferredByUser = userPrefers24HourFormat;
		}

		internal TimeStringFormatter TimeStringFormatter => this._timeStringFormatter;

		public ITimeEntryDateAssignerProtocol TimeEntryDateAssigner
		{
			get
			{
				if (this._timeEntryDateAssigner == null)
				{
					this._timeEntryDateAssigner = CreateTimeEntryDateAssigner();
				}
				return this._timeEntryDateAssigner;
			}
		}

		/// <summary>
		/// A missing or non-numeric countTimeFor setting yields DayWithMostTimeDateAssigner. A
		/// number that matches no strategy throws ArgumentOutOfRangeException.
		/// </summary>
		private ITimeEntryDateAssignerProtocol CreateTimeEntryDateAssigner()
		{
			int value;
			if (!Int32.TryParse(UserSettingsProvider.GetSettingValueForName("countTimeFor"), out value))
			{
				return new DayWithMostTimeDateAssigner();
			}

			var strategy = (DateAssignerStrategy) value;

			switch (strategy)
			{
				case DateAssignerStrategy.DAY_WITH_MOST_TIME:
					return new DayWithMostTimeDateAssigner();
				case DateAssignerStrategy.START_DAY:
					return new StartDayDateAssigner();
				case DateAssignerStrategy.END_DAY:
					return new EndDayDateAssigner();
				default:
					throw new ArgumentOutOfRangeException("strategy");
			}
		}
	}
}
