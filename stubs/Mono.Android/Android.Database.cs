// Plain stand-in for Android.Database and Android.Provider (Mono.Android): the data-set observer
// that adapters take, and the settings lookups. There is no content provider: lookups give defaults.
using System;
using Android.Content;

namespace Android.Database {

	public abstract partial class DataSetObserver : Java.Lang.Object {
		public virtual void OnChanged ()
		{
		}

		public virtual void OnInvalidated ()
		{
		}
	}
}

namespace Android.Provider {

	public sealed partial class Settings : Java.Lang.Object {
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";
		public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";

		public sealed partial class Secure : Java.Lang.Object {
			public static string GetString (ContentResolver resolver, string name) => null;
		}

		public sealed partial class System : Java.Lang.Object {
			public static string GetString (ContentResolver resolver, string name) => null;
		}
	}
}
