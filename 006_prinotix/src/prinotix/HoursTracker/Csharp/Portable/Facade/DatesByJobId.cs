/*
 * Groups HoursByDate records for one job, keyed by DateTime. The dictionary is created once and
 * exposed only through a getter, so callers fill it in place rather than replacing it.
 */
using System;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class DatesByJobId
    {
        private readonly Dictionary<DateTime, HoursByDate> _dates;

        public DatesByJobId()
        {
            _dates = new Dictionary<DateTime, HoursByDate>();
        }

        public int JobId { get; set; }
        public Dictionary<DateTime,HoursByDate> Dates
        {
            get { return _dates;  }
        }
    }
}
