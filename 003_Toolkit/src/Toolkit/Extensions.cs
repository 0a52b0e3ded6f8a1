/*
 * Adds small string, integer and decimal helpers: overlapping substring search, empty-to-null
 * conversion, pluralizing, ordinal suffixes, and a split of a decimal into unsigned digits, a
 * power-of-ten scale and a sign, which ToScaledDecimal reverses. The short and int ToOrdinal
 * overloads widen to long so the suffix logic lives in one place.
 */
using System;
using System.Collections.Generic;

namespace Toolkit
{
    public static class StringExtensions
    {
        public static IEnumerable<Tuple<int, int>> FindOccurrences(this string text, string pattern)
        {
            int length = pattern.Length;
            int index = text.IndexOf(pattern);
            while (index != -1)
            {
                yield return new Tuple<int, int>(index, index + length);
                // Restarting one character past the last match lets matches overlap: "aaa" with
                // "aa" yields (0,2) and (1,3), each tuple being start and exclusive end.
                index = text.IndexOf(pattern, index + 1);
            }
        }

        public static string NullIfEmpty(this string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        public static string Pluralize(this string word, uint count, string plural = null)
        {
            return word.Pluralize((int) count, plural);
        }

        public static string Pluralize(this string word, int count, string plural = null)
        {
            // Only exactly 1 keeps the singular, so 0 and negative counts get the plural, e.g.
            // "item" with 0 gives "items".
            if (count == 1)
            {
                return word;
            }
            return plural ?? word + "s";
        }
    }

    public static class ShortExtensions
    {
        public static string ToOrdinal(this short value)
        {
            return ((long) value).ToOrdinal();
        }
    }

    public static class IntExtensions
    {
        public static string ToOrdinal(this int value)
        {
            return ((long) value).ToOrdinal();
        }
    }

    public static class LongExtensions
    {
        public static string ToOrdinal(this long value)
        {
            // The suffix comes from the magnitude but the output keeps the sign, so -1 gives
            // "-1st".
            long abs = Math.Abs(value);

            string suffix = string.Empty;
            // Holds the last two digits, because 11 to 13 end in "th" despite their ones digit:
            // 112 gives "112th" while 122 gives "122nd".
            long tensDigit = abs % 100;
            if (tensDigit >= 10 && tensDigit <= 20)
            {
                suffix = "th";
            }
            else
            {
                long onesDigit = abs % 10;
                switch (onesDigit)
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
            }

            return value + suffix;
        }
    }

    public static class DecimalScaleExtensions
    {
        public static decimal ToScaledDecimal(this ulong digits, sbyte scale, bool isNegative)
        {
            // Takes the absolute value so the negative scales from SplitScaled work: digits 1234
            // with scale -2 divide by 100 to give 12.34.
            int divisor = (int)Math.Pow(10, Math.Abs(scale));

            decimal result = digits / (decimal)divisor;

            return isNegative ? -result : result;
        }

        public static void SplitScaled(this decimal value, out ulong digits,
            out sbyte scale, out bool isNegative)
        {
            isNegative = value < 0;
            if (isNegative)
            {
                value = Math.Abs(value);
            }

            scale = 0;
            // Shifts the point right until no fraction remains, counting each step as negative
            // scale: -12.34 gives digits 1234, scale -2, isNegative true.
            while (value != Math.Truncate(value))
            {
                scale--;
                value *= 10;
            }

            digits = (ulong) value;
        }
    }
}
