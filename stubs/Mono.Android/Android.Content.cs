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
		Append = 32768,
	}

	[Flags]
	public enum ActivityFlags {
		ClearTop = 0x04000000,
		ReorderToFront = 0x00020000,
		GrantReadUriPermission = 0x00000001,
		IncludeStoppedPackages = 0x00000020,
	}

	[Flags]
	public enum Bind {
		AutoCreate = 1,
	}

	public partial class Context : Java.Lang.Object {
		public const string AlarmService = "alarm";
		public const string NotificationService = "notification";
		public const string InputMethodService = "input_method";
		public const string VibratorService = "vibrator";

		static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences> ();
		static readonly Resources resources = new Resources ();
		static readonly AssetManager assets = new AssetManager ();
		static readonly PackageManager packageManager = new PackageManager ();
		static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object> ();

		readonly List<Intent> startedIntents = new List<Intent> ();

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

		public virtual Context ApplicationContext => Application.Context ?? this;

		public virtual Resources Resources => resources;

		public virtual AssetManager Assets => assets;

		public virtual PackageManager PackageManager => packageManager;

		public virtual string PackageName => ApplicationPackageName;

		public string GetString (int resId) => Resources.GetString (resId);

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
			// Unlike Android, which returns its own service for names such as AlarmService, this
			// stub gives null for any name not registered with RegisterSystemService.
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

		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		public virtual ComponentName StartService (Intent service)
		{
			lock (startedIntents)
				startedIntents.Add (service);
			return service?.Component;
		}

		public virtual ComponentName StartForegroundService (Intent service) => StartService (service);

		/// <summary>
		/// Always returns false here, while Android returns true when a running service was
		/// stopped.
		/// </summary>
		public virtual bool StopService (Intent name) => false;

		public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags) => KeepBinding (service, conn);

		/// <summary>
		/// Empty in this stub: no connection is dropped and OnServiceDisconnected is never called,
		/// unlike Android's unbind.
		/// </summary>
		public virtual void UnbindService (IServiceConnection conn)
		{
		}

		public virtual void SendBroadcast (Intent intent) => Deliver (intent);

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			KeepFilter (receiver, filter);
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver) => DropFilter (receiver);

		/// <summary>
		/// Always Denied here, even for permissions Android would report as Granted.
		/// </summary>
		public virtual Permission CheckSelfPermission (string permission) => Permission.Denied;

		/// <summary>The folder that stands for the app's private files; set by whoever plays Android's part.</summary>
		public static string FilesDirectory { get; set; } = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "app-files");

		/// <summary>
		/// Android throws for a name that contains a path separator; this stub only combines the
		/// name with FilesDirectory, so such a name can reach other folders.
		/// </summary>
		public virtual System.IO.Stream OpenFileOutput (string name, FileCreationMode mode)
		{
			System.IO.Directory.CreateDirectory (FilesDirectory);
			return new System.IO.FileStream (System.IO.Path.Combine (FilesDirectory, name), mode == FileCreationMode.Append ? System.IO.FileMode.Append : System.IO.FileMode.Create);
		}

		public virtual Java.IO.File GetFileStreamPath (string name) => new Java.IO.File (System.IO.Path.Combine (FilesDirectory, name));

		public virtual void GrantUriPermission (string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags)
		{
		}
	}

	public partial class ContextWrapper : Context {
		public ContextWrapper ()
		{
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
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
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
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

		/// <summary>
		/// Unlike Android's copy constructor, this one copies neither Package nor Categories, so a
		/// copy loses both.
		/// </summary>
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

		public Intent PutExtra (string name, string value) { EnsureExtras ().PutString (name, value); return this; }

		public Intent PutExtra (string name, string [] value) { EnsureExtras ().PutStringArray (name, value); return this; }

		public Intent PutExtra (string name, int value) { EnsureExtras ().PutInt (name, value); return this; }

		public Intent PutExtra (string name, int [] value) { EnsureExtras ().PutIntArray (name, value); return this; }

		public Intent PutExtra (string name, bool value) { EnsureExtras ().PutBoolean (name, value); return this; }

		public Intent PutExtra (string name, double value) { EnsureExtras ().PutDouble (name, value); return this; }

		public Intent PutExtra (string name, IParcelable value) { EnsureExtras ().PutParcelable (name, value); return this; }

		public Intent PutParcelableArrayListExtra (string name, IList<IParcelable> value) { EnsureExtras ().PutParcelableArrayList (name, value); return this; }

		public string GetStringExtra (string name) => extras?.GetString (name);

		public string [] GetStringArrayExtra (string name) => extras?.GetStringArray (name);

		public int GetIntExtra (string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt (name, defaultValue);

		public int [] GetIntArrayExtra (string name) => extras?.GetIntArray (name);

		public double [] GetDoubleArrayExtra (string name) => extras?.GetDoubleArray (name);

		public Intent PutExtra (string name, double [] value) { EnsureExtras ().PutDoubleArray (name, value); return this; }

		public bool GetBooleanExtra (string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean (name, defaultValue);

		public double GetDoubleExtra (string name, double defaultValue) => extras == null ? defaultValue : extras.GetDouble (name, defaultValue);

		public Java.Lang.Object GetParcelableExtra (string name) => extras?.GetParcelable (name);

		public void RemoveExtra (string name) => extras?.Remove (name);

		/// <summary>
		/// Android wraps the target in a new chooser intent, carrying it as an extra; this stub
		/// returns only a copy of the target, so the title is ignored.
		/// </summary>
		public static Intent CreateChooser (Intent target, string title) => new Intent (target);

		public override string ToString () => $"Intent {{ act={Action} cmp={Component?.ClassName} }}";
	}

	public partial class IntentSender : Java.Lang.Object {
	}

	public partial class ActivityNotFoundException : Exception {
	}

	public partial class IntentFilter : Java.Lang.Object {
		readonly List<string> actions = new List<string> ();

		public IntentFilter (string action)
		{
			AddAction (action);
		}

		public void AddAction (string action) => actions.Add (action);

		public bool HasAction (string action) => actions.Contains (action);
	}

	public abstract partial class BroadcastReceiver : Java.Lang.Object {
		protected BroadcastReceiver ()
		{
		}

		public abstract void OnReceive (Context context, Intent intent);
	}

	public partial interface IServiceConnection : IJavaObject {
		void OnServiceConnected (ComponentName name, IBinder service);
		void OnServiceDisconnected (ComponentName name);
	}

	public partial interface IDialogInterface : IJavaObject {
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
		ISharedPreferencesEditor Edit ();
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		string GetString (string key, string defValue);
	}

	public partial interface ISharedPreferencesEditor : IJavaObject {
		void Apply ();
		bool Commit ();
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor Remove (string key);
	}

	/// <summary>Preferences kept in memory for the life of the process; an editor's changes land on Apply or Commit.</summary>
	sealed partial class SharedPreferences : Java.Lang.Object, ISharedPreferences {
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public ISharedPreferencesEditor Edit () => new Editor (this);

		/// <summary>
		/// A stored value of another type yields defValue here, whereas Android throws a
		/// ClassCastException for the mismatch.
		/// </summary>
		T Get<T> (string key, T defValue)
		{
			lock (values)
				return values.TryGetValue (key, out var value) && value is T t ? t : defValue;
		}

		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);

		public int GetInt (string key, int defValue) => Get (key, defValue);

		public string GetString (string key, string defValue) => Get (key, defValue);

		void Apply (Dictionary<string, object> changes)
		{
			lock (values) {
				foreach (var change in changes) {
					if (change.Value == null)
						values.Remove (change.Key);
					else
						values [change.Key] = change.Value;
				}
			}
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor {
			readonly SharedPreferences owner;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();

			public Editor (SharedPreferences owner)
			{
				this.owner = owner;
			}

			ISharedPreferencesEditor Put (string key, object value)
			{
				changes [key] = value;
				return this;
			}

			/// <summary>
			/// Unlike Android, which clears an editor's pending changes once they are written, this
			/// stub keeps them, so a later Apply writes them again.
			/// </summary>
			public void Apply () => owner.Apply (changes);

			public bool Commit ()
			{
				Apply ();
				return true;
			}

			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, value);

			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, value);

			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value);

			public ISharedPreferencesEditor Remove (string key) => Put (key, null);
		}
	}

	public abstract partial class ContentProvider : Java.Lang.Object {
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed partial class BroadcastReceiverAttribute : Attribute {
		public bool Exported { get; set; }
		public string Label { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute {
		public IntentFilterAttribute (string [] actions)
		{
			Actions = actions;
		}

		public string [] Actions { get; }
		public int Priority { get; set; }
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
