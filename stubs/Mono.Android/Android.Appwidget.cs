// Plain stand-in for Android.Appwidget (Mono.Android): the widget manager and provider base. There is
// no home screen: a widget is placed or resized only by whoever plays the user (PlaceWidget,
// ResizeWidget), and the provider is then sent its update or the new size as the launcher does; the one
// manager knows the placed widgets' ids and sizes, and updates are only kept.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Android.Appwidget {

	public partial class AppWidgetManager : Java.Lang.Object {
		public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
		public const string ExtraAppwidgetIds = "appWidgetIds";
		public const string OptionAppwidgetMinWidth = "appWidgetMinWidth";

		static readonly AppWidgetManager instance = new AppWidgetManager ();
		static readonly Dictionary<int, ComponentName> placed = new Dictionary<int, ComponentName> ();
		static int lastId;

		public static AppWidgetManager GetInstance (Context context) => instance;

		public int [] GetAppWidgetIds (ComponentName provider)
		{
			lock (placed)
				return placed.Where (p => p.Value.ClassName == provider.ClassName).Select (p => p.Key).ToArray ();
		}

		/// <summary>
		/// The user places a widget of the provider on the home screen: it gets a new id, and the
		/// provider is sent its update for it, as the launcher does.
		/// </summary>
		public int PlaceWidget (Context context, ComponentName provider)
		{
			int id;
			lock (placed)
				placed [id = ++lastId] = provider;
			var update = new Intent (ActionAppwidgetUpdate).SetComponent (provider).PutExtra (ExtraAppwidgetIds, new [] { id });
			((BroadcastReceiver) Activator.CreateInstance (provider.Type)).OnReceive (context, update);
			return id;
		}

		/// <summary>The user removes the widget from the home screen.</summary>
		public void RemoveWidget (int appWidgetId)
		{
			lock (placed)
				placed.Remove (appWidgetId);
		}

		static readonly Dictionary<int, Bundle> sizes = new Dictionary<int, Bundle> ();

		/// <summary>
		/// The user resizes a placed widget: its options give the new size, and the provider is told
		/// of them, as the launcher does.
		/// </summary>
		public void ResizeWidget (Context context, int appWidgetId, Bundle newOptions)
		{
			ComponentName provider;
			lock (placed) {
				provider = placed [appWidgetId];
				sizes [appWidgetId] = newOptions;
			}
			((AppWidgetProvider) Activator.CreateInstance (provider.Type)).OnAppWidgetOptionsChanged (context, this, appWidgetId, newOptions);
		}

		public Bundle GetAppWidgetOptions (int appWidgetId)
		{
			lock (placed)
				return sizes.TryGetValue (appWidgetId, out var options) ? options : new Bundle ();
		}

		public void UpdateAppWidget (int appWidgetId, RemoteViews views) => Keep (appWidgetId, views);
	}

	public partial class AppWidgetProvider : BroadcastReceiver {
		public AppWidgetProvider ()
		{
		}

		/// <summary>An update is handed to OnUpdate with its widget ids.</summary>
		public override void OnReceive (Context context, Intent intent)
		{
			if (intent.Action == AppWidgetManager.ActionAppwidgetUpdate)
				OnUpdate (context, AppWidgetManager.GetInstance (context), intent.GetIntArrayExtra (AppWidgetManager.ExtraAppwidgetIds));
		}

		public virtual void OnUpdate (Context context, AppWidgetManager appWidgetManager, int [] appWidgetIds)
		{
		}

		public virtual void OnAppWidgetOptionsChanged (Context context, AppWidgetManager appWidgetManager, int appWidgetId, Bundle newOptions)
		{
		}
	}
}
