/*
 * Fixed-length time deduction: Hours and Minutes are stored as given, and AppliedToItem returns
 * the base AdjustmentToDuration negated, with no earnings change. It never splits an entry, and
 * Copy carries the length and the Note.
 */
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    internal class SubtractTimeAdjustment : Adjustment
    {
        public SubtractTimeAdjustment(ulong hours, ulong minutes)
        {
            Hours = hours;
            Minutes = minutes;
        }

        public override AdjustmentKind Kind { get { return AdjustmentKind.SubtractTime; } }

        public override bool AdjustsTime { get { return true; } }
        public override bool AdjustsEarnings { get { return false; } }
        public override bool SplitEntry { get { return false; } }

        public override Adjustment Copy()
        {
            return new SubtractTimeAdjustment(Hours, Minutes) { Note = Note };
        }

        public override void AppliedToItem(IAdjustableItem timeWorkedEntry, out decimal timeAdjustment, out decimal earningsAdjustment)
        {
            earningsAdjustment = 0;
            // Independent of the entry passed in; the same length is removed from any item.
            timeAdjustment = -AdjustmentToDuration();
        }
    }
}
