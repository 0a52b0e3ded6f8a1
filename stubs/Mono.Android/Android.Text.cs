// Plain stand-in for Android.Text (Mono.Android) and its Style, Format and Method parts: spannable
// text that keeps its characters (spans are accepted and not drawn), the text-changed event arguments,
// and the date formats, which follow the .NET culture. Of Method there is only the movement-method
// interface, with nothing in it: the app's files name that namespace only.
using System;
using System.Text;
using Android.Runtime;

namespace Android.Text {

	[Flags]
	public enum SpanTypes {
		ExclusiveExclusive = 33,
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

		public int Length () => text.Length;

		public SpannableStringBuilder Append (string value)
		{
			text.Append (value);
			return this;
		}

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
		}

		public override string ToString () => text.ToString ();
	}

	public partial class SpannedString : Java.Lang.Object, ISpanned {
		readonly string text;

		public SpannedString (string text)
		{
			this.text = text ?? "";
		}

		public override string ToString () => text;
	}

	public partial class SpannableString : Java.Lang.Object, ISpannable {
		readonly string text;

		public SpannableString (string text)
		{
			this.text = text ?? "";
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
	}

	public partial interface ISpanned : Java.Lang.ICharSequence {
	}

	[Flags]
	public enum InputTypes {
		ClassText = 1,
		TextFlagCapSentences = 16384,
		TextFlagMultiLine = 131072,
		TextFlagAutoCorrect = 32768,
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

		public ImageSpan (Android.Graphics.Drawables.Drawable drawable, SpanAlign verticalAlignment)
		{
		}
	}

	public partial class ForegroundColorSpan : CharacterStyle {
		public ForegroundColorSpan (Android.Graphics.Color color)
		{
		}
	}

	public partial class RelativeSizeSpan : CharacterStyle {
		public RelativeSizeSpan (float proportion)
		{
		}
	}
}

namespace Android.Text.Format {

	public partial class DateFormat : Java.Lang.Object {
		/// <summary>
		/// The context is not read: the result is true when the current culture's short time
		/// pattern contains an uppercase H, so "HH:mm" gives true and "h:mm tt" gives false, where
		/// Android reads the device's clock setting.
		/// </summary>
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
	}

	public partial class DateUtils : Java.Lang.Object {
		/// <summary>Formats the local time of the instant with the .NET culture.</summary>
		public static string FormatDateTime (Android.Content.Context context, long millis, FormatStyleFlags flags)
		{
			var value = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds (millis).ToLocalTime ();
			var parts = new System.Collections.Generic.List<string> ();
			if ((flags & FormatStyleFlags.ShowWeekday) != 0)
				parts.Add (value.ToString ("dddd"));
			// The date is added when ShowDate is set, or when neither ShowTime nor ShowWeekday is.
			// ShowYear picks the long date pattern "D" over month and day "M", and NoYear is never
			// read. For example, ShowWeekday | ShowTime gives the weekday and the time joined by
			// ", " with no date.
			if ((flags & FormatStyleFlags.ShowDate) != 0 || (flags & (FormatStyleFlags.ShowTime | FormatStyleFlags.ShowWeekday)) == 0)
				parts.Add (value.ToString ((flags & FormatStyleFlags.ShowYear) != 0 ? "D" : "M"));
			if ((flags & FormatStyleFlags.ShowTime) != 0)
				parts.Add (value.ToString ("t"));
			return string.Join (", ", parts);
		}
	}
}

namespace Android.Text.Method {

	public partial interface IMovementMethod : IJavaObject {
	}
}
