// Plain stand-in for the Android support library (Android.Support.V4.App, .V4.Content and friends).
// There is no system behind it: permission checks go to the context (which answers Denied), permission
// requests and notifications show nothing, and a foreground service start is recorded like any other.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Support.V4.App {

	public partial class ActivityCompat : Android.Support.V4.Content.ContextCompat {
		public static void RequestPermissions (Activity activity, string [] permissions, int requestCode) => activity.RequestPermissions (permissions, requestCode);

		public static bool ShouldShowRequestPermissionRationale (Activity activity, string permission) => activity.ShouldShowRequestPermissionRationale (permission);

		public static void FinishAffinity (Activity activity) => activity.Finish ();
	}

	/// <summary>Keeps what is set on its builder; Build gives a notification that shows nothing.</summary>
	public partial class NotificationCompat : Java.Lang.Object {
		public const int PriorityDefault = 0;
		public const int PriorityLow = -1;
		public const int PriorityMin = -2;
		public const int PriorityHigh = 1;
		public const int PriorityMax = 2;
		public const int VisibilityPublic = 1;
		public const int VisibilityPrivate = 0;
		public const string CategoryService = "service";
		public const string CategoryAlarm = "alarm";
		public const string CategoryReminder = "reminder";

		public partial class Builder : Java.Lang.Object {
			public Builder (Context context)
			{
				Context = context;
			}

			public Builder (Context context, string channelId) : this (context)
			{
				ChannelId = channelId;
			}

			public Context Context { get; }
			public string ChannelId { get; private set; }
			public string ContentTitle { get; private set; }
			public string ContentText { get; private set; }
			public PendingIntent ContentIntent { get; private set; }
			public bool Ongoing { get; private set; }

			public Builder SetChannelId (string channelId) { ChannelId = channelId; return this; }
			public Builder SetContentTitle (string title) { ContentTitle = title; return this; }
			public Builder SetContentTitle (Java.Lang.ICharSequence title) { ContentTitle = title?.ToString (); return this; }
			public Builder SetContentText (string text) { ContentText = text; return this; }
			public Builder SetContentText (Java.Lang.ICharSequence text) { ContentText = text?.ToString (); return this; }
			public Builder SetContentIntent (PendingIntent intent) { ContentIntent = intent; return this; }
			public Builder SetOngoing (bool ongoing) { Ongoing = ongoing; return this; }
			public Builder SetSmallIcon (int icon) => this;
			public Builder SetLargeIcon (Bitmap icon) => this;
			public Builder SetAutoCancel (bool autoCancel) => this;
			public Builder SetPriority (int priority) => this;
			public Builder SetVisibility (int visibility) => this;
			public Builder SetCategory (string category) => this;
			public Builder SetColor (int argb) => this;
			public Builder SetWhen (long when) => this;
			public Builder SetShowWhen (bool show) => this;
			public Builder SetUsesChronometer (bool b) => this;
			public Builder SetOnlyAlertOnce (bool onlyAlertOnce) => this;
			public Builder SetSound (Android.Net.Uri sound) => this;
			public Builder SetVibrate (long [] pattern) => this;
			public Builder SetDefaults (int defaults) => this;
			public Builder SetTicker (string tickerText) => this;
			public Builder SetNumber (int number) => this;
			public Builder SetGroup (string groupKey) => this;
			public Builder SetStyle (Style style) => this;
			public Builder SetDeleteIntent (PendingIntent intent) => this;
			public Builder SetProgress (int max, int progress, bool indeterminate) => this;
			public Builder AddAction (int icon, string title, PendingIntent intent) => KeepAction (icon, title, intent);
			public Builder AddAction (Action action) => this;

			public Notification Build () => Complete (new Notification { ContentIntent = ContentIntent });
		}

		public abstract partial class Style : Java.Lang.Object {
		}

		public partial class BigTextStyle : Style {
			public BigTextStyle BigText (string text) => this;
			public BigTextStyle SetBigContentTitle (string title) => this;
		}

		public partial class Action : Java.Lang.Object {
			public Action (int icon, string title, PendingIntent intent)
			{
			}
		}
	}

	public partial class NotificationManagerCompat : Java.Lang.Object {
		public static NotificationManagerCompat From (Context context) => new NotificationManagerCompat ();

		public bool AreNotificationsEnabled () => true;

		public void Notify (int id, Notification notification)
		{
		}

		public void Cancel (int id)
		{
		}
	}
}

namespace Android.Support.V4.Content {

	public partial class FileProvider : Android.Content.ContentProvider {
		/// <summary>A content Uri naming the file under the provider's authority.</summary>
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file) =>
			Android.Net.Uri.Parse ("content://" + authority + "/" + System.Uri.EscapeDataString (file.Name));
	}

	public partial class ContextCompat : Java.Lang.Object {
		public static Permission CheckSelfPermission (Context context, string permission) => context.CheckSelfPermission (permission);

		public static void StartForegroundService (Context context, Intent intent) => context.StartForegroundService (intent);

		public static Color GetColor (Context context, int id) => context.Resources.GetColor (id);

		public static Drawable GetDrawable (Context context, int id) => context.Resources.GetDrawable (id);
	}
}

namespace Android.Support.V4.View {

	public abstract partial class PagerAdapter : Java.Lang.Object {
		public abstract int Count { get; }

		public abstract bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object);

		public virtual Java.Lang.Object InstantiateItem (Android.Views.ViewGroup container, int position) => null;

		public virtual void DestroyItem (Android.Views.ViewGroup container, int position, Java.Lang.Object @object)
		{
		}

		public virtual void NotifyDataSetChanged ()
		{
		}
	}

	/// <summary>Keeps its adapter and current page; changing the page raises PageSelected.</summary>
	public partial class ViewPager : Android.Views.ViewGroup {
		public ViewPager (Context context) : base (context)
		{
		}

		public ViewPager (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs)
		{
		}

		public PagerAdapter Adapter { get; set; }

		public int CurrentItem { get; private set; }

		public int OffscreenPageLimit { get; set; }

		public bool SaveEnabled { get; set; }

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			CurrentItem = item;
			PageSelected?.Invoke (this, new PageSelectedEventArgs (item));
		}

		public partial class PageSelectedEventArgs : EventArgs {
			public PageSelectedEventArgs (int position)
			{
				Position = position;
			}

			public int Position { get; }
		}
	}
}

namespace Android.Support.V4.Widget {

	public partial class TextViewCompat : Java.Lang.Object {
		public static void SetTextAppearance (Android.Widget.TextView textView, int resId)
		{
		}
	}
}

namespace Android.Support.V7.App {

	public partial class ActionBar : Java.Lang.Object {
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) {}
	}
}

namespace Android.Support.Design.Widget {

	public partial class FloatingActionButton : Android.Widget.ImageButton {
		public FloatingActionButton (Context context) : base (context)
		{
		}

		public FloatingActionButton (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs)
		{
		}
	}
}
