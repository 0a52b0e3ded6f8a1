/*
 * Models one span of work with start and end times, an hourly rate and a list of pay rules, and
 * derives duration and pay from them on demand. Each derived value is cached in a nullable field
 * and filled on first read. StartAt, EndAt, the HourlyRate setter and the pay-rule methods null
 * the caches that depend on what they change. Pay is built from fractional duration, which is
 * built from raw duration plus the rules' added duration. The resolved date is cached apart and
 * refreshed when LocalFormatter's current date resolver changes.
 */
using System;
using System.Collections.Generic;

namespace TimeTracking
{
	public class TimeEntry : ITimeInterval
	{
		#region Private Fields

		private DateTime _dateTimeStarted;
		private DateTime _dateTimeEnded;
		/// <summary>
		/// These flags let StartAt and EndAt tell a first assignment from the default DateTime, so
		/// the first call never returns early.
		/// </summary>
		private bool _dateTimeStartedSet;
		private bool _dateTimeEndedSet;

		private float _hourlyRate;
		private IRoundingRule _roundingRule;

		/// <summary>
		/// Null means stale. _rawDuration is cleared only by StartAt and EndAt because it depends
		/// on the two times alone; the others also depend on rate or pay rules.
		/// </summary>
		private decimal? _rawDuration;
		private decimal? _fractionalDuration;
		private decimal? _payAmount;

		private decimal? _additionalDuration;
		private IncrementUnit _additionalDurationUnit;
		private decimal? _additionalPay;
		private IncrementUnit _additionalPayUnit;
		private decimal? _nonTaxableAdditionalPay;

		/// <summary>
		/// Remembers which resolver produced _resolvedDate, so a change of
		/// LocalFormatter.Current.DateResolver invalidates it.
		/// </summary>
		private IDateResolver _dateResolver;
		private DateTime? _resolvedDate;
		private DateTime? _resolvedDay;

		private readonly List<TimeEntry2> _payRules = new List<TimeEntry2>();

		#endregion

		#region Public Properties

		public int TimeWorkedEntryId { get; set; }
		public int JobId { get; set; }

		public string JobName { get; set; }

		/// <summary>
		/// Assigning goes through StartAt, so it also sets ClockedInDueToLocation to false unless
		/// the value matches the current start ignoring milliseconds.
		/// </summary>
		public DateTime DateTimeStarted
		{
			get => _dateTimeStarted;
			set => StartAt(value);
		}

		public DateTime DateTimeEnded
		{
			get => _dateTimeEnded;
			set => EndAt(value);
		}

		public decimal FractionalDuration { get => CalculateFractionalDuration(); }

		/// <summary>
		/// Read-only view; change rules through the methods below so the cached totals get cleared.
		/// </summary>
		public IReadOnlyList<TimeEntry2> PayRules => _payRules;

		public float HourlyRate { 
			get
			{
				return _hourlyRate;
			}
			set
			{
				// Only the pay cache depends on the rate; durations stay valid.
				_hourlyRate = value;
				_payAmount = null;
			}
		}
		public string Comment { get; set; }
		public bool Exported { get; set; }
		public OvertimeRates DailyOvertime { get; set; }
		public OvertimeRates WeeklyOvertime { get; set; }
		public bool JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get; set; }
		public bool ExcludeFromOvertimeCalculations { get; set; }

		public IncrementUnit AdditionalDurationUnit
		{
			get
			{
				EnsureAdditionalDuration();

				return _additionalDurationUnit;
			}
		}

		public IncrementUnit AdditionalPayUnit
		{
			get
			{
				EnsureAdditionalPay();

				return _additionalPayUnit;
			}
		}

		public DateTime ResolvedDate
		{
			get
			{
				// A different resolver from LocalFormatter.Current forces a fresh Resolve and
				// drops the cached day so ResolvedDay follows the new date.
				if(!_resolvedDate.HasValue 
					|| _dateResolver != LocalFormatter.Current.DateResolver
					)
				{
					_dateResolver = LocalFormatter.Current.DateResolver;
					_resolvedDate = _dateResolver.Resolve(this);
					_resolvedDay = null;
				}

				return _resolvedDate.Value;
			}
		}

		public DateTime ResolvedDay
		{
			get
			{
				if (!_resolvedDay.HasValue
					|| _dateResolver != LocalFormatter.Current.DateResolver
					)
				{
					// Reading ResolvedDate here also updates _dateResolver when the resolver
					// changed, so both caches end up tied to one resolver.
					_resolvedDay = DateHelper.StartOfDay(ResolvedDate);
				}

				return _resolvedDay.Value;
			}
		}

