/*
 * Holds the settings for an emailed export (recipient, subject, body and attachment indexes,
 * grouping and optional columns) plus a date-range choice. FromDate and ToDate are derived on
 * every read from ComputedDateRange. One value passes through the caller-supplied StaticFromDate
 * and StaticToDate, one leaves both bounds open, and the rest count back from the current local
 * day. Because both getters read the clock, two reads can disagree if midnight passes between
 * them.
 */
using System;

namespace TimeTracking
{
    public sealed class ExportOptions
    {
        private string emailAddress;
        private string subject;
        private int messageBodyIndex;
        private int attachmentIndex;
        private bool exportByJob;
        private bool includeComments;
        private bool rollUpEntriesByDay;
        private ToggleState groupBy;
        private bool includeEarnings;
        private bool includeTags;
        /// <summary>
        /// Selects the date-range preset; the WeekDay member serves as a preset code rather than a
        /// day of the week, and a value not handled below makes FromDate and ToDate throw.
        /// </summary>
        private WeekDay computedDateRange;
        /// <summary>
        /// Read only when ComputedDateRange is Sunday; every other preset ignores these two fields.
        /// </summary>
        private DateTime? staticFromDate;
        private DateTime? staticToDate;
        public ExportOptions()
        {
        }

        public string EmailAddress
        {
            get
            {
                return this.emailAddress;
            }

            set
            {
                this.emailAddress = value;
            }
        }

        public string Subject
        {
            get
            {
                return this.subject;
            }

            set
            {
                this.subject = value;
            }
        }

        public int MessageBodyIndex
        {
            get
            {
                return this.messageBodyIndex;
            }

            set
            {
                this.messageBodyIndex = value;
            }
        }

        public int AttachmentIndex
        {
            get
            {
                return this.attachmentIndex;
            }

            set
            {
                this.attachmentIndex = value;
            }
        }

        public bool ExportByJob
        {
            get
            {
                return this.exportByJob;
            }

            set
            {
                this.exportByJob = value;
            }
        }

        public bool IncludeComments
        {
            get
            {
                return this.includeComments;
            }

            set
            {
                this.includeComments = value;
            }
        }

        public bool RollUpEntriesByDay
        {
            get
            {
                return this.rollUpEntriesByDay;
            }

            set
            {
                this.rollUpEntriesByDay = value;
            }
        }

        public ToggleState GroupBy
        {
            get
            {
                return this.groupBy;
            }

            set
            {
                this.groupBy = value;
            }
        }

        public bool IncludeEarnings
        {
            get
            {
                return this.includeEarnings;
            }

            set
            {
                this.includeEarnings = value;
            }
        }

        public bool IncludeTags
        {
            get
            {
                return this.includeTags;
            }

            set
            {
                this.includeTags = value;
            }
        }

        public WeekDay ComputedDateRange
        {
            get
            {
                return this.computedDateRange;
            }

            set
            {
                this.computedDateRange = value;
            }
        }

        public DateTime? StaticFromDate
        {
            get
            {
                return this.staticFromDate;
            }

            set
            {
                this.staticFromDate = value;
            }
        }

        public DateTime? StaticToDate
        {
            get
            {
                return this.staticToDate;
            }

            set
            {
                this.staticToDate = value;
            }
        }
        /// <summary>
        /// Lower bound of the export range, or null for no lower bound, recomputed on each get.
        /// </summary>
        public DateTime? FromDate
        {
            get
            {
                // Midnight of the current local day; every relative preset below counts back from
                // this value.
                DateTime now = DateHelper.StartOfDay(System.DateTime.Now);
                switch (this.ComputedDateRange)
                {
                    // Sunday is the custom range, passed through as stored, so it may itself be
                    // null.
                    case WeekDay.Sunday:
                        return this.StaticFromDate;

                    case WeekDay.Monday:
                        return null;

                    // Tuesday means today only: midnight today here, 23:59:59 today from ToDate.
                    case WeekDay.Tuesday:
                        return now;

                    // Wednesday means yesterday: 86400 seconds is one day, so a read on the 10th
                    // gives midnight of the 9th, paired with ToDate ending at 23:59:59 on the 9th.
                    case WeekDay.Wednesday:
                        return now.Subtract(System.TimeSpan.FromSeconds(86400D));

                    // Thursday, Friday and Saturday reach back 7, 14 and 30 days (604800, 1209600
                    // and 2592000 seconds) from midnight today, and ToDate ends each of them at
                    // the end of today.
                    case WeekDay.Thursday:
                        return now.Subtract(System.TimeSpan.FromSeconds(604800D));

                    case WeekDay.Friday:
                        return now.Subtract(System.TimeSpan.FromSeconds(1.2096E+06D));

                    case WeekDay.Saturday:
                        return now.Subtract(System.TimeSpan.FromSeconds(2.592E+06D));

                    default:
                        // Reached for any ComputedDateRange value not matched by the cases above.
                        throw new System.ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Upper bound paired with FromDate; each preset ends on the last whole second of the
        /// range's final day, so an inclusive comparison covers that whole day.
        /// </summary>
        public DateTime? ToDate
        {
            get
            {
                // One second before tomorrow's midnight, which is 23:59:59 today; times later
                // within that final second fall outside the bound.
                DateTime now = System.DateTime.Today.AddDays(1D).Subtract(System.TimeSpan.FromSeconds(1D));
                switch (this.ComputedDateRange)
                {
                    case WeekDay.Sunday:
                        return this.StaticToDate;

                    case WeekDay.Monday:
                        return null;

                    case WeekDay.Tuesday:
                        return now;

                    case WeekDay.Wednesday:
                        return now.Subtract(System.TimeSpan.FromSeconds(86400D));

                    case WeekDay.Thursday:
                    case WeekDay.Friday:
                    case WeekDay.Saturday:
                        return now;

                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            }
        }
    }
}
