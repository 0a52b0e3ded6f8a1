// Plain stand-in for Android.App (Mono.Android): Application, Activity, Service, fragments, dialogs,
// notifications, alarms and pending intents, and the attributes that declare components. There is no
// system behind it: lifecycle methods run only when whoever plays Android's part calls the Perform...
// helpers, FindViewById<T> creates one T per id per root view, a layout set on an activity is read from
// the app's layout file (Android.Views.Layouts.cs), dialogs and notifications show nothing (an alert
// dialog's buttons run their handlers when pressed), and alarms never fire (what is posted and set is
// kept: Android.App.Notifications.cs).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App {

	public enum Result {
		Canceled = 0,
		Ok = -1,
	}

	public partial class Application : ContextWrapper {
		static Application current;

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			current = this;
		}

		/// <summary>The application object created last in the process.</summary>
		public static Context Context => current;

		/// <summary>Work posted here runs on the thread pool.</summary>
		public static System.Threading.SynchronizationContext SynchronizationContext { get; } = new System.Threading.SynchronizationContext ();

		public virtual void OnCreate ()
		{
		}

		public virtual void OnLowMemory ()
		{
		}
	}

	public partial class Activity : ContextThemeWrapper {
		View contentView;
		readonly FragmentManager fragmentManager;

		public Activity ()
		{
			fragmentManager = new FragmentManager (this);
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			fragmentManager = new FragmentManager (this);
		}

		public virtual Intent Intent { get; set; }

		public bool IsFinishing { get; private set; }

		public bool IsDestroyed { get; private set; }

		public bool IsResumed { get; private set; }

		public bool IsStarted { get; private set; }

		public virtual FragmentManager FragmentManager => fragmentManager;

		public virtual LayoutInflater LayoutInflater => new LayoutInflater (this);

		public virtual MenuInflater MenuInflater => new MenuInflater (this);

		public virtual ActionBar ActionBar => actionBar ?? (actionBar = new ActionBar (this));

		public virtual Window Window { get; } = new Window ();

		public Result ResultCode { get; private set; }

		public Intent ResultData { get; private set; }

		/// <summary>
		/// This is always null here; Android gives the view that holds focus in the window.
		/// </summary>
		public virtual View CurrentFocus => null;

		/// <summary>The view set by SetContentView; a plain layout until one is set.</summary>
		public View ContentView => contentView ?? (contentView = new FrameLayout (this));

		/// <summary>Inflates the layout as the content; the fragments its file declares are created under their ids.</summary>
		public virtual void SetContentView (int layoutResID)
		{
			var fragments = new List<KeyValuePair<int, Type>> ();
			contentView = LayoutInflater.Inflate (layoutResID, null, false, fragments);
			foreach (var fragment in fragments)
				FragmentManager.BeginTransaction ().Add (fragment.Key, (Fragment) Activator.CreateInstance (fragment.Value)).Commit ();
		}

		public virtual void SetContentView (View view)
		{
			contentView = view;
		}

		/// <summary>The dialogs shown over this activity's window, newest last, until they are dismissed.</summary>
		public IList<Dialog> ShownDialogs { get; } = new List<Dialog> ();

		public T FindViewById<T> (int id) where T : View => ContentView.FindViewById<T> (id);

		public View FindViewById (int id) => ContentView.FindViewById (id);

		/// <summary>
		/// The action runs at once on the calling thread; Android does that only on the UI thread
		/// and otherwise posts it there.
		/// </summary>
		public void RunOnUiThread (Action action) => action ();

		/// <summary>
		/// This only sets IsFinishing; Android then goes on to pause, stop and destroy the
		/// activity, which here happens only through the Perform helpers.
		/// </summary>
		public virtual void Finish () => IsFinishing = true;

		public void SetResult (Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		/// <summary>
		/// The request code is dropped and no result comes back by itself; OnActivityResult runs
		/// only when PerformActivityResult is called.
		/// </summary>
		public virtual void StartActivityForResult (Intent intent, int requestCode) => StartActivity (intent);

		/// <summary>
		/// The body is empty, so the intent sender is never started; Android launches it and later
		/// delivers a result.
		/// </summary>
		public virtual void StartIntentSenderForResult (IntentSender intent, int requestCode, Intent fillInIntent, ActivityFlags flagsMask, ActivityFlags flagsValues, int extraFlags)
		{
		}

		/// <summary>
		/// The body is empty, so no prompt or result callback follows, unlike Android.
		/// </summary>
		public void RequestPermissions (string [] permissions, int requestCode)
		{
		}

		public virtual void InvalidateOptionsMenu ()
		{
		}

		public virtual void OnBackPressed () => Finish ();

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnPostCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
			IsDestroyed = true;
		}

		protected virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual bool OnCreateOptionsMenu (IMenu menu) => false;

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		// The calls Android makes into an activity, for whoever plays Android's part.
		public void PerformCreate (Bundle savedInstanceState)
		{
			OnCreate (savedInstanceState);
			// OnPostCreate runs right after OnCreate here; Android calls it only after OnStart and
			// the restore of saved state.
			OnPostCreate (savedInstanceState);
		}

		public void PerformStart ()
		{
			OnStart ();
			IsStarted = true;
			foreach (var fragment in fragmentManager.Fragments)
				fragment.OnStart ();
		}

		public void PerformResume ()
		{
			OnResume ();
			IsResumed = true;
			foreach (var fragment in fragmentManager.Fragments)
				fragment.OnResume ();
		}

		public void PerformPause ()
		{
			foreach (var fragment in fragmentManager.Fragments)
				fragment.OnPause ();
			IsResumed = false;
			OnPause ();
		}
		public void PerformStop ()
		{
			foreach (var fragment in fragmentManager.Fragments)
				fragment.OnStop ();
			IsStarted = false;
			OnStop ();
		}

		public void PerformDestroy ()
		{
			foreach (var fragment in fragmentManager.Fragments)
				fragmentManager.Remove (fragment);
			OnDestroy ();
		}
		public void PerformActivityResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);
	}

	[Flags]
	public enum ActionBarDisplayOptions {
		ShowHome = 2,
		ShowTitle = 8,
		ShowCustom = 16,
	}

	public partial class ActionBar : Java.Lang.Object {
		public ActionBarDisplayOptions DisplayOptions { get; private set; }
		public View CustomView { get; private set; }
		public void SetDisplayOptions (ActionBarDisplayOptions options, ActionBarDisplayOptions mask) => DisplayOptions = (DisplayOptions & ~mask) | (options & mask);
		public void SetCustomView (View view, LayoutParams layoutParams) => CustomView = view;

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams {
			public LayoutParams (int width, int height) : base (width, height)
			{
			}
		}

		public string Title { get; set; }
		public ActionBarNavigationMode NavigationMode { get; set; }
		/// <summary>
		/// Neither this method nor SetDisplayShowTitleEnabled touches DisplayOptions, whereas
		/// Android sets the home-as-up and show-title bits.
		/// </summary>
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) {}
		public void SetDisplayShowTitleEnabled (bool showTitle) {}
	}

	public partial class Service : ContextWrapper {
		public Service ()
		{
		}

		public virtual void OnCreate ()
		{
		}

		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

		public virtual IBinder OnBind (Intent intent) => null;

		public virtual void OnDestroy ()
		{
		}

		/// <summary>
		/// This only posts the notification, and only when GetSystemService gives a
		/// NotificationManager; Android also makes the service a foreground service.
		/// </summary>
		public void StartForeground (int id, Notification notification) => (GetSystemService (NotificationService) as NotificationManager)?.Notify (id, notification);

		/// <summary>
		/// The body is empty, so the service keeps going and OnDestroy is not called, unlike
		/// Android.
		/// </summary>
		public void StopSelf ()
		{
		}
	}

	public abstract partial class IntentService : Service {
		protected IntentService ()
		{
		}

		protected IntentService (string name)
		{
		}

		protected abstract void OnHandleIntent (Intent intent);

		/// <summary>Runs the work that Android would run on the service's worker thread.</summary>
		public void PerformHandleIntent (Intent intent) => OnHandleIntent (intent);
	}

	public enum StartCommandResult {
		StickyCompatibility = 0,
		Sticky = 1,
	}

	[Flags]
	public enum StartCommandFlags {
	}

	public partial class FragmentManager : Java.Lang.Object {
		readonly Activity activity;
		readonly Dictionary<string, Fragment> byTag = new Dictionary<string, Fragment> ();
		readonly Dictionary<int, Fragment> byId = new Dictionary<int, Fragment> ();

		public FragmentManager (Activity activity)
		{
			this.activity = activity;
		}

		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		public Fragment FindFragmentByTag (string tag) => tag != null && byTag.TryGetValue (tag, out var f) ? f : null;

		public Fragment FindFragmentById (int id) => byId.TryGetValue (id, out var f) ? f : null;

		readonly List<Fragment> added = new List<Fragment> ();

		internal IList<Fragment> Fragments => added.ToArray ();

		/// <summary>Attaches the fragment and runs its creation at once, then brings it to the activity's state.</summary>
		internal void Add (int containerViewId, Fragment fragment, string tag)
		{
			fragment.Attach (activity, this, tag, containerViewId);
			if (tag != null)
				byTag [tag] = fragment;
			if (containerViewId != 0)
				byId [containerViewId] = fragment;
			added.Add (fragment);
			fragment.PerformCreate (containerViewId == 0 ? null : activity.FindViewById<ViewGroup> (containerViewId));
			if (activity.IsStarted)
				fragment.OnStart ();
			if (activity.IsResumed)
				fragment.OnResume ();
		}

		/// <summary>Brings the fragment down from the activity's state, then destroys it.</summary>
		internal void Remove (Fragment fragment)
		{
			if (tapping > 0) {
				afterTap.Add (() => Remove (fragment));
				return;
			}
			if (fragment.Tag != null && FindFragmentByTag (fragment.Tag) == fragment)
				byTag.Remove (fragment.Tag);
			if (fragment.Id != 0 && FindFragmentById (fragment.Id) == fragment)
				byId.Remove (fragment.Id);
			if (!added.Contains (fragment))
				return;
			Detach (fragment);
			fragment.PerformDestroy ();
		}

		[ThreadStatic] static int tapping;
		[ThreadStatic] static List<Action> afterTap;

		/// <summary>
		/// Runs a tap's handlers; a fragment removed meanwhile (a dialog dismissed by its button) stays
		/// attached until they are done, as Android runs a committed transaction on the main thread's next turn.
		/// </summary>
		internal static void Tap (Action handlers)
		{
			afterTap = afterTap ?? new List<Action> ();
			tapping++;
			try {
				handlers ();
			} finally {
				tapping--;
			}
			while (tapping == 0 && afterTap.Count > 0) {
				var next = afterTap [0];
				afterTap.RemoveAt (0);
				next ();
			}
		}
	}

	/// <summary>Adds and removes fragments at once (a removal during a tap, once the tap is handled).</summary>
	public partial class FragmentTransaction : Java.Lang.Object {
		readonly FragmentManager manager;

		internal FragmentTransaction (FragmentManager manager)
		{
			this.manager = manager;
		}

		public FragmentTransaction Add (Fragment fragment, string tag) { manager.Add (0, fragment, tag); return this; }

		public FragmentTransaction Add (int containerViewId, Fragment fragment) { manager.Add (containerViewId, fragment, null); return this; }

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) { manager.Add (containerViewId, fragment, tag); return this; }

		public FragmentTransaction Remove (Fragment fragment) { manager.Remove (fragment); return this; }

		/// <summary>
		/// This always returns 0; Android returns the back stack entry's id, or a negative number
		/// when the transaction was not added to the back stack.
		/// </summary>
		public int Commit () => 0;
	}

	public partial class Fragment : Java.Lang.Object {
		public Fragment ()
		{
		}

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Activity Activity { get; private set; }

		public FragmentManager FragmentManager { get; private set; }

		public string Tag { get; private set; }

		public int Id { get; private set; }

		public bool IsAdded => Activity != null;

		/// <summary>
		/// This is the same as IsAdded; Android also requires that the fragment is not hidden and
		/// that its view is attached and shown.
		/// </summary>
		public bool IsVisible => IsAdded;

		public bool IsResumed => Activity?.IsResumed ?? false;

		public bool HasOptionsMenu { get; private set; }

		public View View { get; protected set; }

		public Android.Content.Res.Resources Resources => Activity?.Resources;

		internal void Attach (Activity activity, FragmentManager manager, string tag, int id)
		{
			Activity = activity;
			FragmentManager = manager;
			Tag = tag;
			Id = id;
		}

		internal virtual void PerformCreate (ViewGroup container)
		{
			// Both overloads are called directly, so OnAttach(Activity) runs even when an
			// OnAttach(Context) override skips base; on Android, the base OnAttach(Context) is
			// what calls it.
			OnAttach (Activity);
			OnAttach ((Context) Activity);
			OnCreate (null);
			PerformCreateView (container);
		}

		internal void PerformDestroy ()
		{
			if (View != null)
				OnDestroyView ();
			OnDestroy ();
			OnDetach ();
			Activity = null;
		}

		/// <summary>
		/// This returns the id as decimal text, not the resource string Android would look up.
		/// </summary>
		public string GetString (int resId) => resId.ToString ();

		public void SetHasOptionsMenu (bool hasMenu) => HasOptionsMenu = hasMenu;

		/// <summary>
		/// Once the fragment is detached this does nothing, whereas Android throws when the
		/// fragment is not attached to an activity.
		/// </summary>
		public void StartActivity (Intent intent) => Activity?.StartActivity (intent);

		public virtual void OnAttach (Activity activity)
		{
		}

		public virtual void OnAttach (Context context)
		{
		}

		public virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnViewCreated (View view, Bundle savedInstanceState)
		{
		}

		public virtual void OnActivityCreated (Bundle savedInstanceState)
		{
		}

		public virtual void OnStart ()
		{
		}

		public virtual void OnResume ()
		{
		}

		public virtual void OnPause ()
		{
		}

		public virtual void OnStop ()
		{
		}

		public virtual void OnDestroyView ()
		{
		}

		public virtual void OnDestroy ()
		{
		}

		public virtual void OnDetach ()
		{
		}

		public virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		public virtual void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
		}

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;
	}

	public partial class ListFragment : Fragment {
		public ListFragment ()
		{
		}

		protected ListFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		IListAdapter listAdapter;

		public IListAdapter ListAdapter {
			get => listAdapter;
			set {
				listAdapter = value;
				if (ListView != null)
					ListView.Adapter = value;
			}
		}

		public ListView ListView { get; private set; }

		public bool ListShown { get; private set; } = true;

		public string EmptyText { get; private set; }

		/// <summary>The fragment's view is a plain list; a tapped row reaches OnListItemClick.</summary>
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			ListView = new ListView (Activity) { Adapter = listAdapter };
			ListView.ItemClick += (sender, e) => OnListItemClick (ListView, e.View, e.Position, e.Id);
			return ListView;
		}

		public virtual void OnListItemClick (ListView l, View v, int position, long id)
		{
		}

		public void SetListShown (bool shown) => ListShown = shown;

		public void SetEmptyText (string text) => EmptyText = text;
	}

	/// <summary>
	/// Without a dialog of its own it gets a plain one, its view in it as on Android. It listens to its
	/// dialog as on Android: the dialog's dismissal (a button press, Dismiss) tells OnDismiss once while
	/// attached and removes the fragment.
	/// </summary>
	public partial class DialogFragment : Fragment {
		public DialogFragment ()
		{
		}

		public Dialog Dialog { get; private set; }

		bool dismissed;

		internal override void PerformCreate (ViewGroup container)
		{
			dismissed = false;
			if (!ShowsDialog) {
				base.PerformCreate (container);
				return;
			}
			OnAttach (Activity);
			OnAttach ((Context) Activity);
			OnCreate (null);
			// As on Android, the fragment's view is created after its dialog and, where there is
			// one, becomes the dialog's content.
			Dialog = OnCreateDialog (null) ?? new Dialog (Activity);
			View = OnCreateView (Activity.LayoutInflater, null, null);
			if (View != null) {
				Dialog.SetContentView (View);
				OnViewCreated (View, null);
			}
			var dialog = Dialog;
			dialog.DismissEvent += (sender, e) => Dismissed ();
			OnActivityCreated (null);
			dialog.Show ();
		}

		public bool Cancelable { get; set; } = true;

		public bool ShowsDialog { get; set; } = true;

		public bool Shown { get; private set; }

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => null;

		public virtual void Show (FragmentManager manager, string tag)
		{
			manager?.BeginTransaction ().Add (this, tag).Commit ();
			Shown = true;
		}

		public virtual void Dismiss ()
		{
			Dialog?.Dismiss ();
			Dismissed ();
		}

		void Dismissed ()
		{
			Shown = false;
			if (dismissed || !IsAdded)
				return;
			dismissed = true;
			OnDismiss (Dialog);
			FragmentManager?.BeginTransaction ().Remove (this).Commit ();
		}

		public virtual void OnDismiss (IDialogInterface dialog)
		{
		}
	}

	/// <summary>Shows nothing; it keeps its view, and its dismissal is told once per Show, as on Android.</summary>
	public partial class Dialog : Java.Lang.Object, IDialogInterface {
		View contentView;
		bool open;

		public Dialog (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public bool IsShowing { get; private set; }

		public Window Window { get; } = new Window ();

		public event EventHandler DismissEvent;

		public event EventHandler ShowEvent;

		public virtual void Show ()
		{
			IsShowing = open = true;
			(Context as Activity)?.ShownDialogs.Add (this);
			ShowEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Dismiss ()
		{
			IsShowing = false;
			if (!open)
				return;
			open = false;
			(Context as Activity)?.ShownDialogs.Remove (this);
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public void SetContentView (View view) => contentView = view;

		/// <summary>A view of the dialog's view; null when it has none.</summary>
		public T FindViewById<T> (int id) where T : View => contentView?.FindViewById<T> (id);
	}

	public partial class AlertDialog : Dialog {
		readonly Dictionary<int, Button> buttons = new Dictionary<int, Button> ();
		readonly Dictionary<int, EventHandler<DialogClickEventArgs>> handlers = new Dictionary<int, EventHandler<DialogClickEventArgs>> ();

		protected AlertDialog (Context context) : base (context)
		{
		}

		/// <summary>
		/// The same button for the same DialogButtonType value; a press runs the handler set for it
		/// with that value as Which, then dismisses the dialog, as Android does.
		/// </summary>
		public Button GetButton (int whichButton)
		{
			lock (buttons) {
				if (!buttons.TryGetValue (whichButton, out var button)) {
					buttons [whichButton] = button = new Button (Context);
					button.Click += (sender, e) => {
						handlers.TryGetValue (whichButton, out var handler);
						handler?.Invoke (this, new DialogClickEventArgs (whichButton));
						Dismiss ();
					};
				}
				return button;
			}
		}

		/// <summary>
		/// The message is dropped; Android shows it in the dialog.
		/// </summary>
		public void SetMessage (string message)
		{
		}

		public void SetView (View view) => SetContentView (view);

		/// <summary>Keeps what is set, with the button handlers; Create makes a dialog that shows nothing and runs them when pressed.</summary>
		public partial class Builder : Java.Lang.Object {
			public Builder (Context context)
			{
				Context = context;
			}

			public Context Context { get; }
			public string Title { get; private set; }
			public string Message { get; private set; }
			public View View { get; private set; }
			public bool Cancelable { get; private set; } = true;

			public Builder SetTitle (string title) { Title = title; return this; }
			/// <summary>
			/// The id is kept as decimal text, as SetMessage(int) also does; Android resolves it to
			/// the resource string.
			/// </summary>
			public Builder SetTitle (int titleId) { Title = titleId.ToString (); return this; }
			public Builder SetMessage (string message) { Message = message; return this; }
			public Builder SetMessage (int messageId) { Message = messageId.ToString (); return this; }
			public Builder SetView (View view) { View = view; return this; }
			public Builder SetCancelable (bool cancelable) { Cancelable = cancelable; return this; }
			readonly Dictionary<int, EventHandler<DialogClickEventArgs>> handlers = new Dictionary<int, EventHandler<DialogClickEventArgs>> ();

			Builder Button (DialogButtonType which, EventHandler<DialogClickEventArgs> handler)
			{
				handlers [(int) which] = handler;
				return this;
			}

			/// <summary>
			/// Every Set...Button overload ignores the button text and keeps only the handler, one
			/// per button kind.
			/// </summary>
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Positive, handler);
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Positive, handler);
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Negative, handler);
			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Negative, handler);
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Neutral, handler);
			public Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) => Button (DialogButtonType.Neutral, handler);

			/// <summary>
			/// Title, Message and Cancelable are not passed to the dialog; Android's Create applies
			/// them.
			/// </summary>
			public AlertDialog Create ()
			{
				var dialog = new AlertDialog (Context);
				foreach (var handler in handlers)
					dialog.handlers [handler.Key] = handler.Value;
				if (View != null)
					dialog.SetView (View);
				return dialog;
			}

			public AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}

	public partial class ProgressDialog : AlertDialog {
		public ProgressDialog (Context context) : base (context)
		{
		}
	}

	public partial class Notification : Java.Lang.Object {
		public NotificationFlags Flags { get; set; }

		public PendingIntent ContentIntent { get; set; }
	}

	[Flags]
	public enum NotificationFlags {
		AutoCancel = 16,
	}

	public enum NotificationImportance {
		None = 0,
		Low = 2,
		Default = 3,
	}

	[Flags]
	public enum NotificationDefaults {
		Sound = 1,
		All = -1,
	}

	public sealed partial class NotificationChannel : Java.Lang.Object {
		public NotificationChannel (string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }
		public string Name { get; set; }
		public NotificationImportance Importance { get; set; }
		public Android.Net.Uri Sound { get; private set; }
		public bool LightsEnabled { get; private set; }
		public bool VibrationEnabled { get; private set; }

		public void SetSound (Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) => Sound = sound;
		public void EnableLights (bool lights) => LightsEnabled = lights;
		public void EnableVibration (bool vibration) => VibrationEnabled = vibration;
	}

	/// <summary>Notifications show nothing; what is posted is kept (Android.App.Notifications.cs).</summary>
	public partial class NotificationManager : Java.Lang.Object {
		/// <summary>
		/// The channel is not kept, so nothing later reads its settings; Android registers it.
		/// </summary>
		public void CreateNotificationChannel (NotificationChannel channel)
		{
		}

		public void Notify (int id, Notification notification) => Keep (id, notification);

		public void Cancel (int id) => Drop (id);
	}

	[Flags]
	public enum PendingIntentFlags {
		OneShot = 0x40000000,
		CancelCurrent = 0x10000000,
		UpdateCurrent = 0x08000000,
	}

	public sealed partial class PendingIntent : Java.Lang.Object {
		PendingIntent (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			Context = context;
			RequestCode = requestCode;
			Intent = intent;
			Flags = flags;
		}

		public Context Context { get; }
		public int RequestCode { get; }
		public Intent Intent { get; }
		public PendingIntentFlags Flags { get; }

		public IntentSender IntentSender => new IntentSender ();

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, requestCode, intent, flags);

		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, requestCode, intent, flags);

		/// <summary>
		/// The body is empty, unlike Android, which cancels the pending intent so it can no longer
		/// be sent.
		/// </summary>
		public void Cancel ()
		{
		}
	}

	/// <summary>Keeps the intents added to it; the pending intent opens the last of them.</summary>
	public sealed partial class TaskStackBuilder : Java.Lang.Object {
		readonly Context context;
		readonly List<Intent> intents = new List<Intent> ();

		TaskStackBuilder (Context context)
		{
			this.context = context;
		}

		public static TaskStackBuilder Create (Context context) => new TaskStackBuilder (context);

		public TaskStackBuilder AddNextIntent (Intent nextIntent)
		{
			intents.Add (nextIntent);
			return this;
		}

		public PendingIntent GetPendingIntent (int requestCode, PendingIntentFlags flags) =>
			PendingIntent.GetActivity (context, requestCode, intents.Count == 0 ? null : intents [intents.Count - 1], flags);
	}

	public enum AlarmType {
		RtcWakeup = 0,
		Rtc = 1,
	}

	/// <summary>Alarms are accepted and never fire.</summary>
	public partial class AlarmManager : Java.Lang.Object {
		public void Set (AlarmType type, long triggerAtMillis, PendingIntent operation) => Keep (type, triggerAtMillis, operation);
		public void Cancel (PendingIntent operation) => Drop (operation);
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed partial class ActivityAttribute : Attribute {
		public bool Exported { get; set; }
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public string Theme { get; set; }
		public UiOptions UiOptions { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = false)]
	public sealed partial class ApplicationAttribute : Attribute {
		public Type BackupAgent { get; set; }
		public bool Debuggable { get; set; }
		public string Icon { get; set; }
		public string Logo { get; set; }
		public bool RestoreAnyVersion { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed partial class ServiceAttribute : Attribute {
	}
}
