using System;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	public static class DecimalExtensions
	{
		/// <summary>
		/// The Java object representation of a BigDecimal is composed of mantissa, exponent, and length. This method 
		/// creates a decimal from those components.
		/// </summary>
		/// <returns>The decimal built from the components.</returns>
		/// <param name="mantissa">The starting positive value mantissa part.</param>
		/// <param name="exponent">Exponent.</param>
		/// <param name="isNegative">If set to <c>true</c> is negative.</param>
		public static decimal DecimalFromComponents(this UInt64 mantissa, SByte exponent, bool isNegative)
		{
			// Only the magnitude of the exponent is used, so a positive exponent also divides,
			// e.g. mantissa 1234 with exponent -2 or 2 gives 12.34.
			var divisor = (decimal)Math.Pow(10, Math.Abs(exponent));
			var value = ((decimal)mantissa / divisor);
			return isNegative ? -value : value;
		}

		/// <summary>
		/// The stored form keeps no sign, so the value is read back as positive.
		/// </summary>
		public static decimal DecimalFromComponents(this UInt64 mantissa, SByte exponent)
		{
			return DecimalFromComponents(mantissa, exponent, false);
		}

		/// <summary>
		/// Splits the decimal into the components described by the java.math.BigDecimal calling convention.
		/// </summary>
		/// <param name="value">Value.</param>
		/// <param name="mantissa">Mantissa.</param>
		/// <param name="exponent">Exponent.</param>
		/// <param name="isNegative">If set to <c>true</c> is negative.</param>
		public static void ExtractComponents(this decimal value, out UInt64 mantissa, out SByte exponent, out bool isNegative)
		{
			// The sign is taken before Abs, so zero is never reported as negative.
			isNegative = value < 0;

			value = Math.Abs(value);

			exponent = 0;
			// Multiplies by ten until no fraction is left, e.g. 12.34 gives mantissa 1234 and
			// exponent -2. Trailing zeros add no steps.
			while (value != Math.Truncate(value))
			{
				exponent--;
				value *= 10;
			}
			// The cast throws OverflowException when the scaled value exceeds UInt64.MaxValue.
			mantissa = (UInt64)value;
		}
	}
}
