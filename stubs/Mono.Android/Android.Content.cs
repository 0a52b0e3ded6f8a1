// Plain stand-in for Android.Content (Mono.Android): Context and its wrappers, Intent, IntentFilter,
// BroadcastReceiver, shared preferences and the component attributes. There is no system behind it:
// StartActivity and StartService record the intent in StartedIntents so a start can follow it,
// preferences live in memory for the process, GetString(id) returns the id's decimal digits, and
// calls that would talk to the system do nothing and return defaults.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content {

	public enum FileCreationMode {
		Private = 0,
		WorldReadable = 1,
		WorldWriteable = 2,
		Append = 32768,
		MultiProcess = 4,
	}

	[Flags]
	public enum ActivityFlags {
		NoHistory = 0x40000000,
		SingleTop = 0x20000000,
		NewTask = 0x10000000,
		MultipleTask = 0x08000000,
		ClearTop = 0x04000000,
		ForwardResult = 0x02000000,
		PreviousIsTop = 0x01000000,
		ExcludeFromRecents = 0x00800000,
		BroughtToFront = 0x00400000,
		ResetTaskIfNeeded = 0x00200000,
		LaunchedFromHistory = 0x00100000,
		ClearWhenTaskReset = 0x00080000,
		NoUserAction = 0x00040000,
		ReorderToFront = 0x00020000,
		NoAnimation = 0x00010000,
		ClearTask = 0x00008000,
		TaskOnHome = 0x00004000,
		GrantReadUriPermission = 0x00000001,
		GrantWriteUriPermission = 0x00000002,
		IncludeStoppedPackages = 0x00000020,
		ExcludeStoppedPackages = 0x00000010,
	}

	[Flags]
	public enum Bind {
		AutoCreate = 1,
		DebugUnbind = 2,
		NotForeground = 4,
	}

	public partial class Context : Java.Lang.Object {
		public const string AlarmService = "alarm";
		public const string NotificationService = "notification";
		public const string LocationService = "location";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string PowerService = "power";
		public const string VibratorService = "vibrator";
		public const string WindowService = "window";
		public const string ClipboardService = "clipboard";

		static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences> ();
		static readonly Resources resources = new Resources ();
		static readonly AssetManager assets = new AssetManager ();
		static readonly PackageManager packageManager = new PackageManager ();
		static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object> ();

		readonly List<Intent> startedIntents = new List<Intent> ();
		readonly List<BroadcastReceiver> registeredReceivers = new List<BroadcastReceiver> ();

		public Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>The package name every context reports; set by whoever plays Android's part.</summary>
		public static string ApplicationPackageName { get; set; }

		/// <summary>Every intent passed to StartActivity, StartService or StartForegroundService, in order.</summary>
		public IList<Intent> StartedIntents => startedIntents;

		public IList<BroadcastReceiver> RegisteredReceivers => registeredReceivers;

		public virtual Context ApplicationContext => Application.Context ?? this;

		public virtual Resources Resources => resources;

		public virtual AssetManager Assets => assets;

		public virtual PackageManager PackageManager => packageManager;

		public virtual string PackageName => ApplicationPackageName;

		public virtual ContentResolver ContentResolver { get; } = new ContentResolver ();

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId);

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			lock (preferences) {
				if (!preferences.TryGetValue (name ?? "", out var prefs))
					preferences [name ?? ""] = prefs = new SharedPreferences ();
				return prefs;
			}
		}

		/// <summary>The service registered under the name with RegisterSystemService, or null.</summary>
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (systemServices)
				return name != null && systemServices.TryGetValue (name, out var service) ? service : null;
		}

		public static void RegisterSystemService (string name, Java.Lang.Object service)
		{
			lock (systemServices)
				systemServices [name] = service;
		}

		public virtual void StartActivity (Intent intent)
		{
			lock (startedIntents)
				startedIntents.Add (intent);
		}

		public virtual void StartActivity (Intent intent, Bundle options) => StartActivity (intent);

		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		public virtual ComponentName StartService (Intent service)
		{
			lock (startedIntents)
				startedIntents.Add (service);
			return service?.Component;
		}

		public virtual ComponentName StartForegroundService (Intent service) => StartService (service);

		public virtual bool StopService (Intent name) => false;

		public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags) => KeepBinding (service, conn);

		public virtual void UnbindService (IServiceConnection conn)
		{
		}

		public virtual void SendBroadcast (Intent intent) => Deliver (intent);

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (registeredReceivers)
				registeredReceivers.Add (receiver);
			KeepFilter (receiver, filter);
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (registeredReceivers)
				registeredReceivers.Remove (receiver);
			DropFilter (receiver);
		}

		public virtual Permission CheckSelfPermission (string permission) => Permission.Denied;

		/// <summary>The folder that stands for the app's private files; set by whoever plays Android's part.</summary>
		public static string FilesDirectory { get; set; } = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "app-files");

		public virtual System.IO.Stream OpenFileOutput (string name, FileCreationMode mode)
		{
			System.IO.Directory.CreateDirectory (FilesDirectory);
			return new System.IO.FileStream (System.IO.Path.Combine (FilesDirectory, name), mode == FileCreationMode.Append ? System.IO.FileMode.Append : System.IO.FileMode.Create);
		}

		public virtual Java.IO.File GetFileStreamPath (string name) => new Java.IO.File (System.IO.Path.Combine (FilesDirectory, name));

		public virtual void GrantUriPermission (string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags)
		{
		}

		public Res.TypedArray ObtainStyledAttributes (int [] attrs) => new Res.TypedArray ();
	}

	public partial class ContextWrapper : Context {
		public ContextWrapper ()
		{
		}

		public ContextWrapper (Context @base)
		{
			BaseContext = @base;
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Context BaseContext { get; private set; }

		protected virtual void AttachBaseContext (Context @base)
		{
			BaseContext = @base;
		}
	}

	public partial class ComponentName : Java.Lang.Object {
		public ComponentName (Context pkg, Type cls)
		{
			PackageName = pkg?.PackageName;
			ClassName = cls?.FullName;
			Type = cls;
		}

		public ComponentName (Context pkg, string cls)
		{
			PackageName = pkg?.PackageName;
			ClassName = cls;
		}

		public ComponentName (string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
		}

		public string PackageName { get; }

		public string ClassName { get; }

		/// <summary>The managed type the component names, when it was given by type.</summary>
		public Type Type { get; }
	}

	public partial class Intent : Java.Lang.Object {
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSync = "android.intent.action.SYNC";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";

		Bundle extras;

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent (Context packageContext, Type type)
		{
			Component = new ComponentName (packageContext, type);
		}

		public Intent (string action, Android.Net.Uri uri, Context packageContext, Type type)
			: this (packageContext, type)
		{
			Action = action;
			Data = uri;
		}

		public Intent (Intent o)
		{
			if (o == null)
				return;
			Action = o.Action;
			Data = o.Data;
			Component = o.Component;
			Flags = o.Flags;
			Type = o.Type;
			if (o.extras != null)
				extras = new Bundle (o.extras);
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string Type { get; set; }

		public ComponentName Component { get; set; }

		public ActivityFlags Flags { get; set; }

		public Bundle Extras => extras == null ? null : new Bundle (extras);

		Bundle EnsureExtras () => extras ?? (extras = new Bundle ());

		public Intent SetAction (string action) { Action = action; return this; }

		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }

		public Intent SetType (string type) { Type = type; return this; }

		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }

		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }

		public Intent SetComponent (ComponentName component) { Component = component; return this; }

		public Intent SetClass (Context packageContext, Type type) { Component = new ComponentName (packageContext, type); return this; }

		public Intent SetPackage (string packageName) { Package = packageName; return this; }

		public string Package { get; set; }

		public Intent AddCategory (string category) { Categories.Add (category); return this; }

		public ICollection<string> Categories { get; } = new List<string> ();

		public bool HasExtra (string name) => extras != null && extras.ContainsKey (name);

		public Intent PutExtras (Bundle b) { EnsureExtras ().PutAll (b); return this; }

		public Intent PutExtra (string name, string value) { EnsureExtras ().PutString (name, value); return this; }

		public Intent PutExtra (string name, string [] value) { EnsureExtras ().PutStringArray (name, value); return this; }

		public Intent PutExtra (string name, int value) { EnsureExtras ().PutInt (name, value); return this; }

		public Intent PutExtra (string name, int [] value) { EnsureExtras ().PutIntArray (name, value); return this; }

		public Intent PutExtra (string name, long value) { EnsureExtras ().PutLong (name, value); return this; }

		public Intent PutExtra (string name, bool value) { EnsureExtras ().PutBoolean (name, value); return this; }

		public Intent PutExtra (string name, double value) { EnsureExtras ().PutDouble (name, value); return this; }

		public Intent PutExtra (string name, float value) { EnsureExtras ().PutFloat (name, value); return this; }

		public Intent PutExtra (string name, Bundle value) { EnsureExtras ().PutBundle (name, value); return this; }

		public Intent PutExtra (string name, IParcelable value) { EnsureExtras ().PutParcelable (name, value); return this; }

		public Intent PutParcelableArrayListExtra (string name, IList<IParcelable> value) { EnsureExtras ().PutParcelableArrayList (name, value); return this; }

		public Intent PutStringArrayListExtra (string name, IList<string> value) { EnsureExtras ().PutStringArrayList (name, value); return this; }

		public string GetStringExtra (string name) => extras?.GetString (name);

		public string [] GetStringArrayExtra (string name) => extras?.GetStringArray (name);

		public IList<string> GetStringArrayListExtra (string name) => extras?.GetStringArrayList (name);

		public int GetIntExtra (string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt (name, defaultValue);

		public int [] GetIntArrayExtra (string name) => extras?.GetIntArray (name);

		public double [] GetDoubleArrayExtra (string name) => extras?.GetDoubleArray (name);

		public Intent PutExtra (string name, double [] value) { EnsureExtras ().PutDoubleArray (name, value); return this; }

		public long GetLongExtra (string name, long defaultValue) => extras == null ? defaultValue : extras.GetLong (name, defaultValue);

		public bool GetBooleanExtra (string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean (name, defaultValue);

		public double GetDoubleExtra (string name, double defaultValue) => extras == null ? defaultValue : extras.GetDouble (name, defaultValue);

		public float GetFloatExtra (string name, float defaultValue) => extras == null ? defaultValue : extras.GetFloat (name, defaultValue);

		public Bundle GetBundleExtra (string name) => extras?.GetBundle (name);

		public Java.Lang.Object GetParcelableExtra (string name) => extras?.GetParcelable (name);

		public void RemoveExtra (string name) => extras?.Remove (name);

		public static Intent CreateChooser (Intent target, string title) => new Intent (target);

		public override string ToString () => $"Intent {{ act={Action} cmp={Component?.ClassName} }}";
	}

	public partial class IntentSender : Java.Lang.Object {
	}

	public partial class ActivityNotFoundException : Exception {
		public ActivityNotFoundException ()
		{
		}

		public ActivityNotFoundException (string message) : base (message)
		{
		}
	}

	public partial class IntentFilter : Java.Lang.Object {
		readonly List<string> actions = new List<string> ();

		public IntentFilter ()
		{
		}

		public IntentFilter (string action)
		{
			AddAction (action);
		}

		public void AddAction (string action) => actions.Add (action);

		public bool HasAction (string action) => actions.Contains (action);

		public int CountActions () => actions.Count;
	}

	public abstract partial class BroadcastReceiver : Java.Lang.Object {
		protected BroadcastReceiver ()
		{
		}

		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public abstract void OnReceive (Context context, Intent intent);

		public PendingResult GoAsync () => new PendingResult ();

		public partial class PendingResult : Java.Lang.Object {
			public void Finish ()
			{
			}
		}
	}

	public partial interface IServiceConnection : IJavaObject {
		void OnServiceConnected (ComponentName name, IBinder service);
		void OnServiceDisconnected (ComponentName name);
	}

	public partial interface IDialogInterface : IJavaObject {
		void Cancel ();
		void Dismiss ();
	}

	public partial interface IDialogInterfaceOnClickListener : IJavaObject {
		void OnClick (IDialogInterface dialog, int which);
	}

	public partial interface IDialogInterfaceOnCancelListener : IJavaObject {
		void OnCancel (IDialogInterface dialog);
	}

	public partial interface IDialogInterfaceOnDismissListener : IJavaObject {
		void OnDismiss (IDialogInterface dialog);
	}

	/// <summary>The value of each of a dialog's buttons, as Android's.</summary>
	public enum DialogButtonType {
		Positive = -1,
		Negative = -2,
		Neutral = -3,
	}

	public partial class DialogClickEventArgs : EventArgs {
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; }
	}

	public partial interface ISharedPreferences : IJavaObject {
		IDictionary<string, object> All { get; }
		bool Contains (string key);
		ISharedPreferencesEditor Edit ();
		bool GetBoolean (string key, bool defValue);
		float GetFloat (string key, float defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		string GetString (string key, string defValue);
		ICollection<string> GetStringSet (string key, ICollection<string> defValues);
		void RegisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener);
		void UnregisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener);
	}

	public partial interface ISharedPreferencesEditor : IJavaObject {
		void Apply ();
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutStringSet (string key, ICollection<string> values);
		ISharedPreferencesEditor Remove (string key);
	}

	public partial interface ISharedPreferencesOnSharedPreferenceChangeListener : IJavaObject {
		void OnSharedPreferenceChanged (ISharedPreferences sharedPreferences, string key);
	}

	/// <summary>Preferences kept in memory for the life of the process; an editor's changes land on Apply or Commit.</summary>
	sealed partial class SharedPreferences : Java.Lang.Object, ISharedPreferences {
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener> ();

		public IDictionary<string, object> All {
			get { lock (values) return new Dictionary<string, object> (values); }
		}

		public bool Contains (string key)
		{
			lock (values)
				return values.ContainsKey (key);
		}

		public ISharedPreferencesEditor Edit () => new Editor (this);

		T Get<T> (string key, T defValue)
		{
			lock (values)
				return values.TryGetValue (key, out var value) && value is T t ? t : defValue;
		}

		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);

		public float GetFloat (string key, float defValue) => Get (key, defValue);

		public int GetInt (string key, int defValue) => Get (key, defValue);

		public long GetLong (string key, long defValue) => Get (key, defValue);

		public string GetString (string key, string defValue) => Get (key, defValue);

		public ICollection<string> GetStringSet (string key, ICollection<string> defValues) => Get (key, defValues);

		public void RegisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener)
		{
			lock (listeners)
				listeners.Add (listener);
		}

		public void UnregisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener)
		{
			lock (listeners)
				listeners.Remove (listener);
		}

		void Apply (bool clear, Dictionary<string, object> changes)
		{
			lock (values) {
				if (clear)
					values.Clear ();
				foreach (var change in changes) {
					if (change.Value == null)
						values.Remove (change.Key);
					else
						values [change.Key] = change.Value;
				}
			}
			ISharedPreferencesOnSharedPreferenceChangeListener [] snapshot;
			lock (listeners)
				snapshot = listeners.ToArray ();
			foreach (var key in changes.Keys)
				foreach (var listener in snapshot)
					listener.OnSharedPreferenceChanged (this, key);
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor {
			readonly SharedPreferences owner;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();
			bool clear;

			public Editor (SharedPreferences owner)
			{
				this.owner = owner;
			}

			ISharedPreferencesEditor Put (string key, object value)
			{
				changes [key] = value;
				return this;
			}

			public void Apply () => owner.Apply (clear, changes);

			public bool Commit ()
			{
				Apply ();
				return true;
			}

			public ISharedPreferencesEditor Clear ()
			{
				clear = true;
				return this;
			}

			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, value);

			public ISharedPreferencesEditor PutFloat (string key, float value) => Put (key, value);

			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, value);

			public ISharedPreferencesEditor PutLong (string key, long value) => Put (key, value);

			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value);

			public ISharedPreferencesEditor PutStringSet (string key, ICollection<string> values) => Put (key, values == null ? null : new List<string> (values));

			public ISharedPreferencesEditor Remove (string key) => Put (key, null);
		}
	}

	public abstract partial class ContentProvider : Java.Lang.Object {
	}

	public partial class ContentResolver : Java.Lang.Object {
		public System.IO.Stream OpenInputStream (Android.Net.Uri uri) => null;

		public System.IO.Stream OpenOutputStream (Android.Net.Uri uri) => null;

		public string GetType (Android.Net.Uri uri) => null;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed partial class BroadcastReceiverAttribute : Attribute {
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Label { get; set; }
		public string Name { get; set; }
		public string Permission { get; set; }
		public string Process { get; set; }
		public bool DirectBootAware { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute {
		public IntentFilterAttribute (string [] actions)
		{
			Actions = actions;
		}

		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public string DataPath { get; set; }
		public string DataPathPrefix { get; set; }
		public string DataMimeType { get; set; }
		public string [] DataSchemes { get; set; }
		public string [] DataHosts { get; set; }
		public string [] DataMimeTypes { get; set; }
		public string Label { get; set; }
		public int Priority { get; set; }
		public bool AutoVerify { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class MetaDataAttribute : Attribute {
		public MetaDataAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
		public string Resource { get; set; }
		public string Value { get; set; }
	}
}
