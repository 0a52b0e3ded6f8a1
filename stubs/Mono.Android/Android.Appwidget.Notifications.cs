// Plain stand-in for the widget manager of Android.Appwidget (Mono.Android): no home screen draws the
// widgets, but the last RemoteViews given for each widget id is kept so it can be read.
using System.Collections.Generic;
using Android.Widget;

namespace Android.Appwidget {

	public partial class AppWidgetManager {
		static readonly Dictionary<int, RemoteViews> updates = new Dictionary<int, RemoteViews> ();

		/// <summary>The views last given for the widget id, or null.</summary>
		public RemoteViews GetAppWidgetViews (int appWidgetId)
		{
			lock (updates)
				return updates.TryGetValue (appWidgetId, out var views) ? views : null;
		}

		static void Keep (int appWidgetId, RemoteViews views)
		{
			lock (updates)
				updates [appWidgetId] = views;
		}
	}
}
