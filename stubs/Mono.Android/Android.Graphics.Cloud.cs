// Plain stand-in for part of Android.Graphics (Mono.Android): one more named colour.
namespace Android.Graphics {

	public partial struct Color {
		public static Color DarkGreen => new Color (unchecked ((int) 0xFF006400));
	}
}
