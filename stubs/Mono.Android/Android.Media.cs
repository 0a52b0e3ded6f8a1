// Plain stand-in for Android.Media (Mono.Android): audio attributes and ringtone lookups. There is no
// sound: the default notification sound is an empty Uri.
namespace Android.Media {

	public sealed partial class AudioAttributes : Java.Lang.Object {
	}

	public enum RingtoneType {
		Ringtone = 1,
		Notification = 2,
		Alarm = 4,
		All = 7,
	}

	public partial class RingtoneManager : Java.Lang.Object {
		public static Android.Net.Uri GetDefaultUri (RingtoneType type) => Android.Net.Uri.Empty;
	}
}
