// Plain stand-in for the notification builder of the Android support library (Android.Support.V4.App):
// the notification it builds keeps the channel, title, text and action buttons it was given.
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace Android.Support.V4.App {

	public partial class NotificationCompat {
		public partial class Builder {
			readonly List<Notification.Action> actions = new List<Notification.Action> ();

			Builder KeepAction (int icon, string title, PendingIntent intent)
			{
				actions.Add (new Notification.Action (icon, title, intent));
				return this;
			}

			Notification Complete (Notification notification)
			{
				notification.ChannelId = ChannelId;
				notification.ContentTitle = ContentTitle;
				notification.ContentText = ContentText;
				notification.Actions = actions.ToList ();
				return notification;
			}
		}
	}
}
