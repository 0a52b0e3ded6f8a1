// Plain stand-in for the Android support library (Android.Support.V4.App, .V4.Content and friends).
// There is no system behind it: permission checks go to the context (which answers Denied), permission
// requests and notifications show nothing, and a foreground service start is recorded like any other.
// TextViewCompat and FloatingActionButton hold nothing of their own: the app's files name their
// namespaces only.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android.Support.V4.App {

	public partial class ActivityCompat : Android.Support.V4.Content.ContextCompat {
		public static void RequestPermissions (Activity activity, string [] permissions, int requestCode) => activity.RequestPermissions (permissions, requestCode);
	}

	/// <summary>Keeps what is set on its builder; Build gives a notification that shows nothing.</summary>
	public partial class NotificationCompat : Java.Lang.Object {
		public const int PriorityLow = -1;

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

			public Builder SetContentTitle (string title) { ContentTitle = title; return this; }
			public Builder SetContentText (string text) { ContentText = text; return this; }
			public Builder SetContentIntent (PendingIntent intent) { ContentIntent = intent; return this; }
			public Builder SetOngoing (bool ongoing) { Ongoing = ongoing; return this; }
			public Builder SetSmallIcon (int icon) => this;
			public Builder SetAutoCancel (bool autoCancel) => this;
			public Builder SetPriority (int priority) => this;
			public Builder SetWhen (long when) => this;
			public Builder SetOnlyAlertOnce (bool onlyAlertOnce) => this;
			public Builder SetDefaults (int defaults) => this;
			public Builder SetTicker (string tickerText) => this;
			public Builder SetProgress (int max, int progress, bool indeterminate) => this;
			public Builder AddAction (int icon, string title, PendingIntent intent) => KeepAction (icon, title, intent);

			public Notification Build () => Complete (new Notification { ContentIntent = ContentIntent });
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
	}

	/// <summary>Keeps its adapter and current page; changing the page raises PageSelected.</summary>
	public partial class ViewPager : Android.Views.ViewGroup {
		public ViewPager (Context context) : base (context)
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
	}
}

namespace Android.Support.V7.App {

	public partial class ActionBar : Java.Lang.Object {
	}
}

namespace Android.Support.Design.Widget {

	public partial class FloatingActionButton : Android.Widget.ImageButton {
		public FloatingActionButton (Context context) : base (context)
		{
		}
	}
}
