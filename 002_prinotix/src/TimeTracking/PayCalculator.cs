/*
 * Turns an elapsed time span into rounded overtime hours, and multiplies hours by a rate into an
 * amount rounded to cents.
 */
using System;






namespace TimeTracking {
	public static class PayCalculator

	{

		public static decimal CalculateOvertimePay(DateTime startedAt, DateTime currentDateTime, IRoundingRule roundingRule)

		{

			decimal offset = Convert.ToDecimal((currentDateTime.TrimToSeconds() - startedAt.TrimToSeconds()).TotalSeconds);

			if (offset <= 0) {

				return 0;

			} else if ((int)offset > 0) {

				// Dividing seconds by 3600 gives hours before the rule rounds them, so 5400
				// seconds gives 1.5.
				return roundingRule.Round(offset / (decimal)(1 * 60 * 60));

			}

			return 0;



		}



		public static decimal RoundPay(decimal hours, float rate)

		{

			var dblRate = Convert.ToDecimal (rate);



			// For example, 1.5 hours at a rate of 12.25 gives 18.375, which rounds to 18.38.
			var amount = Math.Round (decimal.Multiply(hours, dblRate), 2, MidpointRounding.AwayFromZero);

			return amount;

		}



	}

}
