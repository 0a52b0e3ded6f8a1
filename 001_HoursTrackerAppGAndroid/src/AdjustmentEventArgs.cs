using System;
using DataAdjustment = Payload.TimeAdjustment;

namespace HoursTrackerApp.GAndroid
{
	/// <summary>
	/// Carries one time adjustment to event handlers; the value is set once at construction.
	/// </summary>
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
