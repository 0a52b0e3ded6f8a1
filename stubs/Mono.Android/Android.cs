// Plain stand-in for the Android namespace itself (Mono.Android): the Manifest permission names and the
// platform's own resource ids (Android.Resource). No resource values stand behind the ids: they are
// fresh numbers, distinct from each other and from the app's.
namespace Android {

	public static partial class Manifest {
		public static partial class Permission {
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessBackgroundLocation = "android.permission.ACCESS_BACKGROUND_LOCATION";
			public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
			public const string Internet = "android.permission.INTERNET";
			public const string ReceiveBootCompleted = "android.permission.RECEIVE_BOOT_COMPLETED";
			public const string WakeLock = "android.permission.WAKE_LOCK";
			public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
			public const string ForegroundService = "android.permission.FOREGROUND_SERVICE";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
			public const string Vibrate = "android.permission.VIBRATE";
			public const string GetAccounts = "android.permission.GET_ACCOUNTS";
		}
	}

	public sealed partial class Resource {
		public sealed partial class Attribute {
			public const int TextAppearanceLargeInverse = 16842800;
			public const int TextAppearanceSmall = 16842801;
			public const int TextAppearanceMedium = 16842802;
			public const int TextAppearanceLarge = 16842803;
		}

		public sealed partial class Id {
			public const int Content = 16908600;
			public const int Text1 = 16908601;
			public const int Text2 = 16908602;
			public const int Home = 16908603;
			public const int Empty = 16908604;
			public const int List = 16908605;
		}

		public sealed partial class Layout {
			public const int SimpleDropDownItem1Line = 17367300;
			public const int SimpleListItemActivated1 = 17367301;
			public const int SimpleSpinnerDropDownItem = 17367302;
			public const int SimpleSpinnerItem = 17367303;
			public const int SimpleListItem1 = 17367304;
			public const int SimpleListItemMultipleChoice = 17367305;
			public const int SimpleListItemSingleChoice = 17367306;
		}

		public sealed partial class String {
			public const int Cancel = 17039600;
			public const int Ok = 17039601;
			public const int Yes = 17039602;
			public const int No = 17039603;
		}

		public sealed partial class Color {
			public const int White = 17170700;
			public const int Black = 17170701;
			public const int Transparent = 17170702;
		}

		public sealed partial class Drawable {
			public const int IcDialogAlert = 17301700;
			public const int IcMenuDelete = 17301701;
		}

		public sealed partial class Style {
			public const int ThemeDeviceDefaultDialog = 16974400;
		}
	}
}
