/*
 * Lets callers start a task without awaiting it. EatErrors logs any exception and reports it to
 * Flurry, while Forget lets failures escape.
 */
using System;
using System.Threading.Tasks;
using HoursTrackerApp.GAndroid.Common;

namespace HoursTrackerApp.GAndroid
{
	public static class TaskExtensions
	{
		public static async void EatErrors(this Task task)
		{
			try
			{
				await task;
			}
			catch (Exception e)
			{
				AndroidLog.Error("EatErrors", e.ToString());

				// The exception's hash code serves as the error id.
				Flurry.Analytics.FlurryAgent.OnError(e.GetHashCode().ToString(), e.ToString(), e);
			}
		}

		/// <summary>
		/// An exception thrown here is not caught.
		/// </summary>
		public static async void Forget(this Task task)
		{
			await task;
		}
	}
}
