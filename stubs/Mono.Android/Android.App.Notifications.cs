// Plain stand-in for the notification and alarm parts of Android.App (Mono.Android): nothing is shown
// and no alarm fires, but the notification manager keeps the last notification posted under each id,
// a notification keeps what its builder was given, and the alarm manager keeps the alarms set on it
// (one per pending intent, as the system does) so whoever plays Android's part can read or fire them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.App {

	public partial class Notification {
		public string ChannelId { get; set; }
		public string ContentTitle { get; set; }
		public string ContentText { get; set; }
		public IList<Action> Actions { get; set; } = new List<Action> ();

		public partial class Action : Java.Lang.Object {
			public Action (int icon, string title, PendingIntent intent)
			{
				Icon = icon;
				Title = title;
				ActionIntent = intent;
			}

			public int Icon { get; }
			public string Title { get; }
			public PendingIntent ActionIntent { get; }
		}
	}

	public partial class NotificationManager {
		readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification> ();

		/// <summary>The notification showing under the id, or null.</summary>
		public Notification GetActiveNotification (int id)
		{
			lock (posted)
				return posted.TryGetValue (id, out var notification) ? notification : null;
		}

		void Keep (int id, Notification notification)
		{
			lock (posted)
				posted [id] = notification;
		}

		void Drop (int id)
		{
			lock (posted)
				posted.Remove (id);
		}
	}

	public partial class AlarmManager {
		readonly List<Alarm> alarms = new List<Alarm> ();

		/// <summary>The alarms set and not cancelled, in the order they were set.</summary>
		public IList<Alarm> Alarms {
			get { lock (alarms) return alarms.ToList (); }
		}

		public sealed class Alarm {
			public Alarm (AlarmType type, long triggerAtMillis, PendingIntent operation)
			{
				Type = type;
				TriggerAtMillis = triggerAtMillis;
				Operation = operation;
			}

			public AlarmType Type { get; }
			public long TriggerAtMillis { get; }
			public PendingIntent Operation { get; }
		}

		// Two pending intents are the same when their request codes, actions and target classes are.
		static bool Same (PendingIntent a, PendingIntent b) =>
			a.RequestCode == b.RequestCode && a.Intent?.Action == b.Intent?.Action
			&& a.Intent?.Component?.ClassName == b.Intent?.Component?.ClassName;

		void Keep (AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			lock (alarms) {
				alarms.RemoveAll (alarm => Same (alarm.Operation, operation));
				alarms.Add (new Alarm (type, triggerAtMillis, operation));
			}
		}

		void Drop (PendingIntent operation)
		{
			lock (alarms)
				alarms.RemoveAll (alarm => Same (alarm.Operation, operation));
		}
	}
}
