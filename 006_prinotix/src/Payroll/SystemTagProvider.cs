/*
 * Works out system date tags for an entry: This Year and This Month from its anchor time, and
 * Current Pay Period from the period end PayReportBuilder computes. The current time and the local
 * year and month starts are cached in static fields shared by every instance, and refreshed when
 * the cache window lapses.
 */
using System;
using System.Collections.Generic;

namespace Payroll
{
    public sealed class SystemTagProvider
    {
        static DateTime? lastComputedUtc;
        static DateTime yearStartUtc;
        static DateTime monthStartUtc;

        public SystemTagProvider()
        {
        }

        static readonly PayReportBuilder payReportBuilder
            = new PayReportBuilder();

        HashSet<string> GetDateTags(DateTime h)
        {
            //this stops the doing of this a million times for the last entries 
            //of the year and month..
            DateTime utcNow = DateCalculator.Normalize(DateTime.Now).ToUniversalTime();

            // Recomputes on the first call or once the cache window no longer covers now;
            // otherwise the stored starts are reused.
            if (!lastComputedUtc.HasValue 
                || !DateCalculator.IsWithinCacheWindow(utcNow, lastComputedUtc.Value))
            {
                lastComputedUtc = utcNow;
                // Midnight on the first day of the local year, converted to UTC so it compares
                // with the UTC anchor time.
                yearStartUtc = new DateTime(utcNow.ToLocalTime().Year, 1, 1).ToUniversalTime();
                monthStartUtc = new DateTime(utcNow.ToLocalTime().Year, utcNow.ToLocalTime().Month, 1).ToUniversalTime();
            }

            var hashSet = new HashSet<string>();

            if (DateCalculator.IsOnOrAfter(h, yearStartUtc))
            {
                hashSet.Add("This Year");
            }

            if (DateCalculator.IsOnOrAfter(h, monthStartUtc))
            {
                bool ab = hashSet.Add("This Month");
            }

            return hashSet;
        }

        public DateLockGuard GetSystemTagSnapshot(ITimeEntryDetail h)
        {
            // The cast requires h to also be an IAnchoredEntry, as PayrollEntry is; other types
            // throw InvalidCastException.
            HashSet<string> hashSet = GetDateTags(((IAnchoredEntry)h).AnchorDateTimeUtc);

            DateTime? nullable = payReportBuilder.ComputePeriodEnd(h);

            if (nullable.HasValue)
            {
                // lastComputedUtc has a value here because GetDateTags ran just above; the period
                // counts as current when its end is at or after that cached time.
                if (DateCalculator.IsOnOrAfter(nullable.Value, lastComputedUtc.Value))
                {
                    bool r = hashSet.Add("Current Pay Period");
                }
            }

            return new DateLockGuard(hashSet, lastComputedUtc.Value);
        }

        public DateLockGuard GetSystemTagSnapshot(TimeEntry h, Employee i)
        {
            HashSet<string> hashSet = GetDateTags(h.AnchorDateTimeUtc);

            DateTime? nullable = payReportBuilder.ComputePeriodEnd(h, i);

            if (nullable.HasValue)
            {
                if (DateCalculator.IsOnOrAfter(nullable.Value, lastComputedUtc.Value))
                {
                    bool v = hashSet.Add("Current Pay Period");
                }
            }

            return new DateLockGuard(hashSet, lastComputedUtc.Value);
        }
    }
}
