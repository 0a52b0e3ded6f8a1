/*
 * Wraps one time entry as a payroll record that several interfaces can read. Pay-schedule values
 * are copied from the source or employee when the object is built, while job, times, rate, comment
 * and adjustment values are read live from the wrapped entry on each access. Duration and earnings
 * are fetched from the entry once, on first read, and then cached unless a setter replaces them;
 * the overtime split is only stored here for other code to fill in. System tags such as This Year
 * come from a shared SystemTagProvider and are kept in a snapshot that is rebuilt once it stops
 * being current.
 */
using System.Collections.Generic;
using System;

namespace Payroll
{
    /// <summary>
    /// Implements five interfaces at once, and several read-only members below return the copied
    /// pay-schedule values under names unlike their fields, so trace a value by its backing field
    /// rather than by the member name.
    /// </summary>
    public sealed class PayrollEntry : ITimeEntryDetail, IAnchoredEntry, ClockRecord, HoursReportBase, ClockedTimeEntry2
    {
        /// <summary>
        /// Pay-schedule values are taken once in a constructor; later changes to the source or
        /// employee are not seen.
        /// </summary>
        readonly double netPercentage;
        readonly double payDeductionAmount;
        readonly int payPeriodDay;
        readonly PayFrequency paymentFrequency;
        readonly int secondPayPeriodDay;
        readonly DateTime? seedPayPeriodEndDate;
        readonly TimeEntry entry;
        /// <summary>
        /// Each cached value pairs with a Loaded flag; the flag, not a zero value, decides whether
        /// the entry is asked again.
        /// </summary>
        private decimal fractionalDuration;
        private bool fractionalDurationLoaded;
        private decimal moneyEarned;
        private bool moneyEarnedLoaded;
        /// <summary>
        /// Last system-tag result; null until SystemTagNames is first read.
        /// </summary>
        private DateLockGuard systemTagSnapshot;
        /// <summary>
        /// Overtime breakdown, all zero or false until outside code assigns it; nothing here checks
        /// it against FractionalDuration or MoneyEarned.
        /// </summary>
        private bool includesOvertimePay;
        private decimal straightTimeHours;
        private decimal straightTimeEarnings;
        private decimal timeAndAHalfHours;
        private decimal timeAndAHalfEarnings;
        private decimal doubleTimeHours;
        private decimal doubleTimeEarnings;
        /// <summary>
        /// Set only by the IEntrySource constructor; the TimeEntry constructor leaves it null.
        /// </summary>
        private HashSet<string> jobTagNames;

        //just some shared assignments..
        public PayrollEntry(IEntrySource h)
        {
            // The source is kept as the wrapped entry, so every forwarded member below reads from
            // it.
            this.entry = h;

            // Explicit, though a new bool field is already false.
            IncludesOvertimePay = false;
            this.paymentFrequency = h.PaymentFrequency;
            this.payPeriodDay = h.PayPeriodDay;
            this.secondPayPeriodDay = h.SecondPayPeriodDay;
            this.seedPayPeriodEndDate = h.SeedPayPeriodEndDate;
            this.netPercentage = h.NetPercentage;
            this.payDeductionAmount = h.PayDeductionAmount;
            JobTagNames = h.JobTagNames;
        }

        /// <summary>
        /// Builds from a raw entry plus the employee whose pay schedule and deduction settings
        /// apply to it.
        /// </summary>
        public PayrollEntry(
            TimeEntry h,
            Employee i)
        {
            this.entry = h;

            IncludesOvertimePay = false;

            this.paymentFrequency = i.PaymentFrequency;
            this.payPeriodDay = i.PayPeriodDay;
            this.secondPayPeriodDay = i.SecondPayPeriodDay;
            this.seedPayPeriodEndDate = i.SeedPayPeriodEndDate;
            this.netPercentage = i.NetPercentage;
            this.payDeductionAmount = i.PayDeductionAmount;
        }

        /// <summary>
        /// The first read calls GetDuration once and caches the result; a set before that read
        /// means GetDuration is never called, and a later set overrides the cached value for good.
        /// </summary>
        public decimal FractionalDuration
        {
            get
            {
                if (!fractionalDurationLoaded)
                {
                    fractionalDurationLoaded = true;
                    this.fractionalDuration
                        = this.entry.GetDuration();
                }

                return this.fractionalDuration;
            }
            set
            {
                fractionalDurationLoaded = true;
                this.fractionalDuration = value;
            }
        }

        /// <summary>
        /// One provider shared by every PayrollEntry; its own date cache is static too.
        /// </summary>
        private static readonly SystemTagProvider systemTagProvider
            = new SystemTagProvider();

        /// <summary>
        /// Same lazy pattern as FractionalDuration, over GetMoneyEarned.
        /// </summary>
        public decimal MoneyEarned
        {
            get
            {
                if (!moneyEarnedLoaded)
                {
                    moneyEarnedLoaded = true;
                    this.moneyEarned
                        = this.entry.GetMoneyEarned();
                }

                return this.moneyEarned;
            }
            set
            {
                moneyEarnedLoaded = true;
                this.moneyEarned = value;
            }
        }

        public bool IncludesOvertimePay
        {
            get
            {
                return includesOvertimePay;
            }
            set
            {
                includesOvertimePay = value;
            }
        }

        public decimal StraightTimeHours
        {
            get
            {
                return straightTimeHours;
            }
            set
            {
                straightTimeHours = value;
            }
        }

        public decimal StraightTimeEarnings
        {
            get
            {
                return straightTimeEarnings;
            }
            set
            {
                straightTimeEarnings = value;
            }
        }

