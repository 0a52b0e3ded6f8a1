using System;
using System.Collections.Generic;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    /// <summary>
    /// Turns one edited entry into several entries cut at each splitting break, then hands the
    /// other adjustments to the resulting entries.
    /// </summary>
    public static class SplitBreakApplier
    {
        private static List<Adjustment> NonSplitAdjustments(IEnumerable<Adjustment> adjustments)
        {
            // Everything that does not split an entry, including breaks with SplitEntry off, is
            // kept as an adjustment.
            return adjustments.Where(adjustment => !adjustment.SplitEntry).ToList();
        }

        private static List<Adjustment> SplitBreaks(IEnumerable<Adjustment> adjustments)
        {
            return adjustments.Where(adjustment => adjustment.Kind == AdjustmentKind.Break && 
                                                        adjustment.SplitEntry).ToList();
        }

        /// <summary>
        /// The identifier is not copied here; only the first new entry keeps the original one.
        /// </summary>
        private static void TransferCommonInfoToTimeWorkedEntry(TimeWorkedEntry entry, TimeWorkedEntry sourceEntry)
        {
            entry.Comment = sourceEntry.Comment;
            entry.EffectiveHourlyRate = sourceEntry.EffectiveHourlyRate;
            entry.TagNames = sourceEntry.TagNames;
            entry.ExcludeFromOvertimeCalculations = sourceEntry.ExcludeFromOvertimeCalculations;
        }

        private static void DistributeAdjustments(IEnumerable<Adjustment> adjustments, List<TimeWorkedEntry> entries)
        {
            // assumed that adjustments are already ordered earliest to latest
            foreach (var adjustment in adjustments)
            {
                // A non-splitting break is attached to the entry or entries it overlaps; any other
                // kind goes on the last entry.
                if (adjustment.Kind == AdjustmentKind.Break)
                {
                    foreach (var entry in entries)
                    {
                        // if the adjustment starts no later than the entry ends
                        if (adjustment.DateTimeStarted.EarlierDate(entry.DateTimeEnded) ==
                                adjustment.DateTimeStarted)
                        {
                            // truncate the the conflicting ends
                            adjustment.DateTimeStarted = adjustment.DateTimeStarted.LaterDate(entry.DateTimeStarted);
                            var maxEnd = ((DateTime?) entry.DateTimeEnded).LaterDate(adjustment.DateTimeEnded);
                            // test if they are different since a difference actually indicates
                            // that the break is being split between entries
                            var maxIsDifferentFromEntryEnd = maxEnd != entry.DateTimeEnded;
                            // The break runs past this entry, so a clipped copy is attached here
                            // and the original, with its start moved later, continues to the next
                            // entry.
                            if (maxIsDifferentFromEntryEnd)
                            {
                                // crresponding break will be added to next entry
                                // in this case, we need to copy the adjustment specifically since the start has been
                                // previously adjusted
                                var breakAdjustment = adjustment.Copy();
                                // Setting the end on the copy alone leaves the original break's
                                // end intact for the following entry.
                                breakAdjustment.DateTimeEnded = entry.DateTimeEnded;
                                entry.AddAdjustment(breakAdjustment);
                            }
                            else if (adjustment.Hours > 0 || adjustment.Minutes > 0)
                            {
                                // break to end of the entry - add it now and don't bother creating a copy
                                maxEnd = ((DateTime?) entry.DateTimeEnded).LaterDate(adjustment.DateTimeEnded);
                                var maxIsSameAsEntryEnd = maxEnd == entry.DateTimeEnded;
                                if (maxIsSameAsEntryEnd)
                                {
                                    entry.AddAdjustment(adjustment);
                                    // The break fits within this entry, so no later entry needs
                                    // it.
                                    break;
                                }
                            }
                        }
                    }
                    continue;
                }

                // Throws if no entry was produced, since Last needs at least one.
                entries.Last().AddAdjustment(adjustment);
            }
        }

        /// <summary>
        /// Breaks are taken in list order, which must be earliest first; each split break needs
        /// both times set or the casts below throw.
        /// </summary>
        public static List<TimeWorkedEntry> TimeWorkedEntriesWithOriginalEntry(TimeWorkedEntry originalEntry, DateTime startDateBeforeEditing, DateTime endDateBeforeEditing, Job job, List<Adjustment> adjustments)
        {
            var finalTimeWorkedEntries = new List<TimeWorkedEntry>();

            var splitBreaks = SplitBreaks(adjustments);
            if (splitBreaks.Count > 0)
            {
                // break the entry wherever the breaks start and end
                var nonSplitAdjustments = NonSplitAdjustments(adjustments);
                var firstSplitBreak = splitBreaks.First();
                var firstEntry = new TimeWorkedEntry(job);
                // The first piece reuses the original identifier so it is stored as the edited
                // entry and the rest become new entries.
                firstEntry.TimeWorkedEntryId = originalEntry.TimeWorkedEntryId;
                TransferCommonInfoToTimeWorkedEntry(firstEntry, originalEntry);
                // make the first entry span from the start to wherever the first break is
                firstEntry.DateTimeStarted = originalEntry.DateTimeStarted;
                firstEntry.DateTimeEnded = firstSplitBreak.DateTimeStarted ?? firstEntry.DateTimeStarted;
                // A break starting exactly at the entry's start yields no first piece.
                if (!firstEntry.DateTimeStarted.IsSameTime(firstEntry.DateTimeEnded))
                {
                    finalTimeWorkedEntries.Add(firstEntry);
                }

                // make next entry span from first break
                var breakEnd = firstSplitBreak.DateTimeEnded;

                // then iterate through the middle entries - if any
                if (splitBreaks.Count > 1)
                {
                    for (var i = 1; i < splitBreaks.Count; ++i)
                    {
                        var currentSplitBreak = splitBreaks[i];
                        var nextEntry = new TimeWorkedEntry(job);
                        TransferCommonInfoToTimeWorkedEntry(nextEntry, originalEntry);
                        // Each middle piece runs from the previous break's end to the next break's
                        // start, e.g. breaks 10:00-10:15 and 12:00-12:30 give a piece 10:15-12:00.
                        nextEntry.DateTimeStarted = (DateTime) breakEnd;
                        nextEntry.DateTimeEnded = (DateTime) currentSplitBreak.DateTimeStarted;
                        breakEnd = (DateTime) currentSplitBreak.DateTimeEnded;

                        finalTimeWorkedEntries.Add(nextEntry);
                    }
                }

                // Nothing follows a break that ends at or after the original end.
                if (!breakEnd.IsSameTime(originalEntry.DateTimeEnded))
                {
                    // the last break ends before the original entry does
                    if (breakEnd.EarlierDate(originalEntry.DateTimeEnded) == breakEnd)
                    {
                        // add the time from the end of the last break through the end of the original entry
                        var lastBreakToEndEntry = new TimeWorkedEntry(job);
                        TransferCommonInfoToTimeWorkedEntry(lastBreakToEndEntry, originalEntry);
                        lastBreakToEndEntry.DateTimeStarted = (DateTime) breakEnd;
                        lastBreakToEndEntry.DateTimeEnded = originalEntry.DateTimeEnded;
                        finalTimeWorkedEntries.Add(lastBreakToEndEntry);                        
                    }
                }

                // now distribute remaining adjustments to entries
                DistributeAdjustments(nonSplitAdjustments, finalTimeWorkedEntries);
            }
            else
            {
                // no breaks where times are set, just check if the adjustments changed
                if (!ReferenceEquals(originalEntry.Adjustments, adjustments))
                {
                    // adjustments have changed, update entry with new version
                    // note that we replace all existing adjustments with new ones
                    // this is to work around an issue NH has with set semantics vs thinking something
                    // has been changed and saving the entry
                    originalEntry.RemoveAllAdjustments();
                    originalEntry.AddAdjustments(adjustments.ToArray());
                }
                // Without split breaks the original entry is returned as the only item.
                finalTimeWorkedEntries.Add(originalEntry);
            }

            // check the first entry to see if it contains the auto clock-in or clock-out 
            var firstFinalEntry = finalTimeWorkedEntries.First();
            // A location clock-in stays only if the first piece still starts at the pre-edit start
            // time.
            firstFinalEntry.ClockedInDueToLocation = originalEntry.ClockedInDueToLocation &&
                                    firstFinalEntry.DateTimeStarted.IsSameTime(startDateBeforeEditing);
            firstFinalEntry.ClockedOutDueToLocation = originalEntry.ClockedOutDueToLocation && 
                                    firstFinalEntry.DateTimeEnded.IsSameTime(endDateBeforeEditing);

            // With a single entry the clock-out check above already covers the last entry.
            if (finalTimeWorkedEntries.Count > 1)
            {
                // do the same for the last 
                var lastFinalEntry = finalTimeWorkedEntries.Last();
                lastFinalEntry.ClockedOutDueToLocation = originalEntry.ClockedOutDueToLocation &&
                                        lastFinalEntry.DateTimeEnded.IsSameTime(endDateBeforeEditing);
            }

            return finalTimeWorkedEntries;
        }
    }
}
