// Plain stand-in for Android.Content.Res (Mono.Android): resources and assets. No resource values are
// compiled here, so a string resource reads as its id's decimal digits and other values read as
// defaults; Assets.Open opens a file under the app's Assets folder (RootDirectory).
using System;
using System.IO;

namespace Android.Content.Res {

	public partial class Resources : Java.Lang.Object {
		public static Resources System { get; } = new Resources ();

		public Configuration Configuration { get; } = new Configuration ();

		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();

		public string GetString (int id) => id.ToString ();

		public string GetString (int id, params Java.Lang.Object [] formatArgs) => id.ToString ();

		public string [] GetStringArray (int id) => new string [0];

		public int GetIdentifier (string name, string defType, string defPackage) => 0;

		public string GetResourceEntryName (int resid) => resid.ToString ();

		public ColorStateList GetColorStateList (int id) => new ColorStateList ();

		public int [] GetIntArray (int id) => new int [0];

		public string GetQuantityString (int id, int quantity) => id.ToString ();

		public string GetQuantityString (int id, int quantity, params Java.Lang.Object [] formatArgs) => id.ToString ();

		public int GetInteger (int id) => 0;

		public bool GetBoolean (int id) => false;

		public float GetDimension (int id) => 0f;

		public int GetDimensionPixelSize (int id) => 0;

		public int GetDimensionPixelOffset (int id) => 0;

		public Android.Graphics.Color GetColor (int id) => default (Android.Graphics.Color);

		public Android.Graphics.Color GetColor (int id, Theme theme) => default (Android.Graphics.Color);

		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => new Android.Graphics.Drawables.Drawable ();

		public Android.Graphics.Drawables.Drawable GetDrawable (int id, Theme theme) => new Android.Graphics.Drawables.Drawable ();

		public Stream OpenRawResource (int id) => null;

		public partial class Theme : Java.Lang.Object {
		}
	}

	public partial class Configuration : Java.Lang.Object {
		public Java.Util.Locale Locale { get; set; }
		public UiMode UiMode { get; set; }
		public Orientation Orientation { get; set; }
		public int ScreenWidthDp { get; set; }
		public int ScreenHeightDp { get; set; }
		public int SmallestScreenWidthDp { get; set; }
	}

	[Flags]
	public enum UiMode {
		NightUndefined = 0,
		NightNo = 16,
		NightYes = 32,
		NightMask = 48,
	}

	public enum Orientation {
		Undefined = 0,
		Portrait = 1,
		Landscape = 2,
	}

	public partial class TypedArray : Java.Lang.Object {
		public Android.Graphics.Color GetColor (int index, int defValue) => new Android.Graphics.Color (defValue);

		public int GetDimensionPixelSize (int index, int defValue) => defValue;

		public bool GetBoolean (int index, bool defValue) => defValue;

		public string GetString (int index) => null;

		public void Recycle ()
		{
		}
	}

	/// <summary>Opens files under RootDirectory, the app's Assets folder.</summary>
	public sealed partial class AssetManager : Java.Lang.Object {
		/// <summary>The folder that stands for the app's Assets; set by whoever plays Android's part.</summary>
		public static string RootDirectory { get; set; } = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "Assets");

		public Stream Open (string fileName) => File.OpenRead (Path.Combine (RootDirectory, fileName));

		public Stream Open (string fileName, Access accessMode) => Open (fileName);

		public string [] List (string path)
		{
			var dir = Path.Combine (RootDirectory, path ?? "");
			if (!Directory.Exists (dir))
				return new string [0];
			return Array.ConvertAll (Directory.GetFileSystemEntries (dir), Path.GetFileName);
		}
	}

	public enum Access {
		Unknown = 0,
		Random = 1,
		Streaming = 2,
		Buffer = 3,
	}
}

namespace Android.Content.Res {

	public partial class ColorStateList : Java.Lang.Object {
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList ();
	}
}
