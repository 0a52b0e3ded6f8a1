/*
 * Records one block of worked time as a mutable record: start and end as epoch-style doubles, the
 * rate, a time-zone string, tags, flags and adjustment bytes. Each property passes straight to its
 * field with no checks.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace TimeTracking
{
    public sealed class TimeWorkedEntry
    {
        private int timeWorkedEntryId;

        public int TimeWorkedEntryId { get => this.timeWorkedEntryId; set => this.timeWorkedEntryId = value; }

        private double dateTimeStartedSince1970;

        public double DateTimeStartedSince1970 { get => this.dateTimeStartedSince1970; set => this.dateTimeStartedSince1970 = value; }

        /// <summary>
        /// Nothing requires this to come after the start; end minus start with an end of 1000 and a
        /// start of 4600 gives -3600.
        /// </summary>
        private double dateTimeEndedSince1970;

        public double DateTimeEndedSince1970 { get => this.dateTimeEndedSince1970; set => this.dateTimeEndedSince1970 = value; }

        private double effectiveHourlyRate;

        public double EffectiveHourlyRate { get => this.effectiveHourlyRate; set => this.effectiveHourlyRate = value; }

        private string comment;

        public string Comment { get => this.comment; set => this.comment = value; }

        private string timeZone;

        public string TimeZone { get => this.timeZone; set => this.timeZone = value; }

        private int excludeFromOvertimeCalculations;

        public int ExcludeFromOvertimeCalculations { get => this.excludeFromOvertimeCalculations; set => this.excludeFromOvertimeCalculations = value; }

        private int clockedInDueToLocation;

        public int ClockedInDueToLocation { get => this.clockedInDueToLocation; set => this.clockedInDueToLocation = value; }

        private int clockedOutDueToLocation;

        public int ClockedOutDueToLocation { get => this.clockedOutDueToLocation; set => this.clockedOutDueToLocation = value; }

        private string tagNames;

        public string TagNames { get => this.tagNames; set => this.tagNames = value; }

        /// <summary>
        /// As with JobSettings.CurrentAdjustments, the array reference goes in and out unchanged,
        /// so copying one property to the other shares the bytes.
        /// </summary>
        private byte[] adjustments;

        public byte[] Adjustments { get => this.adjustments; set => this.adjustments = value; }
    }
}
