// Plain stand-in for Android.Media (Mono.Android): audio attributes, which carry nothing: there is no
// sound.
namespace Android.Media {

	public sealed partial class AudioAttributes : Java.Lang.Object {
	}
}
