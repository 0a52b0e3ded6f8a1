// Plain stand-in for Android.Appwidget (Mono.Android): the widget manager and provider base. There is
// no home screen: no widget is placed, so the manager knows no widget ids and updates are only kept.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Android.Appwidget {

	public partial class AppWidgetManager : Java.Lang.Object {
		public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
		public const string ExtraAppwidgetIds = "appWidgetIds";
		public const string ExtraAppwidgetId = "appWidgetId";
		public const string OptionAppwidgetMinWidth = "appWidgetMinWidth";
		public const string OptionAppwidgetMinHeight = "appWidgetMinHeight";
		public const string OptionAppwidgetMaxWidth = "appWidgetMaxWidth";
		public const string OptionAppwidgetMaxHeight = "appWidgetMaxHeight";

		public static AppWidgetManager GetInstance (Context context) => new AppWidgetManager ();

		public int [] GetAppWidgetIds (ComponentName provider) => new int [0];

		public Bundle GetAppWidgetOptions (int appWidgetId) => new Bundle ();

		public void UpdateAppWidget (int appWidgetId, RemoteViews views) => Keep (appWidgetId, views);

		public void UpdateAppWidget (int [] appWidgetIds, RemoteViews views)
		{
		}

		public void UpdateAppWidget (ComponentName provider, RemoteViews views)
		{
		}
	}

	public partial class AppWidgetProvider : BroadcastReceiver {
		public AppWidgetProvider ()
		{
		}

		protected AppWidgetProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override void OnReceive (Context context, Intent intent)
		{
		}

		public virtual void OnUpdate (Context context, AppWidgetManager appWidgetManager, int [] appWidgetIds)
		{
		}

		public virtual void OnDeleted (Context context, int [] appWidgetIds)
		{
		}

		public virtual void OnEnabled (Context context)
		{
		}

		public virtual void OnDisabled (Context context)
		{
		}

		public virtual void OnAppWidgetOptionsChanged (Context context, AppWidgetManager appWidgetManager, int appWidgetId, Bundle newOptions)
		{
		}
	}
}