        public decimal TimeAndAHalfHours
        {
            get
            {
                return timeAndAHalfHours;
            }
            set
            {
                timeAndAHalfHours = value;
            }
        }

        public decimal TimeAndAHalfEarnings
        {
            get
            {
                return timeAndAHalfEarnings;
            }
            set
            {
                timeAndAHalfEarnings = value;
            }
        }

        public decimal DoubleTimeHours
        {
            get
            {
                return doubleTimeHours;
            }
            set
            {
                doubleTimeHours = value;
            }
        }

        public decimal DoubleTimeEarnings
        {
            get
            {
                return doubleTimeEarnings;
            }
            set
            {
                doubleTimeEarnings = value;
            }
        }

        public bool ClockedInDueToLocation
        {
            get
            {
                return this.entry.ClockedInDueToLocation;
            }
        }

        public bool ClockedOutDueToLocation
        {
            get
            {
                return this.entry.ClockedOutDueToLocation;
            }
        }

        /// <summary>
        /// Assigning replaces the wrapped entry's TagNames, so other holders of that entry see the
        /// change.
        /// </summary>
        public HashSet<string> TagNames
        {
            get
            {
                return this.entry.TagNames;
            }
            set
            {
                this.entry.TagNames = value;
            }
        }

        public HashSet<string> JobTagNames
        {
            get
            {
                return jobTagNames;
            }
            set
            {
                jobTagNames = value;
            }
        }

        /// <summary>
        /// Returns the copied pay frequency; this and the five members after it read constructor
        /// values, not the live entry.
        /// </summary>
        public PayFrequency Shift
        {
            get
            {
                return paymentFrequency;
            }
        }

        /// <summary>
        /// Returns the stored pay-period day.
        /// </summary>
        public int BreakMinutes
        {
            get
            {
                return payPeriodDay;
            }
        }

        /// <summary>
        /// Returns the stored second pay-period day.
        /// </summary>
        public int OvertimeMinutes
        {
            get
            {
                return secondPayPeriodDay;
            }
        }

        /// <summary>
        /// Returns the stored seed pay-period end date, null if the source had none.
        /// </summary>
        public DateTime? ClockOutOverride
        {
            get
            {
                return seedPayPeriodEndDate;
            }
        }

        /// <summary>
        /// Returns the stored net percentage as a double.
        /// </summary>
        public double ScheduledHours
        {
            get
            {
                return netPercentage;
            }
        }

        /// <summary>
        /// Returns the stored pay deduction amount.
        /// </summary>
        public double ActualHours
        {
            get
            {
                return payDeductionAmount;
            }
        }

        /// <summary>
        /// Apart from SystemTagNames, members from here on forward to the wrapped entry on every
        /// read, with no caching.
        /// </summary>
        public int TimeWorkedEntryId
        {
            get
            {
                return this.entry.TimeWorkedEntryId;
            }
        }

        public int JobId
        {
            get
            {
                return this.entry.JobId;
            }
        }

        public System.DateTime DateTimeStarted
        {
            get
            {
                return this.entry.DateTimeStarted;
            }
        }

        public System.DateTime DateTimeEnded
        {
            get
            {
                return this.entry.DateTimeEnded;
            }
        }

        public System.DateTime AnchorDateTimeUtc
        {
            get
            {
                return this.entry.AnchorDateTimeUtc;
            }
        }

        public System.DateTime JustAnchorDateLocal
        {
            get
            {
                return this.entry.JustAnchorDateLocal;
            }
        }

        public float BaseHourlyRate
        {
            get
            {
                return this.entry.BaseHourlyRate;
            }
        }

        public string Comment
        {
            get
            {
                return this.entry.Comment;
            }
        }

        public string JobName
        {
            get
            {
                return this.entry.JobName;
            }
        }

        public bool ExcludeFromOvertimeCalculations
        {
            get
            {
                return this.entry.ExcludeFromOvertimeCalculations;
            }
        }

        public IEnumerable<Adjustment2> Adjustments
        {
            get
            {
                return this.entry.Adjustments;
            }
        }

        public AdjustmentDirection DurationAdjustmentDirection
        {
            get
            {
                return
                    this.entry.DurationAdjustmentDirection;
            }
        }

        public AdjustmentDirection EarningsAdjustmentDirection
        {
            get
            {
                return
                    this.entry.EarningsAdjustmentDirection;
            }
        }

        public HashSet<string> SystemTagNames
        {
            get
            {
                //my strategy with these time related calcs is
                //single time calcs calculated at the last access
                //and cached
                //same with the job/pay period stuff

                //stupidly granular recaching
                if (systemTagSnapshot != null)
                {
                    // A stored snapshot is reused only while its IsCurrent reports true;
                    // otherwise, and on first read, a new one is built from this entry.
                    if (systemTagSnapshot.IsCurrent)
                    {
                        return systemTagSnapshot.TagNames;
                    }
                }

                // Passing this sends the provider down its ITimeEntryDetail overload, which reads
                // AnchorDateTimeUtc through IAnchoredEntry.
                systemTagSnapshot = systemTagProvider.GetSystemTagSnapshot(this);

                return systemTagSnapshot.TagNames;
            }
        }

        public decimal DurationAdjustment
        {
            get
            {
                return this.entry.DurationAdjustment;
            }
        }

        public decimal EarningsAdjustment
        {
            get
            {
                return this.entry.EarningsAdjustment;
            }
        }

        public decimal NetAdjustment
        {
            get
            {
                return this.entry.NetAdjustment;
            }
        }
    }
}
