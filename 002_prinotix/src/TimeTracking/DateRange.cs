/*
 * Holds a start and an end moment. It uses DateHelper comparisons to check that start does not
 * come after end when the range is built and whenever either bound is changed through its
 * property.
 */
using System;

namespace TimeTracking
{
    public sealed class DateRange
    {
        /// <summary>
        /// These are public fields, and writing them directly skips the checks made by the
        /// constructor and by the Start and End setters.
        /// </summary>
        public DateTime StartDateTime;
        public DateTime EndDateTime;

        public DateRange(DateTime dateStart, DateTime dateEnd)
        {
            if (DateHelper.IsGreaterThan(dateStart, dateEnd)) throw new InvalidOperationException("Start date must be less than end date");

            StartDateTime = dateStart;
            EndDateTime = dateEnd;
        }

        public DateTime Start
        {
            get { return StartDateTime; }
            // Each setter checks only against the other bound's current value. To move a range
            // later, set End first: going from day 1–2 to day 5–6 by setting Start to day 5 first
            // throws.
            set
            {
                if (DateHelper.IsGreaterThan(value, EndDateTime)) throw new InvalidOperationException("Start date must be less than end date");
                StartDateTime = value;
            }
        }

        public DateTime End
        {
            get { return EndDateTime; }
            set
            {
                if (DateHelper.IsLessThan(value, StartDateTime)) throw new InvalidOperationException("End date must be greater than start date");
                EndDateTime = value;
            }
        }
    }
}
