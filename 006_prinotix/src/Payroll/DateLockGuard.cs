/*
 * Pairs a set of string keys with a lock date, and reports whether that date is today by comparing
 * it with today's start of day in UTC.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace Payroll
{
    public sealed class DateLockGuard
    {
        private readonly HashSet<string> lockedKeys;
        private readonly DateTime lockDate;

        public DateLockGuard(HashSet<string> keys, DateTime date)
        {
            // The caller's set instance is kept as is, so LockedKeys hands out the same object and
            // changes made through either side are shared.
            this.lockedKeys = keys;
            this.lockDate = date;
        }

        public HashSet<string> LockedKeys { get { return this.lockedKeys; } }
        public DateTime LockDate { get { return this.lockDate; } }
        /// <summary>
        /// Takes local midnight of today, converts it to UTC and passes it with LockDate to
        /// DateCalculator.IsSameDate; the clock is read again on every access.
        /// </summary>
        public bool IsCurrent { get { return DateCalculator.IsSameDate(DateCalculator.StartOfDay(DateTime.Now).ToUniversalTime(), this.LockDate); } }
    }
}
