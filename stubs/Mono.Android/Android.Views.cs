// Plain stand-in for Android.Views (Mono.Android): View, ViewGroup, LayoutInflater, menus and windows.
// Nothing is drawn: properties keep what is set, events can be raised (PerformClick), and
// FindViewById<T> returns one T per id per root view (or per view looked in before it was added),
// created on first lookup. Inflating a layout makes what the app's layout file declares
// (Android.Views.Layouts.cs), or else an empty FrameLayout; other views are made as they are looked up.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views {

	public enum ViewStates {
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum GravityFlags {
		NoGravity = 0,
		Left = 3,
		Right = 5,
		Top = 48,
		Bottom = 80,
		CenterVertical = 16,
		CenterHorizontal = 1,
		Center = 17,
		FillHorizontal = 7,
		FillVertical = 112,
		Fill = 119,
		Start = 8388611,
		End = 8388613,
	}

	public partial interface IViewParent : IJavaObject {
	}

	public partial class ContextThemeWrapper : ContextWrapper {
		public ContextThemeWrapper ()
		{
		}

		public ContextThemeWrapper (Context @base, int themeResId) : base (@base)
		{
		}

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual void SetTheme (int resid)
		{
		}
	}

	public partial class View : Java.Lang.Object {
		Dictionary<int, View> lookedUp;

		public View (Context context)
		{
			Context = context;
		}

		public View (Context context, IAttributeSet attrs) : this (context)
		{
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context)
		{
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Context Context { get; }

		public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;

		public virtual int Id { get; set; }

		public virtual Java.Lang.Object Tag { get; set; }

		public virtual ViewStates Visibility { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public virtual bool Selected { get; set; }

		public virtual bool Activated { get; set; }

		public virtual bool Focusable { get; set; }

		public virtual bool FocusableInTouchMode { get; set; }

		public virtual bool IsFocused { get; protected set; }

		public static View Inflate (Context context, int resource, ViewGroup root) => new LayoutInflater (context).Inflate (resource, root);

		public virtual bool Clickable { get; set; }

		public virtual bool LongClickable { get; set; }

		public virtual float Alpha { get; set; } = 1f;

		public virtual float TranslationX { get; set; }

		public virtual float TranslationY { get; set; }

		public virtual int Width { get; set; }

		public virtual int Height { get; set; }

		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

		public virtual Drawable Background { get; set; }

		public virtual string ContentDescription { get; set; }

		public IViewParent Parent { get; internal set; }

		public Android.OS.IBinder WindowToken => null;

		public View RootView {
			get {
				var view = this;
				while (view.Parent is View parent)
					view = parent;
				return view;
			}
		}

		public bool IsShown => Visibility == ViewStates.Visible;

		public event EventHandler Click;

		public event EventHandler<LongClickEventArgs> LongClick;

		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public event EventHandler<TouchEventArgs> Touch;

		/// <summary>Raises Click as a tap would; false when nothing listens.</summary>
		public virtual bool PerformClick ()
		{
			var click = Click;
			Android.App.FragmentManager.Tap (() => click?.Invoke (this, EventArgs.Empty));
			return click != null;
		}

		public virtual bool PerformLongClick ()
		{
			var longClick = LongClick;
			longClick?.Invoke (this, new LongClickEventArgs (true));
			return longClick != null;
		}

		/// <summary>
		/// One T per id under this view's root, made on first lookup; a view that was looked in
		/// before it was added (an inflated row) keeps its own views.
		/// </summary>
		public T FindViewById<T> (int id) where T : View
		{
			var root = this;
			while (root.lookedUp == null && root.Parent is View parent)
				root = parent;
			if (root.Id == id && root is T self)
				return self;
			var map = root.lookedUp ?? (root.lookedUp = new Dictionary<int, View> ());
			lock (map) {
				if (map.TryGetValue (id, out var existing) && existing is T found)
					return found;
				var created = (T) Activator.CreateInstance (typeof (T), root.Context);
				created.Id = id;
				created.Parent = root as ViewGroup;
				map [id] = created;
				return created;
			}
		}

		public View FindViewById (int id) => FindViewById<View> (id);

		public View FindViewWithTag (Java.Lang.Object tag) => null;

		public void SetOnClickListener (IOnClickListener l)
		{
			if (l != null)
				Click += (sender, e) => l.OnClick (this);
		}

		public void SetOnLongClickListener (IOnLongClickListener l)
		{
		}

		public void SetOnTouchListener (IOnTouchListener l)
		{
		}

		public virtual void AnnounceForAccessibility (string text)
		{
		}

		protected virtual void OnFocusChanged (bool gainFocus, Android.Widget.FocusSearchDirection direction, Rect previouslyFocusedRect)
		{
		}

		public bool Post (Action action)
		{
			action ();
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis) => new Handler ().PostDelayed (action, delayMillis);

		public virtual void SetBackgroundColor (Color color)
		{
		}

		public virtual void SetBackgroundResource (int resid)
		{
		}

		public void SetBackgroundDrawable (Drawable background) => Background = background;

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
		}

		public virtual void SetMinimumHeight (int minHeight)
		{
		}

		public virtual bool RequestFocus () => IsFocused = true;

		public virtual void ClearFocus ()
		{
		}

		public virtual void Invalidate ()
		{
		}

		public virtual void RequestLayout ()
		{
		}

		public virtual void StartAnimation (Android.Views.Animations.Animation animation)
		{
		}

		public virtual void ClearAnimation ()
		{
		}

		public virtual ViewPropertyAnimator Animate () => new ViewPropertyAnimator ();

		public void SetOnApplyWindowInsetsListener (IOnApplyWindowInsetsListener listener)
		{
		}

		public partial interface IOnClickListener : IJavaObject {
			void OnClick (View v);
		}

		public partial interface IOnKeyListener : IJavaObject {
			bool OnKey (View v, Keycode keyCode, KeyEvent e);
		}

		public void SetOnKeyListener (IOnKeyListener l)
		{
		}

		public partial interface IOnLongClickListener : IJavaObject {
			bool OnLongClick (View v);
		}

		public partial interface IOnTouchListener : IJavaObject {
			bool OnTouch (View v, MotionEvent e);
		}

		public partial interface IOnApplyWindowInsetsListener : IJavaObject {
			WindowInsets OnApplyWindowInsets (View v, WindowInsets insets);
		}

		public partial class LongClickEventArgs : EventArgs {
			public LongClickEventArgs (bool handled)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public partial class FocusChangeEventArgs : EventArgs {
			public FocusChangeEventArgs (bool hasFocus)
			{
				HasFocus = hasFocus;
			}

			public bool HasFocus { get; }
		}

		public partial class TouchEventArgs : EventArgs {
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public MotionEvent Event { get; }
		}
	}

	public partial class ViewPropertyAnimator : Java.Lang.Object {
		public ViewPropertyAnimator Alpha (float value) => this;
		public ViewPropertyAnimator TranslationX (float value) => this;
		public ViewPropertyAnimator TranslationY (float value) => this;
		public ViewPropertyAnimator SetDuration (long duration) => this;
		public void Start () {}
		public void Cancel () {}
	}

	public sealed partial class WindowInsets : Java.Lang.Object {
		public int SystemWindowInsetTop => 0;
		public int SystemWindowInsetBottom => 0;
		public int SystemWindowInsetLeft => 0;
		public int SystemWindowInsetRight => 0;
	}

	public sealed partial class MotionEvent : Java.Lang.Object {
		public MotionEventActions Action { get; set; }
		public float GetX () => 0f;
		public float GetY () => 0f;
	}

	public enum MotionEventActions {
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public partial class KeyEvent : Java.Lang.Object {
		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; set; }

		public Keycode KeyCode { get; set; }
	}

	/// <summary>No key map is loaded: no character maps to key events.</summary>
	public partial class KeyCharacterMap : Java.Lang.Object {
		public const int VirtualKeyboard = -1;

		public static KeyCharacterMap Load (int deviceId) => new KeyCharacterMap ();

		public KeyEvent [] GetEvents (char [] chars) => null;
	}

	public enum KeyEventActions {
		Down = 0,
		Up = 1,
		Multiple = 2,
	}

	/// <summary>A contextual action bar; it keeps its title and subtitle and shows nothing.</summary>
	public abstract partial class ActionMode : Java.Lang.Object {
		public virtual string Title { get; set; }
		public virtual string Subtitle { get; set; }
		public virtual Java.Lang.Object Tag { get; set; }
		public abstract MenuInflater MenuInflater { get; }
		public abstract IMenu Menu { get; }
		public abstract void Finish ();
		public abstract void Invalidate ();

		public partial interface ICallback : IJavaObject {
			bool OnActionItemClicked (ActionMode mode, IMenuItem item);
			bool OnCreateActionMode (ActionMode mode, IMenu menu);
			void OnDestroyActionMode (ActionMode mode);
			bool OnPrepareActionMode (ActionMode mode, IMenu menu);
		}
	}

	public enum Keycode {
		Back = 4,
		Escape = 111,
		Enter = 66,
		Menu = 82,
		Del = 67,
		Tab = 61,
		Space = 62,
		Num0 = 7,
		Num1 = 8,
		Num2 = 9,
		Num3 = 10,
		Num4 = 11,
		Num5 = 12,
		Num6 = 13,
		Num7 = 14,
		Num8 = 15,
		Num9 = 16,
		Numpad0 = 144,
		Numpad9 = 153,
		A = 29,
		P = 44,
	}

	public partial class ViewGroup : View, IViewParent {
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context)
		{
		}

		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public virtual void AddView (View child)
		{
			children.Add (child);
			child.Parent = this;
		}

		public virtual void AddView (View child, int index)
		{
			children.Insert (Math.Max (0, Math.Min (index, children.Count)), child);
			child.Parent = this;
		}

		public virtual void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView (child);
		}

		public virtual void RemoveView (View view)
		{
			if (children.Remove (view))
				view.Parent = null;
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var child in children)
				child.Parent = null;
			children.Clear ();
		}

		public partial class LayoutParams : Java.Lang.Object {
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}

		public partial class MarginLayoutParams : LayoutParams {
			public MarginLayoutParams (int width, int height) : base (width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}

	/// <summary>Inflating gives the layout file's views, or an empty FrameLayout (or the root it is attached to); other views are made on lookup.</summary>
	public partial class LayoutInflater : Java.Lang.Object {
		public LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot) => Inflate (resource, root, attachToRoot, null);

		/// <summary>Inflates the layout; the fragments it declares are added to the list, when one is given.</summary>
		internal View Inflate (int resource, ViewGroup root, bool attachToRoot, IList<KeyValuePair<int, Type>> fragments)
		{
			var context = root?.Context ?? Context;
			var view = FromLayoutFile (resource, context, fragments) ?? new Android.Widget.FrameLayout (context) { Id = resource };
			if (attachToRoot && root != null) {
				root.AddView (view);
				return root;
			}
			return view;
		}
	}

	public partial interface IMenu : IJavaObject {
		IMenuItem Add (int groupId, int itemId, int order, string title);
		IMenuItem Add (string title);
		IMenuItem FindItem (int id);
		int Size ();
		IMenuItem GetItem (int index);
		void Clear ();
		void RemoveItem (int id);
	}

	public partial interface IMenuItem : IJavaObject {
		int ItemId { get; }
		string TitleFormatted { get; }
		bool IsVisible { get; }
		bool IsEnabled { get; }
		bool IsChecked { get; }
		IMenuItem SetVisible (bool visible);
		IMenuItem SetEnabled (bool enabled);
		IMenuItem SetChecked (bool @checked);
		IMenuItem SetTitle (string title);
		IMenuItem SetTitle (int title);
		IMenuItem SetIcon (int iconRes);
		IMenuItem SetShowAsAction (ShowAsAction actionEnum);
		IMenuItem SetActionView (View view);
		View ActionView { get; }
		Android.Graphics.Drawables.Drawable Icon { get; set; }
	}

	[Flags]
	public enum ShowAsAction {
		Never = 0,
		IfRoom = 1,
		Always = 2,
		WithText = 4,
		CollapseActionView = 8,
	}

	/// <summary>Keeps the items added to it; inflating a menu resource adds nothing.</summary>
	public partial class Menu : Java.Lang.Object, IMenu {
		readonly List<MenuItem> items = new List<MenuItem> ();

		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem (itemId) { Title = title };
			items.Add (item);
			return item;
		}

		public IMenuItem Add (string title) => Add (0, 0, 0, title);

		public IMenuItem FindItem (int id) => items.Find (i => i.ItemId == id);

		public int Size () => items.Count;

		public IMenuItem GetItem (int index) => items [index];

		public void Clear () => items.Clear ();

		public void RemoveItem (int id) => items.RemoveAll (i => i.ItemId == id);
	}

	public partial class MenuItem : Java.Lang.Object, IMenuItem {
		public MenuItem (int itemId)
		{
			ItemId = itemId;
		}

		public int ItemId { get; }
		public string Title { get; set; }
		public string TitleFormatted => Title;
		public bool IsVisible { get; private set; } = true;
		public bool IsEnabled { get; private set; } = true;
		public bool IsChecked { get; private set; }
		public View ActionView { get; private set; }
		public Android.Graphics.Drawables.Drawable Icon { get; set; }

		public IMenuItem SetVisible (bool visible) { IsVisible = visible; return this; }
		public IMenuItem SetEnabled (bool enabled) { IsEnabled = enabled; return this; }
		public IMenuItem SetChecked (bool @checked) { IsChecked = @checked; return this; }
		public IMenuItem SetTitle (string title) { Title = title; return this; }
		public IMenuItem SetTitle (int title) { Title = title.ToString (); return this; }
		public IMenuItem SetIcon (int iconRes) => this;
		public IMenuItem SetShowAsAction (ShowAsAction actionEnum) => this;
		public IMenuItem SetActionView (View view) { ActionView = view; return this; }
	}

	public partial class MenuInflater : Java.Lang.Object {
		public MenuInflater (Context context)
		{
		}

		public void Inflate (int menuRes, IMenu menu)
		{
		}
	}

	public enum WindowFeatures {
		OptionsPanel = 0,
		NoTitle = 1,
		Progress = 2,
		ActionBar = 8,
	}

	[Flags]
	public enum WindowManagerFlags {
		NotFocusable = 8,
		AltFocusableIm = 131072,
		KeepScreenOn = 128,
		Fullscreen = 1024,
		DrawsSystemBarBackgrounds = -2147483648,
	}

	[Flags]
	public enum SoftInput {
		StateUnspecified = 0,
		StateUnchanged = 1,
		StateHidden = 2,
		StateAlwaysHidden = 3,
		StateVisible = 4,
		StateAlwaysVisible = 5,
		AdjustUnspecified = 0,
		AdjustResize = 16,
		AdjustPan = 32,
		AdjustNothing = 48,
	}

	public partial class Window : Java.Lang.Object {
		public View DecorView { get; set; }

		public void AddFlags (WindowManagerFlags flags)
		{
		}

		public void ClearFlags (WindowManagerFlags flags)
		{
		}

		public void SetSoftInputMode (SoftInput mode)
		{
		}

		public bool RequestFeature (WindowFeatures featureId) => true;

		public void SetStatusBarColor (Color color)
		{
		}

		public void SetLayout (int width, int height)
		{
		}
	}
}
