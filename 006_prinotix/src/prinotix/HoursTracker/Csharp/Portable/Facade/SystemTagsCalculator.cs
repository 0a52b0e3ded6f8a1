/*
 * Works out which system tags apply to a time entry. This Year and This Month come from comparing
 * the entry's UTC anchor with the starts of the current local year and month. Current Pay Period
 * is added when the pay period end from a shared PayPeriodFacade is on or after the cached today
 * value. Those boundaries live in static fields and are recomputed only when today's value
 * changes.
 */
using System;
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    public class SystemTagsCalculator {
        private static readonly PayPeriodFacade _payPeriodFacade = new PayPeriodFacade();

        /// <summary>
        /// The field is null until the first call. The public overloads read .Value only after the
        /// private helper has run, so it is set by then.
        /// </summary>
        private static DateTime? _cachedToday;
        private static DateTime _startOfYear;
        private static DateTime _startOfMonth;

        private HashSet<string> GetSystemTagNames(DateTime anchorDateTimeUtc) {
            // Today is taken from the local clock and then converted to UTC, so the cache key and
            // the boundaries are UTC values drawn from the local calendar.
            var today = DateTime.Now.JustDate().ToUniversalTime();

            if (!_cachedToday.HasValue || !today.IsSameTime(_cachedToday.Value)) {
                _cachedToday = today;

                // The year is read after converting back to local time. In a UTC+2 zone, local
                // midnight on 1 January is 31 December 22:00 UTC, which would give the previous
                // year.
                _startOfYear =
                    new DateTime(today.ToLocalTime().Year, 1, 1, 0, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();
                // In that same zone, 1 March local becomes 28 February 22:00 UTC, so an entry at
                // 28 February 23:00 UTC counts as This Month.
                _startOfMonth =
                    new DateTime(today.ToLocalTime().Year, today.ToLocalTime().Month, 1, 0, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();
            }

            // A new set is built on each call, so the overloads can add Current Pay Period without
            // touching a shared set.
            var tags = new HashSet<string>();

            if (anchorDateTimeUtc.IsAfterOrEqual(_startOfYear)) {
                tags.Add(SystemGeneratedTags.SystemGeneratedTagThisYear);
            }
            if (anchorDateTimeUtc.IsAfterOrEqual(_startOfMonth)) {
                tags.Add(SystemGeneratedTags.SystemGeneratedTagThisMonth);
            }

            return tags;
        }

        public SystemTagsResult GetSystemTagNames(ITimeWorkedEntryWithJobPayDetailsView view) {
            var tags = GetSystemTagNames(view.AnchorDateTimeUtc);

            // A null end date leaves out the Current Pay Period tag.
            var payPeriodEndDate = _payPeriodFacade.GetPeriodEndDate(view);
            if (payPeriodEndDate.HasValue && payPeriodEndDate.Value.IsAfterOrEqual(_cachedToday.Value)) {
                tags.Add(SystemGeneratedTags.SystemGeneratedTagCurrentPayPeriod);
            }

            // The result carries the cached today value, so SystemTagsResult.IsValidNow can later
            // detect that the day has moved on.
            return new SystemTagsResult(tags, _cachedToday.Value);
        }

        public SystemTagsResult GetSystemTagNames(TimeWorkedEntry entry, Job job) {
            var tags = GetSystemTagNames(entry.AnchorDateTimeUtc);

            // This matches the view overload, except that the period end comes from the entry
            // together with its job.
            var payPeriodEndDate = _payPeriodFacade.GetPeriodEndDate(entry, job);
            if (payPeriodEndDate.HasValue && payPeriodEndDate.Value.IsAfterOrEqual(_cachedToday.Value)) {
                tags.Add(SystemGeneratedTags.SystemGeneratedTagCurrentPayPeriod);
            }

            return new SystemTagsResult(tags, _cachedToday.Value);
        }
    }
}
