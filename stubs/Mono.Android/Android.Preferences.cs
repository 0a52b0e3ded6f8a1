// Plain stand-in for Android.Preferences (Mono.Android): PreferenceManager, whose default preferences
// are the in-memory shared preferences of the package.
using Android.Content;

namespace Android.Preferences {

	public partial class PreferenceManager : Java.Lang.Object {
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) =>
			context.GetSharedPreferences ((context.PackageName ?? "") + "_preferences", FileCreationMode.Private);
	}
}
