// Plain stand-in for the parts of Android.Views and Android.Graphics (Mono.Android) that the jobs area
// calls: the system bars' window insets (none: nothing is drawn) and a view's side padding.
namespace Android.Views {

	public sealed partial class WindowInsets {
		public Android.Graphics.Insets GetInsets (int typeMask) => Android.Graphics.Insets.None;

		public static partial class Type {
			public static int SystemBars () => 519;
		}
	}

	public partial class View {
		/// <summary>SetPadding keeps nothing: no side padding is there.</summary>
		public int PaddingLeft => 0;
		public int PaddingRight => 0;

		/// <summary>There is no window: no insets pass follows.</summary>
		public void RequestApplyInsets ()
		{
		}
	}
}

namespace Android.Graphics {

	public sealed partial class Insets : Java.Lang.Object {
		public static Insets None { get; } = new Insets ();

		public int Top => 0;
		public int Bottom => 0;
	}
}
