/*
 * Models a job with pay and overtime settings, a remembered work-site location, and a clock state
 * machine that turns one session into a TimeWorkedEntry. Clocking in sets the start date and
 * state. Pausing or taking a break records a pause start, and resuming turns that elapsed span
 * into an Adjustment kept in the current adjustments list. Clocking out builds the entry from the
 * start date, the collected adjustments and any still-open pause or break, then resets the session
 * state. The duration increment and the rounding strategy type together rebuild a cached rounding
 * strategy whenever either one changes.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
	/// <summary>
	/// ClockedOut is zero, so a new Job's default _clockState means clocked out.
	/// </summary>
	public enum JobClockState
	{
		ClockedOut = 0,
		ClockedIn,
		Paused,
		OnBreak
	}

	public class Job : IFilterableItem
	{
		private LocationCoordinate2D _coordinate;
		private double _locationAccuracy;
		private readonly List<Adjustment> _currentAdjustments;
		private JobClockState _clockState;
		/// <summary>
		/// Start of the current pause or break. PauseAsOfDate and BreakAsOfDate set it;
		/// ResumeAsOfDate and ClearClockIn set it back to null.
		/// </summary>
		private DateTime? _currentPauseDateTimeStarted;
		private DateTime? _currentDateTimeStarted;
		private int _durationIncrement;
		private RoundingStrategy _durationRoundingStrategyType;
		/// <summary>
		/// Cached strategy built from _durationRoundingStrategyType and _durationIncrement. It
		/// stays null until a setter changes one of them, so ElapsedTimeRoundingStrategy falls back
		/// to NoneRoundingStrategy.Default.
		/// </summary>
		private IRoundingStrategy _durationRoundingStrategy;

		public Job()
		{
			DailyOvertime = new OvertimeSettings();
			WeeklyOvertime = new OvertimeSettings();
			NetPercentage = 80.0;
			ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = true;

			// An invalid coordinate paired with zero accuracy means no stored location. Zero
			// accuracy also lets the first positive-accuracy reading win in
			// DidAutoUpdateLocationUsingLocation.
			_coordinate = LocationCoordinate2D.InvalidCoordinate;
			_locationAccuracy = 0;
			LocationRadius = 1000;
			LocationShouldAutoUpdate = true;

			// The list is readonly and cleared in place, so any reference obtained from
			// CurrentAdjustments stays the live list.
			_currentAdjustments = new List<Adjustment>();
		}

		#region Job Info

		public int JobId { get; set; }

		public string JobName { get; set; }

		public string Comment { get; set; }

		public float HourlyRate { get; set; }

		public float LastPayDayAmount { get; set; }

		public JobPaymentFrequency PaymentFrequency { get; set; }

		public int PayPeriodDay { get; set; }

		public int SecondPayPeriodDay { get; set; }

		public double NetPercentage { get; set; }

		public double PayDeductionAmount { get; set; }

		public DateTime? SeedPayPeriodEndDate { get; set; }

		#endregion

		public DateTime? CurrentDateTimeStarted => this._currentDateTimeStarted;

		#region Duration rounding

		public int DurationIncrement
		{
			get
			{
				return this._durationIncrement;
			}
			set
			{
				if (this._durationIncrement != value)
				{
					this._durationIncrement = value;
					// Each setter rebuilds the strategy from both current values, so the increment
					// and the type can be set in either order. Assigning an unchanged value skips
					// the rebuild.
					this._durationRoundingStrategy = RoundingStrategyFactory.Create(this._durationRoundingStrategyType, this._durationIncrement);
				}
			}
		}

		public RoundingStrategy DurationRoundingStrategy
		{
			get
			{
				return this._durationRoundingStrategyType;
			}
			set
			{
				if (this._durationRoundingStrategyType != value)
				{
					this._durationRoundingStrategyType = value;
                    this._durationRoundingStrategy = RoundingStrategyFactory.Create(this._durationRoundingStrategyType, this._durationIncrement);
				}
			}
		}

        public IRoundingStrategy ElapsedTimeRoundingStrategy => this._durationRoundingStrategy ?? NoneRoundingStrategy.Default;

	    #endregion

		#region Overtime

		public OvertimeSettings DailyOvertime { get; set; }

		public OvertimeSettings WeeklyOvertime { get; set; }

		public bool ExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get; set; }

		#endregion

		public int ExpectedMinutesWorkedPerDay { get; set; }

		public DateTime? LastActivityDate { get; set; }
		
		public LocationCoordinate2D Coordinate => this._coordinate;
		
		public double LocationAccuracy => this._locationAccuracy;

		public double LocationRadius { get; set; }

		public bool LocationShouldAutoUpdate { get; set; }

		public bool LocationLeaveActionSuppressed { get; set; }

		public HashSet<string> TagNames { get; set; }

		public bool ClockedInDueToLocation { get; set; }

		public HashSet<string> CurrentTagNames { get; set; }

		/// <summary>
		/// A new empty set is returned on every read, so changes made to it are not kept.
		/// </summary>
		public HashSet<string> SystemTagNames => new HashSet<string>();

		public List<Adjustment> CurrentAdjustments => this._currentAdjustments;

		public JobClockState ClockState => this._clockState;

		public DateTime? CurrentPauseDateTimeStarted => this._currentPauseDateTimeStarted;

		/// <summary>
		/// Resets the per-session fields but leaves LastActivityDate, location and pay settings
		/// untouched.
		/// </summary>
		public void ClearClockIn()
		{
			this._currentDateTimeStarted = null;
			this._currentPauseDateTimeStarted = null;

			this._clockState = JobClockState.ClockedOut;
			Comment = null;
			ClockedInDueToLocation = false;
			LocationLeaveActionSuppressed = false;
			CurrentTagNames = null;

			CurrentAdjustments.Clear();
		}

		/// <summary>
		/// A reading with non-positive accuracy is ignored. Otherwise it replaces the stored one
		/// only if it is tighter, or if nothing is stored yet. For example, with 50 stored, a
		/// reading of 30 is taken and returns true, while 80 is rejected.
		/// </summary>
		public bool DidAutoUpdateLocationUsingLocation(Location newCandidateLocation)
		{
			if (LocationShouldAutoUpdate && newCandidateLocation.HorizontalAccuracy > 0.0)
			{
				if (newCandidateLocation.HorizontalAccuracy < LocationAccuracy || LocationAccuracy == 0.0)
				{
					this._coordinate = newCandidateLocation.Coordinate;
					this._locationAccuracy = newCandidateLocation.HorizontalAccuracy;
					return true;
				}
			}
			return false;
		}

		public void ForceSetLocation(Location newLocation)
		{
			this._coordinate = newLocation.Coordinate;
			this._locationAccuracy = newLocation.HorizontalAccuracy;
		}

		public void ClearLocation()
		{
			this._coordinate = LocationCoordinate2D.InvalidCoordinate;
			this._locationAccuracy = 0;
			LocationRadius = 1000;
		}

		/// <summary>
		/// Does not clear adjustments or the pause date. ClearClockIn, called from
		/// ClockOutAsOfDate, does that.
		/// </summary>
		public void ClockInAsOfDate(DateTime date, bool dueToLocation = false)
		{
			ClockedInDueToLocation = dueToLocation;

			this._currentDateTimeStarted = date;
			this._clockState = JobClockState.ClockedIn;
			LastActivityDate = date;
		}

		public void ReplaceClockInDate(DateTime date)
		{
			// A clocked-out job keeps a null start, which TimeEntryForClockOutAt relies on before
			// it reads .Value.
			if (this._clockState != JobClockState.ClockedOut)
			{
				this._currentDateTimeStarted = date;
				LastActivityDate = date;
			}
		}

		public void ReplacePauseBreakDate(DateTime date)
		{
			if (this._clockState == JobClockState.OnBreak || this._clockState == JobClockState.Paused)
			{
				this._currentPauseDateTimeStarted = date;
				LastActivityDate = date;
			}
		}

		public void BreakAsOfDate(DateTime date)
		{
			this._currentPauseDateTimeStarted = date;
			LastActivityDate = date;
			this._clockState = JobClockState.OnBreak;
		}

		public void PauseAsOfDate(DateTime date)
		{
			// The pause start passes through DateTimeExtensions.LaterDate together with the
			// clock-in start, while LastActivityDate takes the given date unchanged.
			this._currentPauseDateTimeStarted = DateTimeExtensions.LaterDate(date, this._currentDateTimeStarted);
			LastActivityDate = date;
			this._clockState = JobClockState.Paused;
		}

		public void AddAdjustment(Adjustment adjustment)
		{
			this._currentAdjustments.Add(adjustment);
		}

		public void ResumeAsOfDate(DateTime date)
		{
			// An adjustment is recorded only when LaterDate yields the resume date itself.
			// Otherwise the state is still reset to ClockedIn and nothing is deducted.
			DateTime? endPeriodDate = this._currentPauseDateTimeStarted.LaterDate(date);
			if (endPeriodDate == date)
			{
				switch (this._clockState)
				{
					case JobClockState.ClockedOut:
					case JobClockState.ClockedIn:
						break;
					case JobClockState.OnBreak:
						Adjustment breakAdjustment = Adjustment.CreateBreakAdjustment(this._currentPauseDateTimeStarted, date);
						if (breakAdjustment.Hours > 0 || breakAdjustment.Minutes > 0)
						{
							AddAdjustment(breakAdjustment);
						}
						break;
					case JobClockState.Paused:
						// Only whole hours and the minutes component count, so seconds are
						// dropped. For example, a pause of 1:45:30 gives hours 1 and minutes 45,
						// and a pause under one minute adds no adjustment.
						TimeSpan pausedTimeSpan = date.ToUniversalTimeFast() - this._currentPauseDateTimeStarted.Value.ToUniversalTimeFast();
						if ((int)pausedTimeSpan.TotalHours > 0 || pausedTimeSpan.Minutes > 0)
						{
							Adjustment subtractTimeAdjustment = Adjustment.CreateSubtractTimeAdjustment((ulong)pausedTimeSpan.TotalHours, (ulong)pausedTimeSpan.Minutes);
							subtractTimeAdjustment.Note = "paused";
							AddAdjustment(subtractTimeAdjustment);
						}
						break;
				}
			}
			LastActivityDate = date;
			this._currentPauseDateTimeStarted = null;
			this._clockState = JobClockState.ClockedIn;
		}

		public TimeWorkedEntry ClockOutAsOfDate(DateTime date, bool dueToLocation = false)
		{
			// The entry must be built before ClearClockIn, which wipes the start date, comment,
			// tags and adjustments that the entry reads.
			TimeWorkedEntry result = TimeEntryForClockOutAt(date, dueToLocation);
			ClearClockIn();

			LastActivityDate = date;
			return result;
		}

		public TimeWorkedEntry TimeEntryForClockOutAt(DateTime date, bool dueToLocation = false)
		{
			// With no session there is no entry. ClockOutAsOfDate then returns null but still
			// clears the state and updates LastActivityDate.
			if (this._clockState == JobClockState.ClockedOut)
			{
				return null;
			}

			// Seconds are trimmed from the end time; an open break below is measured to this
			// trimmed time.
			DateTime clockOut = date.NoSeconds();

			var timeWorkedEntry = new TimeWorkedEntry(this);

			timeWorkedEntry.SetDateTimeStarted(this._currentDateTimeStarted.Value, ClockedInDueToLocation);
			// The comparison is done in UTC. An end earlier than the start is clamped to the
			// start, giving a zero-length entry instead of a negative one.
			timeWorkedEntry.SetDateTimeEnded(clockOut.ToUniversalTimeFast() >= this._currentDateTimeStarted.Value.ToUniversalTimeFast() ? clockOut : this._currentDateTimeStarted.Value, dueToLocation);

			timeWorkedEntry.EffectiveHourlyRate = HourlyRate;
			timeWorkedEntry.Comment = Comment;
			if (CurrentTagNames != null)
			{
				timeWorkedEntry.TagNames = CurrentTagNames;
			}

			// ToArray hands over a copy, so the later Clear in ClearClockIn does not empty the
			// entry's adjustments.
			timeWorkedEntry.AddAdjustments(this._currentAdjustments.ToArray());

			if (this._clockState == JobClockState.Paused)
			{
				// A pause still open at clock-out is charged up to the untrimmed date, using the
				// same hours-and-minutes rule as ResumeAsOfDate.
				TimeSpan pausedTimeSpan = date.ToUniversalTimeFast() - this._currentPauseDateTimeStarted.Value.ToUniversalTimeFast();

				if ((int)pausedTimeSpan.TotalHours > 0 || pausedTimeSpan.Minutes > 0)
				{
					Adjustment subtractTimeAdjustment = Adjustment.CreateSubtractTimeAdjustment((ulong)pausedTimeSpan.TotalHours, (ulong)pausedTimeSpan.Minutes);
					subtractTimeAdjustment.Note = "paused";
                    timeWorkedEntry.AddAdjustment(subtractTimeAdjustment);
				}
			}
			else if (this._clockState == JobClockState.OnBreak)
			{
				Adjustment breakAdjustment = Adjustment.CreateBreakAdjustment(this._currentPauseDateTimeStarted, clockOut);
				if (breakAdjustment.Hours > 0 || breakAdjustment.Minutes > 0)
				{
					timeWorkedEntry.AddAdjustment(breakAdjustment);
				}
			}

			return timeWorkedEntry;
		}
	}
}
