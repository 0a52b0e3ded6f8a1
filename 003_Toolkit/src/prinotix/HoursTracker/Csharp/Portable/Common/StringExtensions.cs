/*
 * String helpers. They find every occurrence of a substring as start and end index pairs, map
 * empty text to null, and choose a singular or plural word from a count.
 */
using System;
using System.Collections.Generic;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
	public static class StringExtensions
	{
		public static IEnumerable<Tuple<int, int>> RangesOf(this string toSearch, string searchFor)
		{
			int searchForLength = searchFor.Length;
			var location = toSearch.IndexOf(searchFor);
			while (location != -1)
			{
				yield return new Tuple<int, int>(location, location + searchForLength);
				// The next search starts one past the last match's start, so overlapping matches
				// are found. For example, "aaa" searched for "aa" yields (0,2) and (1,3).
				location = toSearch.IndexOf(searchFor, location + 1);
			}
		}

		public static string EmptyToNull(this string self)
		{
			if (string.IsNullOrEmpty(self))
				return null;
			return self;
		}

		public static string Pluralize(this string word, uint count, string pluralForm = null)
		{
			return word.Pluralize((int)count, pluralForm);
		}

		public static string Pluralize(this string word, int count, string pluralForm = null)
		{
			// Only a count of exactly 1 keeps the singular. For example, "hour" with 0 gives
			// "hours".
			if (count == 1)
				return word;

			if (pluralForm == null)
				return word + "s";

			return pluralForm;
		}
	}
}
