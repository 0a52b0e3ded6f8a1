using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// The helper's construction: the entry and job it edits, the container its adjustment views
    /// go into, and the kinds and amount units its spinners offer.
    /// </summary>
    public partial class AdjustmentsHelper
    {
        private AdjustmentsHelper(Activity activity, TimeEntry draftEntry, Job job, LinearLayout adjustmentsContainer)
        {
            this.activity = activity;
            this.draftEntry = draftEntry;
            this.job = job;
            this.adjustmentsContainer = adjustmentsContainer;
            adjustmentViews = new List<View>();

            adjustmentTypeValues = (AdjustmentType[])Enum.GetValues(typeof(AdjustmentType));
            adjustmentTypes = adjustmentTypeValues.Select(AdjustmentTypeName).ToArray();
            amountMultiplierValues = (AmountPerUnit[])Enum.GetValues(typeof(AmountPerUnit));
            amountPerUnits = amountMultiplierValues.Select(value => value.ToString()).ToArray();

            // The entry's own adjustments get their views first, in the entry's order, so views
            // and adjustments stay aligned by index.
            foreach (var adjustment in draftEntry.Adjustments)
            {
                AddAdjustmentView(adjustment, false);
                if (adjustment.Kind == AdjustmentType.Break)
                    UpdateAdjustmentViewText(adjustment);
            }
        }

        private static string AdjustmentTypeName(AdjustmentType adjustmentType)
        {
            switch (adjustmentType)
            {
                case AdjustmentType.AddTime: return StringTable.GetText(11350);
                case AdjustmentType.SubtractTime: return StringTable.GetText(11424);
                case AdjustmentType.Break: return StringTable.GetText(11365);
                case AdjustmentType.Mileage: return StringTable.GetText(11376);
                case AdjustmentType.AddEarnings: return StringTable.GetText(11327);
                case AdjustmentType.Tip: return StringTable.GetText(11449);
                case AdjustmentType.SubtractEarnings: return StringTable.GetText(11391);
                default: return adjustmentType.ToString();
            }
        }
    }
}
