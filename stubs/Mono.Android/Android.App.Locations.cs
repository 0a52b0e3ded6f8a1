// Plain stand-in for Android's runtime permissions (Mono.Android) as the app's location code checks them
// on the application context, and for the settings action the location screen opens. No permission is
// granted unless a test, playing the user, grants it.
using System.Collections.Generic;
using Android.Content.PM;

namespace Android.App {

	public partial class Application {
		/// <summary>The permissions the user granted to the app; none until a test grants one.</summary>
		public static ISet<string> GrantedPermissions { get; } = new HashSet<string> ();

		public override Permission CheckSelfPermission (string permission)
		{
			lock (GrantedPermissions)
				return GrantedPermissions.Contains (permission) ? Permission.Granted : Permission.Denied;
		}
	}
}

namespace Android.Provider {

	public sealed partial class Settings : Java.Lang.Object {
		public const string ActionSettings = "android.settings.SETTINGS";
	}
}
