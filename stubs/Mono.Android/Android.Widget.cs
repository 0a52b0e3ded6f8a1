// Plain stand-in for Android.Widget (Mono.Android): text views, buttons, lists, spinners, switchers,
// adapters and toasts. Nothing is drawn: properties keep what is set, events can be raised, adapters
// hold their items, and toasts show nothing.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget {

	public partial class TextView : View {
		public TextView (Context context) : base (context)
		{
		}

		public TextView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		string text = "";

		public virtual string Text {
			get => text;
			set {
				var old = text;
				text = value ?? "";
				// AfterTextChanged is never raised here, unlike Android, which raises it after
				// each change.
				TextChanged?.Invoke (this, new Android.Text.TextChangedEventArgs (text, 0, old.Length, text.Length));
			}
		}

		public virtual Java.Lang.ICharSequence TextFormatted { get; set; }

		public virtual Color CurrentTextColor { get; private set; }

		public virtual GravityFlags Gravity { get; set; }

		public virtual Android.Text.InputTypes InputType { get; set; }

		public virtual float TextSize { get; set; }

		public virtual PaintFlags PaintFlags { get; set; }

		public virtual int LineHeight => 0;

		public virtual void SetMinHeight (int minHeight)
		{
		}

		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

		public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;

		public event EventHandler<EditorActionEventArgs> EditorAction;

		public void SetText (Java.Lang.ICharSequence text, BufferType type)
		{
			TextFormatted = text;
			Text = text?.ToString ();
		}

		public virtual void SetTextColor (Color color) => CurrentTextColor = color;

		public virtual void SetTextColor (Android.Content.Res.ColorStateList colors)
		{
		}

		public virtual void SetTextAppearance (Context context, int resId)
		{
		}

		/// <summary>
		/// The unit is ignored and the size is stored as given, where Android converts it to
		/// pixels.
		/// </summary>
		public virtual void SetTextSize (ComplexUnitType unit, float size) => TextSize = size;

		public void Append (string text) => Text += text;

		public partial class EditorActionEventArgs : EventArgs {
			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
		}

		public enum BufferType {
			Normal = 0,
			Spannable = 1,
		}
	}

	public partial class EditText : TextView {
		public EditText (Context context) : base (context)
		{
		}

		public EditText (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public void SetSelection (int index)
		{
		}
	}

	public partial class AutoCompleteTextView : EditText {
		public AutoCompleteTextView (Context context) : base (context)
		{
		}

		public IListAdapter Adapter { get; set; }
	}

	public partial class Button : TextView {
		public Button (Context context) : base (context)
		{
		}
	}

	public abstract partial class CompoundButton : Button {
		protected CompoundButton (Context context) : base (context)
		{
		}

		bool isChecked;

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public void Toggle () => Checked = !Checked;

		public partial class CheckedChangeEventArgs : EventArgs {
			public CheckedChangeEventArgs (bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; }
		}
	}

	public partial class CheckBox : CompoundButton {
		public CheckBox (Context context) : base (context)
		{
		}
	}

	public partial class RadioButton : CompoundButton {
		public RadioButton (Context context) : base (context)
		{
		}
	}

	public partial class Switch : CompoundButton {
		public Switch (Context context) : base (context)
		{
		}
	}

	public partial class ImageView : View {
		public ImageView (Context context) : base (context)
		{
		}
	}

	public partial class ImageButton : ImageView {
		public ImageButton (Context context) : base (context)
		{
		}
	}

	public partial class ProgressBar : View {
		public ProgressBar (Context context) : base (context)
		{
		}

		public virtual int Progress { get; set; }
	}

	public partial class SeekBar : ProgressBar {
		public SeekBar (Context context) : base (context)
		{
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;

		public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;

		public override int Progress {
			get => base.Progress;
			set {
				base.Progress = value;
				// ProgressChanged is raised on every set, even with an unchanged value, and
				// FromUser is always false. The value is also not clamped to 0..max, whereas
				// Android clamps it and notifies only on a change.
				ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (this, value, false));
			}
		}

		public partial class ProgressChangedEventArgs : EventArgs {
			public ProgressChangedEventArgs (SeekBar seekBar, int progress, bool fromUser)
			{
				SeekBar = seekBar;
				Progress = progress;
				FromUser = fromUser;
			}

			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}

		public partial class StartTrackingTouchEventArgs : EventArgs {
			public StartTrackingTouchEventArgs (SeekBar seekBar)
			{
				SeekBar = seekBar;
			}

			public SeekBar SeekBar { get; }
		}

		public partial class StopTrackingTouchEventArgs : EventArgs {
			public StopTrackingTouchEventArgs (SeekBar seekBar)
			{
				SeekBar = seekBar;
			}

			public SeekBar SeekBar { get; }
		}
	}

	public partial class CheckedTextView : TextView {
		public CheckedTextView (Context context) : base (context)
		{
		}

		public virtual bool Checked { get; set; }

		public void Toggle () => Checked = !Checked;
	}

	/// <summary>Keeps what is set on each view id; nothing is drawn.</summary>
	public partial class RemoteViews : Java.Lang.Object {
		readonly Dictionary<int, string> texts = new Dictionary<int, string> ();
		readonly Dictionary<int, ViewStates> visibilities = new Dictionary<int, ViewStates> ();
		readonly Dictionary<int, Android.App.PendingIntent> clicks = new Dictionary<int, Android.App.PendingIntent> ();

		public RemoteViews (string packageName, int layoutId)
		{
			Package = packageName;
			LayoutId = layoutId;
		}

		public string Package { get; }
		public int LayoutId { get; }

		/// <summary>
		/// These getters exist only here. An id that was never set gives null text, Visible and no
		/// intent.
		/// </summary>
		public string GetText (int viewId) => texts.TryGetValue (viewId, out var t) ? t : null;
		public ViewStates GetVisibility (int viewId) => visibilities.TryGetValue (viewId, out var v) ? v : ViewStates.Visible;
		public Android.App.PendingIntent GetOnClickPendingIntent (int viewId) => clicks.TryGetValue (viewId, out var p) ? p : null;

		public void SetTextViewText (int viewId, string text) => texts [viewId] = text;
		public void SetViewVisibility (int viewId, ViewStates visibility) => visibilities [viewId] = visibility;
		public void SetOnClickPendingIntent (int viewId, Android.App.PendingIntent pendingIntent) => clicks [viewId] = pendingIntent;
		public void SetProgressBar (int viewId, int max, int progress, bool indeterminate) {}
	}

	public partial class FrameLayout : ViewGroup {
		public FrameLayout (Context context) : base (context)
		{
		}
	}

	public partial class LinearLayout : ViewGroup {
		public LinearLayout (Context context) : base (context)
		{
		}
	}

	public partial class RelativeLayout : ViewGroup {
		public RelativeLayout (Context context) : base (context)
		{
		}

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams {
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public void AddRule (LayoutRules verb)
			{
			}
		}
	}

	public enum LayoutRules {
		LeftOf = 0,
		CenterInParent = 13,
	}

	public partial class ScrollView : FrameLayout {
		public ScrollView (Context context) : base (context)
		{
		}

		public void FullScroll (FocusSearchDirection direction)
		{
		}
	}

	public enum FocusSearchDirection {
		Down = 130,
	}

	public partial class RadioGroup : LinearLayout {
		public RadioGroup (Context context) : base (context)
		{
		}

		int checkedId = -1;

		public int CheckedRadioButtonId => checkedId;

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public void Check (int id)
		{
			// No RadioButton's Checked changes, and CheckedChange is raised even when the id is
			// already checked. Android updates the buttons and skips a repeated id.
			checkedId = id;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (id));
		}

		public partial class CheckedChangeEventArgs : EventArgs {
			public CheckedChangeEventArgs (int checkedId)
			{
				CheckedId = checkedId;
			}

			public int CheckedId { get; }
		}
	}

	public partial class ViewAnimator : FrameLayout {
		public ViewAnimator (Context context) : base (context)
		{
		}

		public virtual int DisplayedChild { get; set; }

		public View CurrentView => GetChildAt (DisplayedChild);

		public Android.Views.Animations.Animation InAnimation { get; set; }

		public Android.Views.Animations.Animation OutAnimation { get; set; }

		public void SetAnimateFirstView (bool animate)
		{
		}

		/// <summary>
		/// With 2 children, 1 moves to 0; with none it stays 0. Setting DisplayedChild directly is
		/// not range-checked here, unlike Android, which wraps it, so an out-of-range value makes
		/// CurrentView null.
		/// </summary>
		public virtual void ShowNext () => DisplayedChild = ChildCount == 0 ? 0 : (DisplayedChild + 1) % ChildCount;
	}

	public partial class ViewSwitcher : ViewAnimator {
		public ViewSwitcher (Context context) : base (context)
		{
		}

		public View NextView => GetChildAt ((DisplayedChild + 1) % Math.Max (1, ChildCount));

		/// <summary>Makes the two child views at once, as the switcher needs them.</summary>
		public void SetFactory (IViewFactory factory)
		{
			// Existing children are removed first, so the switcher holds exactly the two new
			// views; Android adds them without removing any.
			RemoveAllViews ();
			AddView (factory.MakeView ());
			AddView (factory.MakeView ());
		}

		public partial interface IViewFactory : IJavaObject {
			View MakeView ();
		}
	}

	public partial class TextSwitcher : ViewSwitcher {
		public TextSwitcher (Context context) : base (context)
		{
		}

		public void SetText (string text)
		{
			ShowNext ();
			if (CurrentView is TextView view)
				view.Text = text;
		}

		public void SetCurrentText (string text)
		{
			if (CurrentView is TextView view)
				view.Text = text;
		}
	}

	public enum ToastLength {
		Short = 0,
		Long = 1,
	}

	/// <summary>Shows nothing; the last text made is kept.</summary>
	public partial class Toast : Java.Lang.Object {
		Toast (string text)
		{
			Text = text;
		}

		public string Text { get; }

		public static string LastText { get; private set; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);

		/// <summary>
		/// The toast's text is the resource number as digits, not the string resource.
		/// </summary>
		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast (resId.ToString ());

		public static Toast MakeText (Context context, Java.Lang.ICharSequence text, ToastLength duration) => new Toast (text?.ToString ());

		/// <summary>
		/// LastText exists only here and keeps the text of the last toast shown.
		/// </summary>
		public void Show () => LastText = Text;
	}

	public partial interface IAdapter : IJavaObject {
		int Count { get; }
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public partial interface IListAdapter : IAdapter {
	}

	public partial interface ISpinnerAdapter : IAdapter {
	}

	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter {
		protected BaseAdapter ()
		{
		}

		public abstract int Count { get; }

		public virtual bool HasStableIds => false;

		public virtual int ViewTypeCount => 1;

		public abstract long GetItemId (int position);

		public virtual int GetItemViewType (int position) => 0;

		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent) => GetView (position, convertView, parent);

		public virtual bool IsEnabled (int position) => true;

		public virtual bool AreAllItemsEnabled () => true;

		public event EventHandler DataSetChanged;

		public virtual void NotifyDataSetChanged () => DataSetChanged?.Invoke (this, EventArgs.Empty);

		public virtual void NotifyDataSetInvalidated ()
		{
		}
	}

	public abstract partial class BaseAdapter<T> : BaseAdapter {
		protected BaseAdapter ()
		{
		}

		public abstract T this [int position] { get; }
	}

	/// <summary>Holds its items; each row is a TextView showing the item's text.</summary>
	public partial class ArrayAdapter<T> : BaseAdapter<T> {
		readonly List<T> items;

		public ArrayAdapter (Context context, int textViewResourceId, T [] objects)
			: this (context, textViewResourceId, new List<T> (objects ?? new T [0]))
		{
		}

		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects)
		{
			Context = context;
			items = objects is List<T> list ? list : new List<T> (objects ?? new T [0]);
		}

		public Context Context { get; }

		public override int Count => items.Count;

		public override T this [int position] => items [position];

		public override long GetItemId (int position) => position;

		public int GetPosition (T item) => items.IndexOf (item);

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// The textViewResourceId is not used: each row is a plain TextView showing the item's
			// ToString, or empty for null.
			var view = convertView as TextView ?? new TextView (Context);
			view.Text = items [position]?.ToString ();
			return view;
		}

		public void SetDropDownViewResource (int resource)
		{
		}
	}

	public abstract partial class AdapterView : ViewGroup {
		protected AdapterView (Context context) : base (context)
		{
		}

		public const int InvalidPosition = -1;

		public virtual int SelectedItemPosition { get; private set; } = InvalidPosition;

		public View EmptyView { get; set; }

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public virtual void SetSelection (int position, bool animate) => SetSelection (position);

		public virtual void SetSelection (int position)
		{
			// ItemSelected is raised at once on every call, with a null view and the position as
			// id, whereas Android notifies later and only on a change.
			SelectedItemPosition = position;
			ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, null, position, position));
		}

		/// <summary>Raises ItemClick as a tap on the row would.</summary>
		public bool PerformItemClick (View view, int position, long id)
		{
			var itemClick = ItemClick;
			itemClick?.Invoke (this, new ItemClickEventArgs (this, view, position, id));
			return itemClick != null;
		}

		public partial class ItemClickEventArgs : EventArgs {
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public partial class ItemSelectedEventArgs : EventArgs {
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter {
		protected AdapterView (Context context) : base (context)
		{
		}

		public abstract T Adapter { get; set; }
	}

	public abstract partial class AbsListView : AdapterView<IListAdapter> {
		protected AbsListView (Context context) : base (context)
		{
		}

		public override IListAdapter Adapter { get; set; }

		public ChoiceMode ChoiceMode { get; set; }

		public int CheckedItemPosition { get; private set; } = InvalidPosition;

		public int FirstVisiblePosition => 0;

		public bool IsItemChecked (int position) => checkedPositions.Contains (position);

		readonly HashSet<int> checkedPositions = new HashSet<int> ();

		public void SetItemChecked (int position, bool value)
		{
			// ChoiceMode is not read: any position can be checked and several stay checked
			// together, with CheckedItemPosition set to the last one. Android does nothing in
			// ChoiceMode None and keeps one position in single choice.
			if (value) {
				CheckedItemPosition = position;
				checkedPositions.Add (position);
			} else {
				checkedPositions.Remove (position);
				if (CheckedItemPosition == position)
					CheckedItemPosition = InvalidPosition;
			}
		}

		public void SetMultiChoiceModeListener (IMultiChoiceModeListener listener)
		{
		}

		public partial interface IMultiChoiceModeListener : IJavaObject {
		}
	}

	public enum ChoiceMode {
		None = 0,
		MultipleModal = 3,
	}

	public partial class ListView : AbsListView {
		public ListView (Context context) : base (context)
		{
		}

		public void AddFooterView (View v, Java.Lang.Object data, bool isSelectable)
		{
		}
	}

	public abstract partial class AbsSpinner : AdapterView<ISpinnerAdapter> {
		protected AbsSpinner (Context context) : base (context)
		{
		}

		public override ISpinnerAdapter Adapter { get; set; }

		public int Count => Adapter?.Count ?? 0;
	}

	public partial class Spinner : AbsSpinner {
		public Spinner (Context context) : base (context)
		{
		}
	}

	public partial class DatePicker : FrameLayout {
		public DatePicker (Context context) : base (context)
		{
		}

		public int Year { get; private set; }
		public int Month { get; private set; }
		public int DayOfMonth { get; private set; }

		public void UpdateDate (int year, int month, int dayOfMonth)
		{
			Year = year;
			Month = month;
			DayOfMonth = dayOfMonth;
		}
	}
}
