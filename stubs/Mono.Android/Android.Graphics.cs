// Plain stand-in for Android.Graphics (Mono.Android): colours, paint flags, rectangles and drawables.
// Nothing is drawn: a Color is its ARGB value, and drawables keep what is set.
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

		public int ToArgb () => argb;

		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color Red => new Color (unchecked ((int) 0xFFFF0000));
		public static Color DarkGray => new Color (unchecked ((int) 0xFF444444));

		public static Color Argb (int alpha, int red, int green, int blue) => new Color ((byte) red, (byte) green, (byte) blue, (byte) alpha);

		public static Color Rgb (int red, int green, int blue) => new Color ((byte) red, (byte) green, (byte) blue);

		public bool Equals (Color other) => argb == other.argb;

		public override bool Equals (object obj) => obj is Color other && Equals (other);

		public override int GetHashCode () => argb;
	}

	[Flags]
	public enum PaintFlags {
		UnderlineText = 8,
		StrikeThruText = 16,
	}

	public sealed partial class Rect : Java.Lang.Object {
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}
}

namespace Android.Graphics.Drawables {

	public partial class Drawable : Java.Lang.Object {
		/// <summary>
		/// Drawable is abstract in Android, but here it can be made directly, and SetAlpha and
		/// SetBounds only store their values.
		/// </summary>
		public Drawable ()
		{
		}

		public int Alpha { get; set; } = 255;

		public Rect Bounds { get; set; } = new Rect ();

		public void SetBounds (int left, int top, int right, int bottom)
		{
			Bounds = new Rect { Left = left, Top = top, Right = right, Bottom = bottom };
		}

		public void SetAlpha (int alpha) => Alpha = alpha;
	}
}
