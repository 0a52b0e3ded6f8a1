// Plain stand-in for Android.Content.PM (Mono.Android): the package manager, its flags and the
// permission states, and the manifest's UiOptions. There is no system behind it: the package manager
// knows only the app that Install installed (its package, versionCode and versionName, from its
// manifest), so GetPackageInfo returns null for any other package, and no activity answers an intent.
using System;
using System.IO;
using System.Xml.Linq;

namespace Android.Content.PM {

	public enum Permission {
		Denied = -1,
		Granted = 0,
	}

	[Flags]
	public enum PackageInfoFlags {
		MatchDefaultOnly = 65536,
	}

	[Flags]
	public enum UiOptions {
		None = 0,
		SplitActionBarWhenNarrow = 1,
	}

	public partial class ResolveInfo : Java.Lang.Object {
		public ActivityInfo ActivityInfo { get; set; }
	}

	public partial class ActivityInfo : Java.Lang.Object {
		public string PackageName { get; set; }
	}

	public partial class PackageInfo : Java.Lang.Object {
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
		public long LongVersionCode { get; set; }
	}

	/// <summary>Knows the installed app's package only: other lookups return null or nothing.</summary>
	public partial class PackageManager : Java.Lang.Object {
		static PackageInfo installed;

		/// <summary>
		/// Installs the app whose build is in the folder, as a device installs its package: the
		/// manifest (Properties/AndroidManifest.xml) gives the package, its version and the API level
		/// (its target SDK), and the app's assets and resources are read from its Assets and
		/// Resources folders.
		/// </summary>
		public static void Install (string appDirectory)
		{
			XNamespace android = "http://schemas.android.com/apk/res/android";
			var manifest = XDocument.Load (Path.Combine (appDirectory, "Properties", "AndroidManifest.xml")).Root;
			installed = new PackageInfo {
				PackageName = (string) manifest.Attribute ("package"),
				VersionCode = (int) manifest.Attribute (android + "versionCode"),
				VersionName = (string) manifest.Attribute (android + "versionName"),
			};
			Context.ApplicationPackageName = installed.PackageName;
			Android.OS.Build.VERSION.SdkInt = (Android.OS.BuildVersionCodes) (int) manifest.Element ("uses-sdk").Attribute (android + "targetSdkVersion");
			Android.Content.Res.AssetManager.RootDirectory = Path.Combine (appDirectory, "Assets");
			Android.Content.Res.Resources.RootDirectory = Path.Combine (appDirectory, "Resources");
		}

		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) =>
			installed == null || packageName != installed.PackageName ? null : new PackageInfo {
				PackageName = installed.PackageName,
				VersionCode = installed.VersionCode,
				LongVersionCode = installed.VersionCode,
				VersionName = installed.VersionName,
			};

		public virtual System.Collections.Generic.IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags) => new System.Collections.Generic.List<ResolveInfo> ();
	}
}
