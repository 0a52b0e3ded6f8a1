// Plain stand-in for Android.OS (Mono.Android): Bundle (a plain key/value map), Build, Handler and
// Looper, binders and parcelables. There is no system behind it: Handler runs posted work on the
// thread pool, binders carry nothing, and Build reports what the start sets.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.OS {

	public enum BuildVersionCodes {
		Base = 1,
		IceCreamSandwich = 14,
		JellyBean = 16,
		JellyBeanMr1 = 17,
		JellyBeanMr2 = 18,
		Kitkat = 19,
		Lollipop = 21,
		LollipopMr1 = 22,
		M = 23,
		N = 24,
		NMr1 = 25,
		O = 26,
		OMr1 = 27,
		P = 28,
		Q = 29,
		R = 30,
		S = 31,
		SV2 = 32,
		Tiramisu = 33,
		UpsideDownCake = 34,
	}

	public static partial class Build {
		// A device whose build names no maker or model answers "unknown", as Android does.
		public static string Manufacturer { get; set; } = "unknown";
		public static string Model { get; set; } = "unknown";
		public static string Brand { get; set; } = "";
		public static string Device { get; set; } = "";
		public static string Product { get; set; } = "";

		public static partial class VERSION {
			/// <summary>The API level the device reports; set by whoever plays Android's part.</summary>
			public static BuildVersionCodes SdkInt { get; set; }
			public static string Release { get; set; } = "";
			public static string Sdk => ((int) SdkInt).ToString ();
		}
	}

	public partial class BaseBundle : Java.Lang.Object {
		protected readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public BaseBundle ()
		{
		}

		protected BaseBundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int Size () => values.Count;

		public bool IsEmpty => values.Count == 0;

		public ICollection<string> KeySet () => new List<string> (values.Keys);

		public bool ContainsKey (string key) => key != null && values.ContainsKey (key);

		public void Remove (string key)
		{
			if (key != null)
				values.Remove (key);
		}

		public void Clear () => values.Clear ();

		protected T Get<T> (string key, T defaultValue) => key != null && values.TryGetValue (key, out var value) && value is T t ? t : defaultValue;

		protected void Put (string key, object value) => values [key] = value;

		public Java.Lang.Object Get (string key) => Get<Java.Lang.Object> (key, null);

		public void PutString (string key, string value) => Put (key, value);
		public void PutStringArray (string key, string [] value) => Put (key, value);
		public void PutInt (string key, int value) => Put (key, value);
		public void PutIntArray (string key, int [] value) => Put (key, value);
		public void PutLong (string key, long value) => Put (key, value);
		public void PutLongArray (string key, long [] value) => Put (key, value);
		public void PutBoolean (string key, bool value) => Put (key, value);
		public void PutBooleanArray (string key, bool [] value) => Put (key, value);
		public void PutDouble (string key, double value) => Put (key, value);
		public void PutDoubleArray (string key, double [] value) => Put (key, value);

		public string GetString (string key) => Get<string> (key, null);
		public string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public string [] GetStringArray (string key) => Get<string []> (key, null);
		public int GetInt (string key) => Get (key, 0);
		public int GetInt (string key, int defaultValue) => Get (key, defaultValue);
		public int [] GetIntArray (string key) => Get<int []> (key, null);
		public long GetLong (string key) => Get (key, 0L);
		public long GetLong (string key, long defaultValue) => Get (key, defaultValue);
		public long [] GetLongArray (string key) => Get<long []> (key, null);
		public bool GetBoolean (string key) => Get (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Get (key, defaultValue);
		public bool [] GetBooleanArray (string key) => Get<bool []> (key, null);
		public double GetDouble (string key) => Get (key, 0d);
		public double GetDouble (string key, double defaultValue) => Get (key, defaultValue);
		public double [] GetDoubleArray (string key) => Get<double []> (key, null);
	}

	public sealed partial class Bundle : BaseBundle, IParcelable {
		public static readonly Bundle Empty = new Bundle ();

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
		public void PutFloatArray (string key, float [] value) => Put (key, value);
		public void PutChar (string key, char value) => Put (key, value);
		public void PutByte (string key, sbyte value) => Put (key, value);
		public void PutByteArray (string key, byte [] value) => Put (key, value);
		public void PutShort (string key, short value) => Put (key, value);
		public void PutBundle (string key, Bundle value) => Put (key, value);
		public void PutParcelable (string key, IParcelable value) => Put (key, value);
		public void PutParcelableArray (string key, IParcelable [] value) => Put (key, value);
		public void PutParcelableArrayList (string key, IList<IParcelable> value) => Put (key, value);
		public void PutStringArrayList (string key, IList<string> value) => Put (key, value);
		public void PutIntegerArrayList (string key, IList<Java.Lang.Integer> value) => Put (key, value);

		public float GetFloat (string key) => Get (key, 0f);
		public float GetFloat (string key, float defaultValue) => Get (key, defaultValue);
		public float [] GetFloatArray (string key) => Get<float []> (key, null);
		public char GetChar (string key) => Get (key, '\0');
		public char GetChar (string key, char defaultValue) => Get (key, defaultValue);
		public sbyte GetByte (string key) => Get (key, (sbyte) 0);
		public byte [] GetByteArray (string key) => Get<byte []> (key, null);
		public short GetShort (string key) => Get (key, (short) 0);
		public Bundle GetBundle (string key) => Get<Bundle> (key, null);
		public Java.Lang.Object GetParcelable (string key) => Get<Java.Lang.Object> (key, null);
		public IParcelable [] GetParcelableArray (string key) => Get<IParcelable []> (key, null);
		public IList<IParcelable> GetParcelableArrayList (string key) => Get<IList<IParcelable>> (key, null);
		public IList<string> GetStringArrayList (string key) => Get<IList<string>> (key, null);
		public IList<Java.Lang.Integer> GetIntegerArrayList (string key) => Get<IList<Java.Lang.Integer>> (key, null);

		public int DescribeContents () => 0;

		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags)
		{
		}
	}

	[Flags]
	public enum ParcelableWriteFlags {
		None = 0,
		ReturnValue = 1,
	}

	public partial interface IParcelable : IJavaObject {
		int DescribeContents ();
		void WriteToParcel (Parcel dest, ParcelableWriteFlags flags);
	}

	public partial interface IParcelableCreator : IJavaObject {
		Java.Lang.Object CreateFromParcel (Parcel source);
		Java.Lang.Object [] NewArray (int size);
	}

	public sealed partial class Parcel : Java.Lang.Object {
		public static Parcel Obtain () => new Parcel ();

		public void Recycle ()
		{
		}
	}

	public partial interface IBinder : IJavaObject {
	}

	public partial interface IInterface : IJavaObject {
		IBinder AsBinder ();
	}

	public partial class Binder : Java.Lang.Object, IBinder {
		public Binder ()
		{
		}

		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public sealed partial class Looper : Java.Lang.Object {
		static readonly Looper main = new Looper ();

		public static Looper MainLooper => main;

		public static Looper MyLooper () => main;

		public static void Prepare ()
		{
		}
	}

	/// <summary>Posted work runs on the thread pool, after the delay when one is given.</summary>
	public partial class Handler : Java.Lang.Object {
		public Handler ()
		{
		}

		public Handler (Looper looper)
		{
			Looper = looper;
		}

		public Looper Looper { get; }

		public bool Post (Action action)
		{
			Task.Run (action);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			Task.Delay (TimeSpan.FromMilliseconds (Math.Max (0, delayMillis))).ContinueWith (t => action ());
			return true;
		}

		public void RemoveCallbacks (Action action)
		{
		}

		public void RemoveCallbacksAndMessages (Java.Lang.Object token)
		{
		}
	}

	/// <summary>There is no vibrator: vibrations are counted and nothing moves.</summary>
	public partial class Vibrator : Java.Lang.Object {
		public int VibrationCount { get; private set; }

		public bool HasVibrator => false;

		public void Vibrate (long milliseconds) => VibrationCount++;
	}

	/// <summary>There is no external storage: it reports itself removed.</summary>
	public partial class Environment : Java.Lang.Object {
		public const string MediaMounted = "mounted";
		public const string MediaRemoved = "removed";

		public static string ExternalStorageState => MediaRemoved;
	}

	public partial class CancellationSignal : Java.Lang.Object {
		public bool IsCanceled { get; private set; }

		public void Cancel () => IsCanceled = true;
	}
}
