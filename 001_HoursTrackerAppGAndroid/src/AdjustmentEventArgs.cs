/*
 * Wraps one business-layer adjustment as event arguments; it is set in the constructor and
 * readable through Adjustment.
 */
using System;
using DataAdjustment = prinotix.HoursTracker.Csharp.Portable.Business.Adjustment;

namespace HoursTrackerApp.GAndroid
{
	public class AdjustmentEventArgs : EventArgs
	{
		readonly DataAdjustment adjustment;

		public AdjustmentEventArgs(DataAdjustment adjustment)
		{
			this.adjustment = adjustment;
		}

		public DataAdjustment Adjustment => adjustment;
	}
}
