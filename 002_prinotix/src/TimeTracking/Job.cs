/*
 * Job holds one job's pay settings and tracks a single shift through the clocked-out, clocked-in,
 * on-break and paused states. ClockIn starts the shift, StartBreak or Pause marks a break start,
 * and Resume turns that break into a TimeEntry2 segment kept in the segments list. ClockOut calls
 * CreateShift to build a TimeEntry from the clock-in time, the end time, the collected segments
 * and any break still open, then Reset clears the shift state. TryUpdateLocation keeps a reported
 * location only if it is closer than the stored one, and RoundingType and RoundingInterval
 * together rebuild the rounding rule whenever either one changes.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace TimeTracking
{
    public sealed class Job : ITaggable
    {
        /// <summary>
        /// Break and pause segments from the current shift. CreateShift copies them into the shift
        /// and Reset clears them. The Segments getter returns this same list, so callers can change
        /// it.
        /// </summary>
        private readonly List<TimeEntry2> segments;
        private int _jobId;
        private Location _location;
        private double _locationDistance;
        private JobClockState _state;
        private DateTime? _breakStartTime;
        private DateTime? _clockInTime;

        /// <summary>
        /// The radius of 1000 set here is the same value that ResetLocation restores.
        /// </summary>
        public Job()
        {
            DailyOvertime = new OvertimeRates();
            WeeklyOvertime = new OvertimeRates();
            NetPercentage = 80.0;
            ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = true;
            _location = Location.Unknown;
            _locationDistance = 0;
            LocationRadius = 1000;
            LocationShouldAutoUpdate = true;
            segments = new List<TimeEntry2>();
        }

        public int JobId
        {
            get { return _jobId; }
            set
            {
                _jobId = value;                
            }
        }
        public string JobName{ get; set; }

        public string Comment {get; set;}
        public float HourlyRate{ get; set; }
        public float LastPayDayAmount {get; set;}
        public Period PaymentFrequency{ get; set; }
        public int PayPeriodDay{ get; set; }
        public int SecondPayPeriodDay{ get; set; }
        public double NetPercentage { get; set; }
        public double PayDeductionAmount { get; set; }
        public DateTime? SeedPayPeriodEndDate { get; set; }

        public DateTime? ClockInTime {get{ return _clockInTime;} }

        private int _roundingInterval;

        /// <summary>
        /// The rule is rebuilt only when the value actually changes, and it always uses the current
        /// type with the new interval. Setting the type and then the interval therefore gives a
        /// rule that reflects both.
        /// </summary>
        public int RoundingInterval
        {
            get { return _roundingInterval; }
            set
            {
                if(_roundingInterval != value)
                {
                    _roundingInterval = value;
                _roundingRule = RoundingRuleFactory.Create(_roundingType, _roundingInterval);
                }
            }
        }
        private RoundingType _roundingType;

        public RoundingType RoundingType
        {
            get { return _roundingType; }
            set
            {
                if (_roundingType != value)
                {
                    _roundingType = value;
                    _roundingRule = RoundingRuleFactory.Create(_roundingType, _roundingInterval);
                }
            }
        }


        private IRoundingRule _roundingRule;

        /// <summary>
        /// Falls back to NoRounding.Instance until a setter has changed a value, for example on a
        /// new job whose type and interval were never changed from their defaults.
        /// </summary>
        public IRoundingRule RoundingRule
        {
            get {
                IRoundingRule result = _roundingRule;
                if (result == null)
                {
                    result = NoRounding.Instance;
                }
                 return result;
            }
               
        }

        public OvertimeRates DailyOvertime { get; set; }
        public OvertimeRates WeeklyOvertime { get; set; }
        public bool ExcludeDailyOvertimeFromWeeklyOvertimeCalculations { get; set; }

        public int ExpectedMinutesWorkedPerDay { get; set; }

        public DateTime? LastActivityDate { get; set; }
        public Location Location{ get {
                return _location;} }
        public double LocationDistance{ get{ return _locationDistance;} }

        public double LocationRadius { get; set; }
        public bool LocationShouldAutoUpdate { get; set; }
        public bool LocationLeaveActionSuppressed { get; set; }
        public HashSet<string> TagNames { get; set; }

        public bool ClockedInDueToLocation { get; set; }

        public HashSet<string> CurrentTagNames { get; set; }
        /// <summary>
        /// A new empty set is built on every call, so anything added to it is lost.
        /// </summary>
        public HashSet<string> SystemTagNames
        {
            get
            {
                return new HashSet<string>();
            }
        }

        public List<TimeEntry2> Segments{ get {
                return segments;}}

        public JobClockState State { get { return _state; } }

        public DateTime? BreakStartTime { get { return _breakStartTime; } }
        /// <summary>
        /// Clears only per-shift state. LastActivityDate, the location fields and the pay settings
        /// are kept.
        /// </summary>
        public void Reset()
        {
      _clockInTime = null;
      _breakStartTime = null;
      _state = JobClockState.ClockedOut;
      Comment = null;
            ClockedInDueToLocation = false;
      LocationLeaveActionSuppressed = false;
            CurrentTagNames = null;
      Segments.Clear();
        }

        /// <summary>
        /// An update is accepted only when auto-update is on, the distance is positive, and it is
        /// closer than the stored distance or no distance is stored (0). With 300 stored, 250 is
        /// applied and 400 is rejected. The result tells whether the update was applied.
        /// </summary>
        public bool TryUpdateLocation(LocationUpdate location)
        {
            if (LocationShouldAutoUpdate)
            {
                if (location.DistanceInMeters > 0)
                {
                    if (location.DistanceInMeters < LocationDistance || LocationDistance == 0)
                    { 
                        _location = location.Location;
                        _locationDistance = location.DistanceInMeters;

                        return true;

                    }
                }  
            }
            return false;
        }
        /// <summary>
        /// Unlike TryUpdateLocation, this always overwrites the location, even with a zero distance
        /// or with auto-update off.
        /// </summary>
        public void SetLocation(LocationUpdate location)
        {
            _location = location.Location;
            _locationDistance = location.DistanceInMeters;
        }

        public void ResetLocation()
        {
            _location = Location.Unknown;
            _locationDistance = 0;
            LocationRadius = 1000;
        }

        /// <summary>
        /// Neither checks the current state nor clears segments, so calling it again only replaces
        /// the clock-in time.
        /// </summary>
        public void ClockIn(DateTime value, bool isLocationClock=false)
        {
            ClockedInDueToLocation = isLocationClock;
            _clockInTime = value;

            _state = JobClockState.ClockedIn;
            LastActivityDate = value;
        }

        /// <summary>
        /// In any state except clocked out, this moves the clock-in time itself, so the shift is
        /// later measured from this value.
        /// </summary>
        public void RecordActivity(DateTime value)
        {
            if(_state !=JobClockState.ClockedOut)
            {

            _clockInTime = value;
            LastActivityDate = value;
            }
             
        }
        /// <summary>
        /// Takes effect only during a break or a pause, where it moves the break start.
        /// </summary>
        public void RecordBreakActivity(DateTime value)
        {          
            if (_state == JobClockState.OnBreak || _state == JobClockState.Paused)
            {
                _breakStartTime = value;
                LastActivityDate = value;
            }
            
        }
        /// <summary>
        /// Sets the on-break state whatever the current state is.
        /// </summary>
        public void StartBreak(DateTime value)
        {
            
                _breakStartTime = value;
                LastActivityDate = value;
                _state = JobClockState.OnBreak;
            
        }

        /// <summary>
        /// The break start is the later of value and the clock-in time. With a clock-in at 9:00,
        /// Pause(8:50) starts the pause at 9:00.
        /// </summary>
        public void Pause(DateTime value)
        {
            _breakStartTime = DateHelper.Max(value, _clockInTime);
            LastActivityDate = value;
            _state = JobClockState.Paused;
        }

        public void AddTimeEntry(TimeEntry2 entry)
        {
            segments.Add(entry);
        }

        /// <summary>
        /// A segment is recorded only when value is not earlier than the break start. In every case
        /// the break start is cleared and the state returns to clocked in.
        /// </summary>
        public void Resume(DateTime value)
        {
            DateTime? latest = DateHelper.Max(_breakStartTime, value);
            if (latest == value)
            {
                switch (_state)
                {
                    case JobClockState.OnBreak:
                        // A break of zero length adds no segment.
                        TimeEntry2 segment = TimeEntry2.CreateDateRange(_breakStartTime, value);
                        if (segment.Hours > 0 || segment.Minutes > 0)
                        {
                            AddTimeEntry(segment);
                        }
                        break;
                    case JobClockState.Paused:
                        // Paused time is measured from whole minutes at both ends, so 10:00:50 to
                        // 10:05:10 counts as 10:00 to 10:05, five minutes. A span of a day or more
                        // keeps its days in the hours.
                        TimeSpan timeSpan = DateTimeHelper.TruncateSeconds(value) - DateTimeHelper.TruncateSeconds(_breakStartTime.Value);
                        // Hours come from TotalHours and minutes from the Minutes part, so 90
                        // minutes gives 1 hour 30 minutes, and a span under one minute adds
                        // nothing.
                        if ((int)timeSpan.TotalHours > 0 || timeSpan.Minutes > 0)
                        {
                            TimeEntry2 jobSegment = TimeEntry2.CreateRoundedDuration((ulong)timeSpan.TotalHours, (ulong)timeSpan.Minutes);
                            // Pause segments carry a note read from embedded string 191. Break
                            // segments get no note.
                            jobSegment.Note = EmbeddedStrings.ReadString(191);
                            AddTimeEntry(jobSegment);
                        }
                        break;
                }
            }
            LastActivityDate = value;
            _breakStartTime = null;
            _state = JobClockState.ClockedIn;
        }

        /// <summary>
        /// The shift must be built before Reset, because Reset clears the clock-in time, the state
        /// and the segments that CreateShift reads. If already clocked out, this returns null but
        /// still resets and sets LastActivityDate.
        /// </summary>
        public TimeEntry ClockOut(DateTime value, bool isLocationActivity = false)
        {
            TimeEntry shift = CreateShift(value, isLocationActivity);
            Reset();
            LastActivityDate = value;
            return shift;
        }

        /// <summary>
        /// Changes no state, so it can be called while clocked in to build the shift so far.
        /// Returns null when clocked out.
        /// </summary>
        public TimeEntry CreateShift(DateTime value, bool isLocationActivity = false)
        {
            if(_state == JobClockState.ClockedOut)
            {
                return null;
            }
            // The end time is cut to whole seconds before any comparison.
            DateTime tmpDateTime = DateHelper.TruncateToSecond(value);
            TimeEntry breakLog = new TimeEntry(this);
            breakLog.StartAt(_clockInTime.Value, ClockedInDueToLocation);
            // The end stays at the cut value unless its minute is before the clock-in minute, in
            // which case the end equals the start. For a clock-in at 9:00:30, 8:59:59 ends at
            // 9:00:30, while 9:00:10 is in the same minute and stays as is.
            breakLog.EndAt((DateTimeHelper.TruncateSeconds(tmpDateTime) >= DateTimeHelper.TruncateSeconds(_clockInTime.Value)) ? tmpDateTime : _clockInTime.Value, isLocationActivity);           
            // The recorded times keep the unclamped end, even when EndAt was given the clock-in
            // time.
            breakLog.RecordedStartTime = _clockInTime.Value;
            breakLog.RecordedEndTime = tmpDateTime;            
            breakLog.HourlyRate = this.HourlyRate;
            breakLog.Comment = this.Comment;
            if (CurrentTagNames!=null)
            {
                breakLog.TagNames = this.CurrentTagNames;
            }
                     
            // Completed segments are passed as an array copy, and the open break or pause below is
            // added only to the shift, never to segments.
            breakLog.AddPayRules(segments.ToArray());
            if (_state == JobClockState.Paused)
            {
                // Same minute-based measure as in Resume, ending at value.
                TimeSpan timeSpan = (DateTimeHelper.TruncateSeconds(value) - DateTimeHelper.TruncateSeconds(_breakStartTime.Value));
                if ((int)timeSpan.TotalHours > 0 || timeSpan.Minutes > 0)
                {
                    TimeEntry2 jobSegment = TimeEntry2.CreateRoundedDuration((ulong)timeSpan.TotalHours, (ulong)timeSpan.Minutes);
                    jobSegment.Note = EmbeddedStrings.ReadString(191);
                    breakLog.AddPayRule(jobSegment);
                }
                
            }
            else if(_state == JobClockState.OnBreak)
            {
                // Unlike in Resume, an open break ends at the time already cut to whole seconds.
                TimeEntry2 segment = TimeEntry2.CreateDateRange(_breakStartTime, tmpDateTime);
                if(segment.Hours>0 || segment.Minutes>0)
                {
                breakLog.AddPayRule(segment);
                }
                        
            }
            return breakLog;
        }
    }
}
