// Plain stand-in for Android.Views (Mono.Android): View, ViewGroup, LayoutInflater, menus and windows.
// Nothing is drawn: properties keep what is set, events can be raised (PerformClick), and
// FindViewById<T> returns one T per id per root view (or per view looked in before it was added),
// created on first lookup. Inflating a layout makes what the app's layout file declares
// (Android.Views.Layouts.cs), or else an empty FrameLayout; other views are made as they are looked up.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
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
		Center = 17,
	}

	public partial interface IViewParent : IJavaObject {
	}

	public partial class ContextThemeWrapper : ContextWrapper {
		public ContextThemeWrapper ()
		{
		}

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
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

		public virtual int Id { get; set; }

		public virtual Java.Lang.Object Tag { get; set; }

		public virtual ViewStates Visibility { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public virtual bool Selected { get; set; }

		public virtual bool Focusable { get; set; }

		public virtual bool FocusableInTouchMode { get; set; }

		public virtual bool IsFocused { get; protected set; }

		public static View Inflate (Context context, int resource, ViewGroup root) => new LayoutInflater (context).Inflate (resource, root);

		public virtual bool Clickable { get; set; }

		public virtual float Alpha { get; set; } = 1f;

		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

		public virtual string ContentDescription { get; set; }

		public IViewParent Parent { get; internal set; }

		public Android.OS.IBinder WindowToken => null;

		/// <summary>
		/// Only this view's own Visibility is checked, where Android also needs every ancestor
		/// visible and the view attached to a window.
		/// </summary>
		public bool IsShown => Visibility == ViewStates.Visible;

		public event EventHandler Click;

		public event EventHandler<LongClickEventArgs> LongClick;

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
			// The root is the nearest view up the parent chain that already has a lookup map, or
			// else the top View. When the root's own Id matches and it is a T, the root itself is
			// returned. Otherwise ids map to views kept on the root, and an entry of another type
			// is replaced by a new T. That T is made through its public (Context) constructor with
			// the root's context and gets the root as Parent, but it is not added to the root's
			// children, so ChildCount ignores it. Android returns null for an id it cannot find.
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

		public void SetOnClickListener (IOnClickListener l)
		{
			// Each call adds another handler, and null removes none, whereas Android replaces the
			// one listener.
			if (l != null)
				Click += (sender, e) => l.OnClick (this);
		}

		public virtual void AnnounceForAccessibility (string text)
		{
		}

		protected virtual void OnFocusChanged (bool gainFocus, Android.Widget.FocusSearchDirection direction, Rect previouslyFocusedRect)
		{
		}

		public virtual void SetBackgroundColor (Color color)
		{
		}

		public virtual void SetBackgroundResource (int resid)
		{
		}

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
		}

		public virtual bool RequestFocus () => IsFocused = true;

		/// <summary>
		/// IsFocused is left as it is, unlike Android, where the view loses focus; once
		/// RequestFocus sets it, it stays true.
		/// </summary>
		public virtual void ClearFocus ()
		{
		}

		public virtual void Invalidate ()
		{
		}

		public virtual void StartAnimation (Android.Views.Animations.Animation animation)
		{
		}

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
	}

	public sealed partial class WindowInsets : Java.Lang.Object {
	}

	public partial class KeyEvent : Java.Lang.Object {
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
	}

	/// <summary>A contextual action bar; it keeps its title and subtitle and shows nothing.</summary>
	public abstract partial class ActionMode : Java.Lang.Object {
		public virtual string Title { get; set; }
		public virtual string Subtitle { get; set; }
		public abstract MenuInflater MenuInflater { get; }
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
		Del = 67,
		Tab = 61,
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
	}

	public partial class ViewGroup : View, IViewParent {
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context)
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
			// The index is clamped into 0..ChildCount, and a child that already has a parent is
			// not removed from it. Android throws in both cases.
			children.Insert (Math.Max (0, Math.Min (index, children.Count)), child);
			child.Parent = this;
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
		}
	}

	/// <summary>Inflating gives the layout file's views, or an empty FrameLayout (or the root it is attached to); other views are made on lookup.</summary>
	public partial class LayoutInflater : Java.Lang.Object {
		public LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot) => Inflate (resource, root, attachToRoot, null);

		/// <summary>Inflates the layout; the fragments it declares are added to the list, when one is given.</summary>
		internal View Inflate (int resource, ViewGroup root, bool attachToRoot, IList<KeyValuePair<int, Type>> fragments)
		{
			var context = root?.Context ?? Context;
			// The fallback FrameLayout takes the layout's resource number as its Id.
			var view = FromLayoutFile (resource, context, fragments) ?? new Android.Widget.FrameLayout (context) { Id = resource };
			if (attachToRoot && root != null) {
				root.AddView (view);
				return root;
			}
			return view;
		}
	}

	public partial interface IMenu : IJavaObject {
		IMenuItem FindItem (int id);
	}

	public partial interface IMenuItem : IJavaObject {
		int ItemId { get; }
		bool IsEnabled { get; }
		IMenuItem SetVisible (bool visible);
		IMenuItem SetEnabled (bool enabled);
		Android.Graphics.Drawables.Drawable Icon { get; set; }
	}

	public partial class MenuItem : Java.Lang.Object, IMenuItem {
		public MenuItem (int itemId)
		{
			ItemId = itemId;
		}

		public int ItemId { get; }
		public bool IsVisible { get; private set; } = true;
		public bool IsEnabled { get; private set; } = true;
		public Android.Graphics.Drawables.Drawable Icon { get; set; }

		public IMenuItem SetVisible (bool visible) { IsVisible = visible; return this; }
		public IMenuItem SetEnabled (bool enabled) { IsEnabled = enabled; return this; }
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
	}

	[Flags]
	public enum WindowManagerFlags {
		NotFocusable = 8,
		AltFocusableIm = 131072,
	}

	[Flags]
	public enum SoftInput {
		StateUnspecified = 0,
		StateAlwaysHidden = 3,
		StateAlwaysVisible = 5,
		AdjustUnspecified = 0,
	}

	public partial class Window : Java.Lang.Object {
		public void ClearFlags (WindowManagerFlags flags)
		{
		}

		public void SetSoftInputMode (SoftInput mode)
		{
		}

		public bool RequestFeature (WindowFeatures featureId) => true;
	}
}
