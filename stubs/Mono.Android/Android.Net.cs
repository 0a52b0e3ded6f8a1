// Plain stand-in for Android.Net (Mono.Android): Uri, a parsed string that gives its text and its host back.
namespace Android.Net {

	public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable {
		public static Uri Parse (string uriString) => new StringUri (uriString);

		public string Host => System.Uri.TryCreate (ToString (), System.UriKind.Absolute, out var uri) ? uri.Host : null;

		sealed class StringUri : Uri {
			readonly string value;

			public StringUri (string value)
			{
				this.value = value ?? "";
			}

			public override string ToString () => value;
		}
	}
}
