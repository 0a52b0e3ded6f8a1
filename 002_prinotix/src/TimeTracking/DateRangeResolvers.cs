/*
 * Picks one timestamp to stand for a time entry that has a start and an end: one resolver always
 * takes the end, the other takes whichever endpoint's local day holds more of the entry.
 */
using System;

namespace TimeTracking
{
    public sealed class DateRangeResolver : IDateResolver
    {
        public DateRangeResolver()
        {
        }

        public DateTime Resolve(TimeEntry g)
        {
            return this.Midpoint(g.DateTimeStarted, g.DateTimeEnded);
        }

        public DateTime Midpoint(DateTime g, DateTime h)
        {
            DateTime i = DateTimeHelper.ToLocal(g);
            DateTime j = DateTimeHelper.ToLocal(h);
            DateTime p = DateHelper.StartOfDay(i);
            DateTime k = DateHelper.StartOfDay(j);
            // On the same local day the end wins; the original argument is returned, not its local
            // conversion.
            if (p == k)
            {
                return h;
            }

            // t is the time before the end's local midnight and l the time after it, so ties
            // favour the start; 22:00 to 01:00 gives t=7200, l=3600, so the start is returned.
            double t = k.Subtract(i).TotalSeconds;
            double l = j.Subtract(k).TotalSeconds;
            if (t >= l)
            {
                return g;
            }

            return h;
        }
    }
    public sealed class EndDateRangeResolver : IDateResolver
    {
        public EndDateRangeResolver()
        {
        }

        public DateTime Resolve(TimeEntry g)
        {
            return g.DateTimeEnded;
        }

        public DateTime Midpoint(DateTime g, DateTime h)
        {
            return h;
        }
    }
}
