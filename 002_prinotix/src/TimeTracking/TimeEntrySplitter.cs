/*
 * Breaks a worked entry into the parts of its span that lie outside split-type pay rules, then
 * gives the remaining pay rules to those parts. SplitWorkedEntry builds the gap pieces in the
 * order the split entries are given. RemoveTimeWorkedEntryLocationGaps then clips and attaches the
 * other rules, and the location clock flags are recomputed on the first and last piece. With no
 * split entries, the worked entry itself is returned, with its rules replaced when a different
 * list was passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TimeTracking
{
    public static class TimeEntrySplitter
    {
        private static List<TimeEntry2> GetNonSplitEntries(IEnumerable<TimeEntry2> entries)
        {
            return entries.Where(e => !e.SplitEntry).ToList();
        }

        /// <summary>
        /// An entry with SplitEntry set but a Kind other than Level1 lands in neither list and is
        /// dropped.
        /// </summary>
        private static List<TimeEntry2> GetSplitEntries(IEnumerable<TimeEntry2> entries)
        {
            return entries.Where(e => e.Kind == Priority.Level1 && e.SplitEntry).ToList();
        }

        private static void SetCommonValues(TimeEntry tw1, TimeEntry tw2)
        {
            tw1.Comment = tw2.Comment;
            tw1.Wage = tw2.Wage;
            tw1.TagNames = tw2.TagNames;
            tw1.ExcludeFromOvertimeCalculations = tw2.ExcludeFromOvertimeCalculations;
        }

        private static void RemoveTimeWorkedEntryLocationGaps(IEnumerable<TimeEntry2> nonSplitEntries, List<TimeEntry> splitEntries)
        {
            foreach (var nonSplitEntry in nonSplitEntries)
            {
                if (nonSplitEntry.Kind == Priority.Level1)
                {
                    foreach (var splitEntry in splitEntries)
                    {
                        // An entry that starts at or before a piece's end has its start clipped to
                        // that piece, and the caller's object is changed in place. If the entry
                        // runs past the piece, a clone cut at the piece's end is attached and the
                        // scan continues. Otherwise the entry itself is attached and the scan
                        // stops. For example, a 9:30–12:00 rule over pieces 9–10 and 11–13 gives a
                        // 9:30–10 clone on the first piece and the entry, now 11–12, on the
                        // second.
                        if (DateHelper.DateMin(nonSplitEntry.DateTimeStarted, splitEntry.DateTimeEnded) == nonSplitEntry.DateTimeStarted)
                        {
                            nonSplitEntry.DateTimeStarted = DateHelper.DateMax(nonSplitEntry.DateTimeStarted, splitEntry.DateTimeStarted);
                            var max = DateHelper.DateMax(splitEntry.DateTimeEnded, nonSplitEntry.DateTimeEnded);
                            if (max != splitEntry.DateTimeEnded)
                            {
                                var newEntry = nonSplitEntry.Clone();

                                newEntry.DateTimeEnded = splitEntry.DateTimeEnded;
                                splitEntry.AddPayRule(newEntry);
                            }

                            else
                            {
                                max = DateHelper.DateMax(splitEntry.DateTimeEnded, nonSplitEntry.DateTimeEnded);
                                if (max == splitEntry.DateTimeEnded)
                                {
                                    splitEntry.AddPayRule(nonSplitEntry);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-Level1 rules go whole to the last piece; with no pieces, Last() throws
                    // InvalidOperationException.
                    splitEntries.Last().AddPayRule(nonSplitEntry);
                }
            }
        }

        /// <summary>
        /// Splits the entry around the split entries and attaches the remaining entries
        /// to the resulting parts
        /// </summary>
        public static List<TimeEntry> SplitWorkedEntry(TimeEntry timeWorkedEntry, DateTime serviceClockedIn, DateTime serviceClockedOut, Job job, List<TimeEntry2> tagRecords)
        {
            // A null tagRecords makes the LINQ Where call throw ArgumentNullException.
            var list = new List<TimeEntry>();
            var splitEntries = GetSplitEntries(tagRecords);

            if (splitEntries.Count > 0)
            {
                var nonSplitEntries = GetNonSplitEntries(tagRecords);
                var splitEntry = splitEntries.First();

                var record = new TimeEntry(job);

                // Only the first piece gets the worked entry's id here.
                record.TimeWorkedEntryId = timeWorkedEntry.TimeWorkedEntryId;
                SetCommonValues(record, timeWorkedEntry);

                record.DateTimeStarted = timeWorkedEntry.DateTimeStarted;
                // A missing start on the first split entry gives this piece zero length, so the
                // check below leaves it out.
                record.DateTimeEnded = splitEntry.DateTimeStarted ?? record.DateTimeStarted;

                if (!DateHelper.IsEqualTo(record.DateTimeStarted, record.DateTimeEnded)) list.Add(record);

                // d holds the previous split's end. Each later split yields a piece from d to that
                // split's start, added even at zero length, and .Value throws if a start or end is
                // null. Worked 9–17 with splits 10–11 and 13–14 gives 9–10, 11–13, then the tail
                // 14–17.
                var d = splitEntry.DateTimeEnded;

                if (splitEntries.Count > 1)
                {
                    for (var i = 1; i < splitEntries.Count; i++)
                    {
                        var se = splitEntries[i];
                        var rec = new TimeEntry(job);

                        SetCommonValues(rec, timeWorkedEntry);

                        rec.DateTimeStarted = d.Value;
                        rec.DateTimeEnded = se.DateTimeStarted.Value;

                        list.Add(rec);

                        d = se.DateTimeEnded.Value;
                    }
                }

                // A tail piece is added only when the last split ends before the worked entry
                // does.
                if (!DateHelper.IsEqualTo(d, timeWorkedEntry.DateTimeEnded))
                {
                    var min = DateHelper.DateMin(d, timeWorkedEntry.DateTimeEnded);
                    if (min == d)
                    {
                        var rec = new TimeEntry(job);
                        SetCommonValues(rec, timeWorkedEntry);
                        rec.DateTimeStarted = d.Value;
                        rec.DateTimeEnded = timeWorkedEntry.DateTimeEnded;

                        list.Add(rec);
                    }
                }

                RemoveTimeWorkedEntryLocationGaps(nonSplitEntries, list);
            }
            else
            {
                // Don't replace the list unless we have to
                if (timeWorkedEntry.TagRecords != tagRecords)
                {
                    timeWorkedEntry.ClearPayRules();
                    timeWorkedEntry.AddPayRules(tagRecords.ToArray());
                }

                list.Add(timeWorkedEntry);
            }

            // If the splits cover the whole worked span, no piece exists and First() throws
            // InvalidOperationException.
            var first = list.First();
            // A piece keeps a location flag only if the worked entry had it and the piece's edge
            // matches the service clock time; middle pieces are not set here.
            first.ClockedInDueToLocation = timeWorkedEntry.ClockedInDueToLocation && DateHelper.IsEqualTo(first.DateTimeStarted, serviceClockedIn);
            first.ClockedOutDueToLocation = timeWorkedEntry.ClockedOutDueToLocation && DateHelper.IsEqualTo(first.DateTimeEnded, serviceClockedOut);

            if (list.Count > 1)
            {
                var last = list.Last();
                last.ClockedOutDueToLocation = timeWorkedEntry.ClockedOutDueToLocation && DateHelper.IsEqualTo(last.DateTimeEnded, serviceClockedOut);
            }

            return list;
        }
    }
}
