// Stand-in for the Simple Android Notifications plug-in (namespace Assets.SimpleAndroidNotifications),
// in place of the device: it keeps what is scheduled, and logs each notification it sends or cancels.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public static class NotificationManager
	{
		public class Notification
		{
			public DateTime time;
			public string title;
			public string message;
		}

		public static List<Notification> scheduled = new List<Notification>();

		public static void Send(TimeSpan delay, string title, string message)
		{
			Notification n = new Notification { time = DateTime.Now + delay, title = title, message = message };
			scheduled.Add(n);
			Debug.Log("Notification at " + n.time.ToString("yyyy-MM-dd HH:mm") + ": " + title + " / " + message);
		}

		public static void CancelAll()
		{
			scheduled.Clear();
			Debug.Log("Notifications cancelled");
		}
	}
}
