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
	}

	public class NotificationBuilder
	{
		readonly Notification n;

		public NotificationBuilder(int id, string title, string body) { n = new Notification { Id = id, Title = title, Text = body }; }

		// The phone's look and repeat settings: nothing here shows or repeats a notification.
		public NotificationBuilder setTicker(string ticker) => this;
		public NotificationBuilder setAlertOnlyOnce(bool once) => this;
		public NotificationBuilder setDelay(long milliseconds) { n.DelayMs = milliseconds; return this; }
		public NotificationBuilder setRepeating(bool repeating) => this;
		public NotificationBuilder setAutoCancel(bool autoCancel) => this;
		public NotificationBuilder setSound(string sound) => this;
		public NotificationBuilder setInterval(long milliseconds) => this;
		public NotificationBuilder setColor(string color) => this;

		public Notification build() => n;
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
