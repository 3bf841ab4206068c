/*
 * Schedules two daily brushing reminders from the times stored under hour1/min1 and hour2/min2,
 * after cancelling earlier ones; each fires at the next occurrence of its time, in Japanese or
 * English by device language.
 */
using UnityEngine;
using System;
using Assets.SimpleAndroidNotifications;

// StartUpと同じオブジェクトに付ける。朝と夜の歯磨きリマインダーを通知する。
public class AndroidNotifyer : MonoBehaviour {

	public void setAndroidNotify() {
		NotificationManager.CancelAll();
		notifyAt(PlayerPrefs.GetString("hour1"), PlayerPrefs.GetString("min1"));
		notifyAt(PlayerPrefs.GetString("hour2"), PlayerPrefs.GetString("min2"));
	}

	void notifyAt(string hour, string minute) {
		int h;
		int m;
		// A missing or non-numeric part skips only that reminder.
		if (!int.TryParse(hour, out h) || !int.TryParse(minute, out m)) {
			Debug.Log("Notification not set: " + hour + ":" + minute + " is not a time.");
			return;
		}

		DateTime now = DateTime.Now;
		DateTime next = now.Date.AddHours(h).AddMinutes(m);
		// A time already passed or exactly now moves to tomorrow: at 21:00, a 20:30 reminder waits
		// 23.5 hours.
		if (next <= now) {
			next = next.AddDays(1);
		}

		if (Application.systemLanguage == SystemLanguage.Japanese) {
			NotificationManager.Send(next - now, "歯磨きの時間です", "アプリを開いて歯を磨きましょう！");
		} else {
			NotificationManager.Send(next - now, "Time to brush", "Open the app and brush your teeth!");
		}
	}

	public void CancelAllNotif() {
		NotificationManager.CancelAll();
	}
}
