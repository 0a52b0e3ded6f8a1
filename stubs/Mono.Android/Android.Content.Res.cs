// Plain stand-in for Android.Content.Res (Mono.Android): resources and assets. No resource values are
// compiled here, so a string resource reads as its id's decimal digits and other values read as
// defaults; Assets.Open opens a file under the app's Assets folder (RootDirectory).
using System;
using System.IO;

namespace Android.Content.Res {

	public partial class Resources : Java.Lang.Object {
		public Configuration Configuration { get; } = new Configuration ();

		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();

		public string GetString (int id) => id.ToString ();

		public string GetString (int id, params Java.Lang.Object [] formatArgs) => id.ToString ();

		public int GetIdentifier (string name, string defType, string defPackage) => 0;

		public string GetResourceEntryName (int resid) => resid.ToString ();

		public ColorStateList GetColorStateList (int id) => new ColorStateList ();

		public Android.Graphics.Color GetColor (int id) => default (Android.Graphics.Color);

		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => new Android.Graphics.Drawables.Drawable ();
	}

	public partial class Configuration : Java.Lang.Object {
		public int SmallestScreenWidthDp { get; set; }
	}

	/// <summary>Opens files under RootDirectory, the app's Assets folder.</summary>
	public sealed partial class AssetManager : Java.Lang.Object {
		/// <summary>The folder that stands for the app's Assets; set by whoever plays Android's part.</summary>
		public static string RootDirectory { get; set; } = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "Assets");

		public Stream Open (string fileName) => File.OpenRead (Path.Combine (RootDirectory, fileName));
	}
}

namespace Android.Content.Res {

	public partial class ColorStateList : Java.Lang.Object {
	}
}