		public bool ClockedInDueToLocation { get; set; }
		public bool ClockedOutDueToLocation { get; set; }
		public HashSet<string> TagNames { get; set; }

		public decimal NonTaxableAdditionalPay
		{
			get
			{
				EnsureAdditionalPay();

				return _nonTaxableAdditionalPay.GetValueOrDefault(decimal.Zero);
			}
		}

		public decimal AdditionalDuration
		{
			get
			{
				EnsureAdditionalDuration();

				return _additionalDuration.GetValueOrDefault();
			}
		}

		public decimal AdditionalPay
		{
			get
			{
				EnsureAdditionalPay();

				return _additionalPay.GetValueOrDefault();
			}
		}

		#endregion

		public TimeEntry(
			int jobId,
			string jobName,
			IRoundingRule roundingRule,
			OvertimeRates dailyOvertime,
			OvertimeRates weeklyOvertime,
			bool jobExcludeDailyOvertimeFromWeeklyOvertimeCalculations
			)
		{
			JobId = jobId;
			JobName = jobName;

			_roundingRule = roundingRule;

			DailyOvertime = dailyOvertime;
			WeeklyOvertime = weeklyOvertime;
			JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations = jobExcludeDailyOvertimeFromWeeklyOvertimeCalculations;
			TagNames = new HashSet<string>();
		}

		public TimeEntry(Job job) : this(
			job.JobId,
			job.JobName,
			job.RoundingRule,
			job.DailyOvertime,
			job.WeeklyOvertime,
			job.ExcludeDailyOvertimeFromWeeklyOvertimeCalculations)
		{
			HourlyRate = job.HourlyRate;
		}

		public void StartAt(DateTime dateTimeStarted, bool clockedInDueToLocation = false)
		{
			// A repeat of the current start, ignoring milliseconds, returns early and leaves every
			// cache and the ClockedInDueToLocation flag untouched.
			if(_dateTimeStartedSet && DateHelper.AreEqualIgnoringMilliseconds(DateTimeStarted, dateTimeStarted))
			{
				return;
			}
			_dateTimeStartedSet = true;

			// The date caches and all duration and pay caches depend on the start time, so all are
			// dropped before it is stored.
			_resolvedDate = null;
			_resolvedDay = null;

			_fractionalDuration = null;
			_payAmount = null;
			_rawDuration = null;

			ClearCalculatedFields();

			_dateTimeStarted = dateTimeStarted;
			ClockedInDueToLocation = clockedInDueToLocation;
		}

		public void EndAt(DateTime dateTimeEnded, bool clockedOutDueToLocation = false)
		{
			// Same early return as StartAt: an unchanged end keeps the caches and
			// ClockedOutDueToLocation as they were.
			if (_dateTimeEndedSet)
			{
				if (DateHelper.AreEqualIgnoringMilliseconds(DateTimeEnded, dateTimeEnded))
				{
					return;
				}
			}
			_dateTimeEndedSet = true;

			_resolvedDate = null;
			_resolvedDay = null;

			_fractionalDuration = null;
			_payAmount = null;
			_rawDuration = null;

			ClearCalculatedFields();

			_dateTimeEnded = dateTimeEnded;
			ClockedOutDueToLocation = clockedOutDueToLocation;
		}

		private decimal CalculateRawDuration()
		{
			if (_rawDuration == null)
			{
				// Unrounded span between start and end, taken from PayCalculator with
				// NoRounding.Instance and cached until either time changes.
				_rawDuration = PayCalculator.CalculateOvertimePay(DateTimeStarted, DateTimeEnded, NoRounding.Instance);
			}

			return _rawDuration.Value;
		}

		public decimal CalculateFractionalDuration()
		{
			if (_fractionalDuration == null)
			{
				// Rounding comes after the rule durations are added, e.g. raw 1.9 plus a rule
				// total of 0.2 gives 2.1, which _roundingRule.Round then rounds once.
				decimal duration = CalculateRawDuration();

				EnsureAdditionalDuration();
				duration += _additionalDuration.GetValueOrDefault();
				duration = _roundingRule.Round(duration);

				_fractionalDuration = duration;
			}

			return _fractionalDuration.Value;
		}

		private void EnsureAdditionalDuration()
		{
			if (_additionalDuration == null)
			{
				if(_payRules.Count == 0)
				{
					_additionalDuration = 0;
					return;
				}

				decimal additionalDuration = 0;

				foreach (var payRule in _payRules)
				{
					if (payRule.AffectsDuration)
					{
						// Each rule gets this entry and returns both a duration and a pay; only
						// the duration is summed here, and rules with AffectsDuration false are
						// skipped.
						payRule.Calculate(this, out decimal duration, out decimal pay);
						additionalDuration += duration;
					}
				}

				_additionalDuration = additionalDuration;

				_additionalDurationUnit = GetIncrementUnit(_additionalDuration);
			}
		}

