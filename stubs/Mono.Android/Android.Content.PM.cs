// Plain stand-in for Android.Content.PM (Mono.Android): the package manager and the enums of the
// manifest attributes. There is no system behind it: the package manager knows only the app that
// Install installed (its package, versionCode and versionName, from its manifest), so GetPackageInfo
// returns null for any other package, and every permission check answers Denied.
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
		Activities = 1,
		Receivers = 2,
		Services = 4,
		Providers = 8,
		Instrumentation = 16,
		Signatures = 64,
		MetaData = 128,
		Permissions = 4096,
		MatchDefaultOnly = 65536,
	}

	[Flags]
	public enum ConfigChanges {
		Mcc = 1,
		Mnc = 2,
		Locale = 4,
		Touchscreen = 8,
		Keyboard = 16,
		KeyboardHidden = 32,
		Navigation = 64,
		Orientation = 128,
		ScreenLayout = 256,
		UiMode = 512,
		ScreenSize = 1024,
		SmallestScreenSize = 2048,
		Density = 4096,
		LayoutDirection = 8192,
		FontScale = 1073741824,
	}

	public enum ScreenOrientation {
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
		User = 2,
		Behind = 3,
		Sensor = 4,
		Nosensor = 5,
		SensorLandscape = 6,
		SensorPortrait = 7,
		FullSensor = 10,
		Locked = 14,
	}

	[Flags]
	public enum ForegroundService {
		None = 0,
		TypeDataSync = 1,
		TypeMediaPlayback = 2,
		TypePhoneCall = 4,
		TypeLocation = 8,
		TypeSpecialUse = 1073741824,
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
		public string Name { get; set; }
	}

	public partial class PackageInfo : Java.Lang.Object {
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
		public long LongVersionCode { get; set; }
		public long FirstInstallTime { get; set; }
		public long LastUpdateTime { get; set; }
	}

	/// <summary>Knows the installed app's package only: other lookups return null and checks answer Denied.</summary>
	public partial class PackageManager : Java.Lang.Object {
		static PackageInfo installed;

		public const string FeatureLocation = "android.hardware.location";
		public const string FeatureLocationGps = "android.hardware.location.gps";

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

		public virtual Intent GetLaunchIntentForPackage (string packageName) => null;

		public virtual System.Collections.Generic.IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags) => new System.Collections.Generic.List<ResolveInfo> ();

		public virtual bool HasSystemFeature (string name) => false;

		public virtual Permission CheckPermission (string permName, string pkgName) => Permission.Denied;

		public virtual string GetInstallerPackageName (string packageName) => null;
	}
}
