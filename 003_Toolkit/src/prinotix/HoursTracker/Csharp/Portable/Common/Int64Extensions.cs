/*
 * Turns a whole number into its English ordinal text, such as 1st, 22nd or 113th.
 */
using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	public static class Int64Extensions
	{
		public static string ToOrdinal(this Int64 value)
		{
			Int64 tvalue = Math.Abs(value);

			string suffix = string.Empty;
				
			// Endings 11 to 13 are checked before the last digit, so 112 gives 112th, not 112nd.
			// The sign is dropped only for this test, so -3 gives -3rd.
			switch (tvalue % 100)
			{
				case 11:
				case 12:
				case 13:
					suffix = "th";
					break;
				default:
					switch (tvalue % 10)
					{
						case 1:
							suffix = "st";
							break;
						case 2:
							suffix = "nd";
							break;
						case 3:
							suffix = "rd";
							break;
						default:
							suffix = "th";
							break;
					}
					break;
			}

			return value.ToString() + suffix;
		}

	}
}
