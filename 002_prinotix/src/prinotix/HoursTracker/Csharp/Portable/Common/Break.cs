/*
 * Holds a start and end time and rejects any assignment that would put the start after the end.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public class Break
    {
        public DateTime Start
        {
            get => _start;
            // Each setter checks against the current other end, so moving a break later past its
            // end means setting End first, or Start throws.
            set
            {
                if (value.IsAfter(_end)) {
                    throw new InvalidOperationException("Break start must occur before end.");
                }
                _start = value;
            }
        }

        public DateTime End
        {
            get => _end;
            set
            {
                if (value.IsBefore(_start)) {
                    throw new InvalidOperationException("Break end must occur after start.");
                }
                _end = value;
            }
        }

        public DateTime _start;
        public DateTime _end;

        public Break(DateTime start, DateTime end)
        {
            if (start.IsAfter(end)) {
                throw new InvalidOperationException("Break start must occur before end.");
            }
            _start = start;
            _end = end;
        }
    }
}
