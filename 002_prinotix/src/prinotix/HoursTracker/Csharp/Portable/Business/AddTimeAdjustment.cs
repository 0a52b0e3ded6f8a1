/*
 * Adds a fixed span of hours and minutes to an entry's duration without touching earnings.
 * AppliedToItem reports 0 for earnings and AdjustmentToDuration as the time delta, so 1 hour 30
 * minutes adds 1.5.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    internal class AddTimeAdjustment : Adjustment
    {
        public AddTimeAdjustment(ulong hours, ulong minutes)
        {
            Hours = hours;
            Minutes = minutes;
        }

        public override AdjustmentKind Kind
        {
            get { return AdjustmentKind.AddTime; }
        }

        public override bool AdjustsTime
        {
            get { return true; }
        }

        public override bool AdjustsEarnings
        {
            get { return false; }
        }

        public override bool SplitEntry
        {
            get { return false; }
        }

        public override Adjustment Copy()
        {
            // Builds a fresh instance, so editing the copy leaves the original unchanged.
            return new AddTimeAdjustment(Hours, Minutes) {Note = Note};
        }

        public override void AppliedToItem(IAdjustableItem timeWorkedEntry, out decimal timeAdjustment, out decimal earningsAdjustment)
        {
            earningsAdjustment = 0;
            timeAdjustment = AdjustmentToDuration();
        }
    }
}
