// Plain stand-in for Android.Util (Mono.Android): display metrics, attribute sets, typed values and Log.
// There is no screen: metrics report a density of 1, and Log writes to standard error.
using System;
using Android.Runtime;

namespace Android.Util {

	public partial interface IAttributeSet : IJavaObject {
	}

	public partial class DisplayMetrics : Java.Lang.Object {
		public float Density { get; set; } = 1f;
		public int DensityDpi { get; set; } = 160;
		public float ScaledDensity { get; set; } = 1f;
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Xdpi { get; set; } = 160f;
		public float Ydpi { get; set; } = 160f;
	}

	public enum ComplexUnitType {
		Px = 0,
		Dip = 1,
		Sp = 2,
		Pt = 3,
		In = 4,
		Mm = 5,
	}

	public partial class TypedValue : Java.Lang.Object {
		public int Data { get; set; }
		public int ResourceId { get; set; }

		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			var density = metrics?.Density ?? 1f;
			switch (unit) {
			case ComplexUnitType.Dip: return value * density;
			case ComplexUnitType.Sp: return value * (metrics?.ScaledDensity ?? 1f);
			default: return value;
			}
		}
	}

	public enum LogPriority {
		Verbose = 2,
		Debug = 3,
		Info = 4,
		Warn = 5,
		Error = 6,
		Assert = 7,
	}

	public static partial class Log {
		static int Write (string level, string tag, string msg)
		{
			Console.Error.WriteLine ($"{level}/{tag}: {msg}");
			return 0;
		}

		public static int Debug (string tag, string msg) => Write ("D", tag, msg);
		public static int Info (string tag, string msg) => Write ("I", tag, msg);
		public static int Warn (string tag, string msg) => Write ("W", tag, msg);
		public static int Error (string tag, string msg) => Write ("E", tag, msg);
		public static int Verbose (string tag, string msg) => Write ("V", tag, msg);
		public static int Debug (string tag, string format, params object [] args) => Write ("D", tag, string.Format (format, args));
		public static int Info (string tag, string format, params object [] args) => Write ("I", tag, string.Format (format, args));
		public static int Warn (string tag, string format, params object [] args) => Write ("W", tag, string.Format (format, args));
		public static int Error (string tag, string format, params object [] args) => Write ("E", tag, string.Format (format, args));
	}
}
