// Plain stand-in for the Android namespace itself (Mono.Android): the Manifest permission names and the
// platform's own resource ids (Android.Resource). No resource values stand behind the ids: they are
// fresh numbers, distinct from each other and from the app's.
namespace Android {

	public static partial class Manifest {
		public static partial class Permission {
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
		}
	}

	public sealed partial class Resource {
		public sealed partial class Attribute {
			public const int TextAppearanceLargeInverse = 16842800;
			public const int TextAppearanceSmall = 16842801;
		}

		public sealed partial class Id {
			public const int Content = 16908600;
			public const int Text1 = 16908601;
		}

		public sealed partial class Layout {
			public const int SimpleDropDownItem1Line = 17367300;
			public const int SimpleListItemActivated1 = 17367301;
			public const int SimpleSpinnerDropDownItem = 17367302;
			public const int SimpleListItem1 = 17367304;
		}

		public sealed partial class String {
			public const int Cancel = 17039600;
			public const int Ok = 17039601;
		}
	}
}
