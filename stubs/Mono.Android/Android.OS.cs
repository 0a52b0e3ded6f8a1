// Plain stand-in for Android.OS (Mono.Android): Bundle (a plain key/value map), Build, Handler,
// binders and parcelables. There is no system behind it: Handler runs posted work on the thread pool,
// binders carry nothing, and Build reports what the start sets.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.OS {

	public enum BuildVersionCodes {
		JellyBean = 16,
		Kitkat = 19,
	}

	public static partial class Build {
		// A device whose build names no maker or model answers "unknown", as Android does.
		public static string Manufacturer { get; set; } = "unknown";
		public static string Model { get; set; } = "unknown";

		public static partial class VERSION {
			/// <summary>The API level the device reports; set by whoever plays Android's part.</summary>
			public static BuildVersionCodes SdkInt { get; set; }
			public static string Release { get; set; } = "";
		}
	}

	public partial class BaseBundle : Java.Lang.Object {
		protected readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public BaseBundle ()
		{
		}

		public bool ContainsKey (string key) => key != null && values.ContainsKey (key);

		public void Remove (string key)
		{
			if (key != null)
				values.Remove (key);
		}

		protected T Get<T> (string key, T defaultValue) => key != null && values.TryGetValue (key, out var value) && value is T t ? t : defaultValue;

		protected void Put (string key, object value) => values [key] = value;

		public void PutString (string key, string value) => Put (key, value);
		public void PutStringArray (string key, string [] value) => Put (key, value);
		public void PutInt (string key, int value) => Put (key, value);
		public void PutIntArray (string key, int [] value) => Put (key, value);
		public void PutBoolean (string key, bool value) => Put (key, value);
		public void PutDouble (string key, double value) => Put (key, value);
		public void PutDoubleArray (string key, double [] value) => Put (key, value);

		public string GetString (string key) => Get<string> (key, null);
		public string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public string [] GetStringArray (string key) => Get<string []> (key, null);
		public int GetInt (string key) => Get (key, 0);
		public int GetInt (string key, int defaultValue) => Get (key, defaultValue);
		public int [] GetIntArray (string key) => Get<int []> (key, null);
		public bool GetBoolean (string key) => Get (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Get (key, defaultValue);
		public double GetDouble (string key) => Get (key, 0d);
		public double GetDouble (string key, double defaultValue) => Get (key, defaultValue);
		public double [] GetDoubleArray (string key) => Get<double []> (key, null);
	}

	public sealed partial class Bundle : BaseBundle, IParcelable {
		public Bundle ()
		{
		}

		public Bundle (Bundle b)
		{
			if (b != null)
				PutAll (b);
		}

		public void PutAll (Bundle bundle)
		{
			if (bundle == null)
				return;
			foreach (var pair in bundle.values)
				values [pair.Key] = pair.Value;
		}

		public void PutFloat (string key, float value) => Put (key, value);
		public void PutByteArray (string key, byte [] value) => Put (key, value);
		public void PutParcelable (string key, IParcelable value) => Put (key, value);
		public void PutParcelableArrayList (string key, IList<IParcelable> value) => Put (key, value);
		public void PutStringArrayList (string key, IList<string> value) => Put (key, value);

		public float GetFloat (string key) => Get (key, 0f);
		public byte [] GetByteArray (string key) => Get<byte []> (key, null);
		public Java.Lang.Object GetParcelable (string key) => Get<Java.Lang.Object> (key, null);
		public IList<IParcelable> GetParcelableArrayList (string key) => Get<IList<IParcelable>> (key, null);
		public IList<string> GetStringArrayList (string key) => Get<IList<string>> (key, null);
	}

	public partial interface IParcelable : IJavaObject {
	}

	public partial interface IBinder : IJavaObject {
	}

	public partial interface IInterface : IJavaObject {
	}

	public partial class Binder : Java.Lang.Object, IBinder {
		public Binder ()
		{
		}
	}

	/// <summary>Posted work runs on the thread pool, after the delay when one is given.</summary>
	public partial class Handler : Java.Lang.Object {
		public Handler ()
		{
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			Task.Delay (TimeSpan.FromMilliseconds (Math.Max (0, delayMillis))).ContinueWith (t => action ());
			return true;
		}
	}

	/// <summary>There is no vibrator: vibrations are counted and nothing moves.</summary>
	public partial class Vibrator : Java.Lang.Object {
		public int VibrationCount { get; private set; }

		public void Vibrate (long milliseconds) => VibrationCount++;
	}

	/// <summary>There is no external storage: it reports itself removed.</summary>
	public partial class Environment : Java.Lang.Object {
		public const string MediaRemoved = "removed";

		public static string ExternalStorageState => MediaRemoved;
	}
}
