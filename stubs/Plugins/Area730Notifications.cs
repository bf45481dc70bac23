// Stand-in for the Area730 Android notifications plug-in (the phone's notifications): keeps the scheduled ones so the host can print them.
using System.Collections.Generic;

namespace Area730.Notifications
{
	/// <summary>A notification as built; DelayMs is in milliseconds from when it was scheduled.</summary>
	public class Notification
	{
		public int Id { get; internal set; }
		public string Title { get; internal set; }
		public string Text { get; internal set; }
		public long DelayMs { get; internal set; }
		public string Ticker { get; internal set; }
		public bool AlertOnlyOnce { get; internal set; }
		public bool Repeating { get; internal set; }
		public long IntervalMs { get; internal set; }
		public bool AutoCancel { get; internal set; }
		public string Sound { get; internal set; }
		public string Color { get; internal set; }

		internal Notification Copy() => (Notification)MemberwiseClone();
	}

	public class NotificationBuilder
	{
		readonly Notification n;

		public NotificationBuilder(int id, string title, string body) { n = new Notification { Id = id, Title = title, Text = body }; }

		public NotificationBuilder setTicker(string ticker) { n.Ticker = ticker; return this; }
		public NotificationBuilder setAlertOnlyOnce(bool once) { n.AlertOnlyOnce = once; return this; }
		public NotificationBuilder setDelay(long milliseconds) { n.DelayMs = milliseconds; return this; }
		public NotificationBuilder setRepeating(bool repeating) { n.Repeating = repeating; return this; }
		public NotificationBuilder setAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
		public NotificationBuilder setSound(string sound) { n.Sound = sound; return this; }
		public NotificationBuilder setInterval(long milliseconds) { n.IntervalMs = milliseconds; return this; }
		public NotificationBuilder setColor(string color) { n.Color = color; return this; }

		public Notification build() => n.Copy();
	}

	public static class AndroidNotifications
	{
		static readonly List<Notification> scheduled = new List<Notification>();

		/// <summary>The notifications scheduled and not cancelled, in the order scheduled.</summary>
		public static IReadOnlyList<Notification> Scheduled => scheduled.AsReadOnly();

		/// <summary>Like Android, a notification replaces a scheduled one with the same id.</summary>
		public static void scheduleNotification(Notification notification)
		{
			scheduled.RemoveAll(s => s.Id == notification.Id);
			scheduled.Add(notification);
		}

		/// <summary>Removes the notifications shown in the status bar: this stand-in never shows one, so there is none to remove.</summary>
		public static void clearAll() { }

		/// <summary>Cancels every scheduled notification.</summary>
		public static void cancelAll() { scheduled.Clear(); }
	}
}
