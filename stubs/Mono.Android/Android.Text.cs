// Plain stand-in for Android.Text (Mono.Android) and its Style, Format and Method parts: spannable
// text that keeps its characters (spans are accepted and not drawn), the text-changed event arguments,
// and the date formats, which follow the .NET culture.
using System;
using System.Text;
using Android.Runtime;

namespace Android.Text {

	[Flags]
	public enum SpanTypes {
		InclusiveExclusive = 17,
		InclusiveInclusive = 18,
		ExclusiveExclusive = 33,
		ExclusiveInclusive = 34,
		Paragraph = 51,
	}

	public partial interface ISpannable : ISpanned {
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
		int Length ();
	}

	public partial interface IEditable : ISpannable {
	}

	public partial class SpannableStringBuilder : Java.Lang.Object, IEditable {
		readonly StringBuilder text;

		public SpannableStringBuilder ()
		{
			text = new StringBuilder ();
		}

		public SpannableStringBuilder (string text)
		{
			this.text = new StringBuilder (text ?? "");
		}

		public SpannableStringBuilder (Java.Lang.ICharSequence text) : this (text?.ToString ())
		{
		}

		public int Length () => text.Length;

		public SpannableStringBuilder Append (string value)
		{
			text.Append (value);
			return this;
		}

		public SpannableStringBuilder Append (Java.Lang.ICharSequence value)
		{
			text.Append (value?.ToString ());
			return this;
		}

		public SpannableStringBuilder Append (char value)
		{
			text.Append (value);
			return this;
		}

		public SpannableStringBuilder Append (string value, Java.Lang.Object what, SpanTypes flags) => Append (value);

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
		}

		public SpannableStringBuilder Insert (int where, string value)
		{
			text.Insert (where, value);
			return this;
		}

		public SpannableStringBuilder Replace (int start, int end, string value)
		{
			text.Remove (start, end - start).Insert (start, value);
			return this;
		}

		public void Clear () => text.Clear ();

		public override string ToString () => text.ToString ();
	}

	public partial class SpannedString : Java.Lang.Object, ISpanned {
		readonly string text;

		public SpannedString (string text)
		{
			this.text = text ?? "";
		}

		public SpannedString (Java.Lang.ICharSequence text) : this (text?.ToString ())
		{
		}

		public int Length () => text.Length;

		public override string ToString () => text;
	}

	public partial class SpannableString : Java.Lang.Object, ISpannable {
		readonly string text;

		public SpannableString (string text)
		{
			this.text = text ?? "";
		}

		public SpannableString (Java.Lang.ICharSequence text) : this (text?.ToString ())
		{
		}

		public int Length () => text.Length;

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
		}

		public override string ToString () => text;
	}

	public partial class TextChangedEventArgs : EventArgs {
		public TextChangedEventArgs (string text, int start, int before, int after)
		{
			Text = text;
			Start = start;
			BeforeCount = before;
			AfterCount = after;
		}

		public string Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public partial class AfterTextChangedEventArgs : EventArgs {
		public AfterTextChangedEventArgs (IEditable editable)
		{
			Editable = editable;
		}

		public IEditable Editable { get; }
	}

	public partial interface ITextWatcher : IJavaObject {
	}

	public static partial class Html {
		public static ISpanned FromHtml (string source) => new Spanned (source);

		public static ISpanned FromHtml (string source, FromHtmlOptions flags) => new Spanned (source);

		sealed class Spanned : Java.Lang.Object, ISpanned {
			readonly string source;

			public Spanned (string source)
			{
				this.source = source ?? "";
			}

			public override string ToString () => source;
		}
	}

	public partial interface ISpanned : Java.Lang.ICharSequence {
	}

	[Flags]
	public enum FromHtmlOptions {
		ModeLegacy = 0,
		ModeCompact = 63,
	}

	[Flags]
	public enum InputTypes {
		ClassText = 1,
		ClassNumber = 2,
		ClassPhone = 3,
		ClassDatetime = 4,
		NumberFlagDecimal = 8192,
		NumberFlagSigned = 4096,
		TextVariationEmailAddress = 32,
		TextVariationPassword = 128,
		TextFlagCapSentences = 16384,
		TextFlagMultiLine = 131072,
		TextFlagAutoCorrect = 32768,
		TextFlagNoSuggestions = 524288,
	}

	public static partial class TextUtils {
		public static bool IsEmpty (string str) => string.IsNullOrEmpty (str);
	}
}

namespace Android.Text.Style {

	public enum SpanAlign {
		Bottom = 0,
		Baseline = 1,
	}

	public partial class CharacterStyle : Java.Lang.Object {
	}

	public partial class ImageSpan : CharacterStyle {
		public ImageSpan (Android.Content.Context context, int resourceId, SpanAlign verticalAlignment)
		{
		}

		public ImageSpan (Android.Content.Context context, int resourceId)
		{
		}

		public ImageSpan (Android.Graphics.Drawables.Drawable drawable, SpanAlign verticalAlignment)
		{
		}
	}

	public partial class ForegroundColorSpan : CharacterStyle {
		public ForegroundColorSpan (Android.Graphics.Color color)
		{
		}
	}

	public partial class StyleSpan : CharacterStyle {
		public StyleSpan (Android.Graphics.TypefaceStyle style)
		{
		}
	}

	public partial class RelativeSizeSpan : CharacterStyle {
		public RelativeSizeSpan (float proportion)
		{
		}
	}

	public partial class UnderlineSpan : CharacterStyle {
	}

	public partial class URLSpan : CharacterStyle {
		public URLSpan (string url)
		{
			URL = url;
		}

		public string URL { get; }
	}
}

namespace Android.Text.Format {

	public partial class DateFormat : Java.Lang.Object {
		public static bool Is24HourFormat (Android.Content.Context context) =>
			System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains ("H");
	}

	[Flags]
	public enum FormatStyleFlags {
		ShowTime = 1,
		ShowWeekday = 2,
		ShowYear = 4,
		NoYear = 8,
		ShowDate = 16,
		NoMonthDay = 32,
		AbbrevWeekday = 262144,
		AbbrevMonth = 65536,
		AbbrevAll = 524288,
		NumericDate = 131072,
	}

	public partial class DateUtils : Java.Lang.Object {
		/// <summary>Formats the local time of the instant with the .NET culture.</summary>
		public static string FormatDateTime (Android.Content.Context context, long millis, FormatStyleFlags flags)
		{
			var value = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds (millis).ToLocalTime ();
			var parts = new System.Collections.Generic.List<string> ();
			if ((flags & FormatStyleFlags.ShowWeekday) != 0)
				parts.Add (value.ToString ("dddd"));
			if ((flags & FormatStyleFlags.ShowDate) != 0 || (flags & (FormatStyleFlags.ShowTime | FormatStyleFlags.ShowWeekday)) == 0)
				parts.Add (value.ToString ((flags & FormatStyleFlags.ShowYear) != 0 ? "D" : "M"));
			if ((flags & FormatStyleFlags.ShowTime) != 0)
				parts.Add (value.ToString ("t"));
			return string.Join (", ", parts);
		}

		public const long SecondInMillis = 1000;
		public const long MinuteInMillis = 60000;
		public const long HourInMillis = 3600000;
		public const long DayInMillis = 86400000;
		public const long WeekInMillis = 604800000;
	}
}

namespace Android.Text.Method {

	public partial interface IMovementMethod : IJavaObject {
	}

	public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod {
		public static IMovementMethod Instance { get; } = new LinkMovementMethod ();
	}

	public partial class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod {
	}
}
