// Plain stand-in for Android.Net (Mono.Android): Uri, a parsed string, and the connectivity types.
// The device is connected, as a fresh one is: the active network reports itself connected.
using System;

namespace Android.Net {

	public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable {
		public int DescribeContents () => 0;

		public void WriteToParcel (Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags)
		{
		}

		public static readonly Uri Empty = Parse ("");

		public abstract string Scheme { get; }

		public abstract string Path { get; }

		public abstract string Host { get; }

		public static Uri Parse (string uriString) => new StringUri (uriString);

		public static Uri FromParts (string scheme, string ssp, string fragment) => new StringUri (scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment));

		public string GetQueryParameter (string key)
		{
			var s = ToString ();
			var q = s.IndexOf ('?');
			if (q < 0)
				return null;
			foreach (var part in s.Substring (q + 1).Split ('&')) {
				var eq = part.IndexOf ('=');
				var name = eq < 0 ? part : part.Substring (0, eq);
				if (name == key)
					return eq < 0 ? "" : System.Uri.UnescapeDataString (part.Substring (eq + 1));
			}
			return null;
		}

		sealed class StringUri : Uri {
			readonly string value;

			public StringUri (string value)
			{
				this.value = value ?? "";
			}

			System.Uri Parsed => System.Uri.TryCreate (value, UriKind.Absolute, out var u) ? u : null;

			public override string Scheme => Parsed?.Scheme;

			public override string Path => Parsed?.AbsolutePath;

			public override string Host => Parsed?.Host;

			public override string ToString () => value;
		}
	}

	public partial class ConnectivityManager : Java.Lang.Object {
		public NetworkInfo ActiveNetworkInfo => new NetworkInfo ();
	}

	public partial class NetworkInfo : Java.Lang.Object {
		public bool IsConnected => true;
	}
}
