/*
 * Pairs a date with its hours worked, stored as a double.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Facade
{
    public class HoursByDate
    {
        public DateTime Date { get; set; }
        public double FractionalHours { get; set; }
    }
} 
