// Plain stand-in for Android.Graphics (Mono.Android): colours, typefaces, bitmaps and drawables.
// Nothing is drawn: a Color is its ARGB value, and drawables and bitmaps keep what is set.
using System;

namespace Android.Graphics {

	public partial struct Color : IEquatable<Color> {
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public Color (byte r, byte g, byte b) : this (r, g, b, 255)
		{
		}

		public Color (byte r, byte g, byte b, byte a)
		{
			argb = (a << 24) | (r << 16) | (g << 8) | b;
		}

		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;

		public int ToArgb () => argb;

		public static Color Transparent => new Color (0);
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color Red => new Color (unchecked ((int) 0xFFFF0000));
		public static Color Green => new Color (unchecked ((int) 0xFF00FF00));
		public static Color Blue => new Color (unchecked ((int) 0xFF0000FF));
		public static Color Gray => new Color (unchecked ((int) 0xFF888888));
		public static Color LightGray => new Color (unchecked ((int) 0xFFCCCCCC));
		public static Color DarkGray => new Color (unchecked ((int) 0xFF444444));

		public static Color Argb (int alpha, int red, int green, int blue) => new Color ((byte) red, (byte) green, (byte) blue, (byte) alpha);

		public static Color Rgb (int red, int green, int blue) => new Color ((byte) red, (byte) green, (byte) blue);

		public static Color ParseColor (string colorString)
		{
			var hex = (colorString ?? "").TrimStart ('#');
			var value = Convert.ToUInt32 (hex, 16);
			if (hex.Length == 6)
				value |= 0xFF000000;
			return new Color (unchecked ((int) value));
		}

		public static int GetAlphaComponent (int color) => (color >> 24) & 0xFF;
		public static int GetRedComponent (int color) => (color >> 16) & 0xFF;
		public static int GetGreenComponent (int color) => (color >> 8) & 0xFF;
		public static int GetBlueComponent (int color) => color & 0xFF;

		public static implicit operator int (Color color) => color.argb;

		public bool Equals (Color other) => argb == other.argb;

		public override bool Equals (object obj) => obj is Color other && Equals (other);

		public override int GetHashCode () => argb;

		public static bool operator == (Color left, Color right) => left.argb == right.argb;

		public static bool operator != (Color left, Color right) => left.argb != right.argb;
	}

	[Flags]
	public enum PaintFlags {
		AntiAlias = 1,
		FilterBitmap = 2,
		Dither = 4,
		UnderlineText = 8,
		StrikeThruText = 16,
		FakeBoldText = 32,
	}

	public enum TypefaceStyle {
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	public partial class Typeface : Java.Lang.Object {
		public static readonly Typeface Default = new Typeface ();
		public static readonly Typeface DefaultBold = new Typeface ();
		public static readonly Typeface Monospace = new Typeface ();

		public static Typeface Create (Typeface family, TypefaceStyle style) => new Typeface ();

		public static Typeface Create (string familyName, TypefaceStyle style) => new Typeface ();
	}

	public sealed partial class Bitmap : Java.Lang.Object {
		public int Width { get; set; }
		public int Height { get; set; }
	}

	public partial class BitmapFactory : Java.Lang.Object {
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) => new Bitmap ();
	}

	public sealed partial class Rect : Java.Lang.Object {
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	public partial class ColorFilter : Java.Lang.Object {
	}
}

namespace Android.Graphics.Drawables {

	public partial class Drawable : Java.Lang.Object {
		public Drawable ()
		{
		}

		public int IntrinsicWidth { get; set; }

		public int IntrinsicHeight { get; set; }

		public int Alpha { get; set; } = 255;

		public Rect Bounds { get; set; } = new Rect ();

		public void SetBounds (int left, int top, int right, int bottom)
		{
			Bounds = new Rect { Left = left, Top = top, Right = right, Bottom = bottom };
		}

		public void SetColorFilter (Color color, PorterDuff.Mode mode)
		{
		}

		public Drawable Mutate () => this;

		public void SetAlpha (int alpha) => Alpha = alpha;
	}

	public partial class ColorDrawable : Drawable {
		public ColorDrawable (Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }
	}
}

namespace Android.Graphics {

	public partial class PorterDuff : Java.Lang.Object {
		public sealed partial class Mode : Java.Lang.Object {
			Mode ()
			{
			}

			public static readonly Mode SrcAtop = new Mode ();
			public static readonly Mode SrcIn = new Mode ();
			public static readonly Mode Multiply = new Mode ();
		}
	}
}
