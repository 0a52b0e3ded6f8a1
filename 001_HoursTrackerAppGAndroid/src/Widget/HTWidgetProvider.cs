using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;

namespace HoursTrackerApp.GAndroid.Widget
{
    /// <summary>
    /// The home-screen widget: each update, or a change of the widget's size, redraws the widgets
    /// from the current jobs.
    /// </summary>
    [BroadcastReceiver(Label = "@string/widget_name", Exported = true)]
    [IntentFilter(new[] { AppWidgetManager.ActionAppwidgetUpdate })]
    [MetaData("android.appwidget.provider", Resource = "@xml/htwidget")]
    public class HTWidgetProvider : AppWidgetProvider
    {
        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
            HTWidgetUpdateController.UpdateWidgets(context, appWidgetManager, appWidgetIds).EatErrors();
        }

        public override void OnAppWidgetOptionsChanged(Context context, AppWidgetManager appWidgetManager, int appWidgetId, Bundle newOptions)
        {
            HTWidgetUpdateController.UpdateWidgets(context, appWidgetManager, new[] { appWidgetId }).EatErrors();
        }
    }
}