		private IncrementUnit GetIncrementUnit(decimal? value)
		{
			// Null or 0 gives None, a positive total gives Minutes and a negative one gives Hours;
			// e.g. 0.5 gives Minutes and -1 gives Hours.
			if (!value.HasValue || value.Value == 0)
			{
				return IncrementUnit.None;
			}

			if (value.Value > 0)
			{
				return IncrementUnit.Minutes;
			}

			return IncrementUnit.Hours;
		}

		public decimal CalculatePayAmount()
		{
			if (_payAmount == null)
			{
				// Pay is PayCalculator.RoundPay of the rounded duration and the hourly rate; rule
				// pay is then added on top unrounded.
				decimal payAmount = PayCalculator.RoundPay(CalculateFractionalDuration(), HourlyRate);

				EnsureAdditionalPay();
				payAmount += _additionalPay.GetValueOrDefault();

				_payAmount = payAmount;
			}

			return _payAmount.Value;
		}

		private void EnsureAdditionalPay()
		{
			EnsureAdditionalDuration();

			if (_additionalPay == null)
			{
				if (_payRules.Count == 0)
				{
					_additionalPay = 0;
					_nonTaxableAdditionalPay = 0;
					return;
				}

				decimal additionalPay = 0;
				decimal nonTaxableAdditionalPay = 0;

				foreach (var payRule in _payRules)
				{
					if (payRule.AffectsPay)
					{
						payRule.Calculate(this, out decimal duration, out decimal pay);
						additionalPay += pay;
						// Only positive pay from rules whose Taxable is false counts as
						// non-taxable; e.g. non-taxable rules paying 10 and -3 plus a taxable 5
						// give AdditionalPay 12 and NonTaxableAdditionalPay 10.
						if (pay > 0)
						{
							if (payRule.Taxable == false)
							{
								nonTaxableAdditionalPay += pay;
							}
						}
					}
				}

				_additionalPay = additionalPay;
				_nonTaxableAdditionalPay = nonTaxableAdditionalPay;

				_additionalPayUnit = GetIncrementUnit(_additionalPay);
			}
		}

		public static DateTime AdjustToDayOfWeek(DateTime date, WeekSchedule weekSchedule, int dayOfWeek)
		{
			DateTime adjusted = date;
			// dayOfWeek counts from Sunday as 1, because DayOfWeek.Sunday is 0. The date moves
			// back to the latest such day on or before it, keeping the time: Wednesday (4) with
			// target 2 goes back 2 days; Monday (2) with target 6 goes back 7 days, then forward
			// 4, to the previous Friday.
			int currentDayOfWeek = (int)adjusted.DayOfWeek + 1;

			if (currentDayOfWeek < dayOfWeek)
			{
				adjusted = adjusted.AddDays(-7);
				adjusted = adjusted.AddDays(dayOfWeek - currentDayOfWeek);
			}
			else if (currentDayOfWeek > dayOfWeek)
			{
				adjusted = adjusted.AddDays(-1 * (currentDayOfWeek - dayOfWeek));
			}

			return adjusted;
		}

		/// <summary>
		/// Leaves _rawDuration and the resolved-date caches alone, since pay rules affect neither.
		/// </summary>
		private void ClearCalculatedFields()
		{
			_fractionalDuration = null;

			_payAmount = null;

			_additionalDuration = null;

			_additionalPay = null;
			_nonTaxableAdditionalPay = null;
		}

		public void AddPayRule(TimeEntry2 payRule)
		{
			_payRules.Add(payRule);
			ClearCalculatedFields();
		}

		public void RemovePayRule(TimeEntry2 payRule)
		{
			// Caches are cleared only when the rule is in the list, matched by Equals; removing an
			// absent rule changes nothing.
			if (_payRules.Contains(payRule))
			{
				bool removed = _payRules.Remove(payRule);

				ClearCalculatedFields();
			}
		}

		public void AddPayRules(TimeEntry2[] range)
		{
			_payRules.AddRange(range);
			ClearCalculatedFields();
		}

		public void SetPayRule(int index, TimeEntry2 payRule)
		{
			// The List indexer throws ArgumentOutOfRangeException for an index outside the current
			// rules.
			_payRules[index] = payRule;
			ClearCalculatedFields();
		}

		public void ClearPayRules()
		{
			_payRules.Clear();
			ClearCalculatedFields();
		}
	}
}
