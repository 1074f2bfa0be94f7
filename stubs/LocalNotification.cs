// Plain stand-in for the phone's local-notification plug-in: no device; it keeps (or replaces) each
// repeating notification under its id and prints it, and cancelling removes it.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification {
	public class Notification {
		public long delay, timeout;
		public string title, message;
	}

	public static readonly Dictionary<int, Notification> scheduled = new Dictionary<int, Notification> ();

	public static void SendRepeatingNotification (int id, long delay, long timeout, string title, string message, Color32 bgColor, bool sound = true, bool vibrate = true, bool lights = true, string bigIcon = "") {
		scheduled [id] = new Notification { delay = delay, timeout = timeout, title = title, message = message };
		Debug.Log ("[notification " + id + "] every " + timeout + " s: " + message);
	}

	public static void CancelNotification (int id) {
		scheduled.Remove (id);
	}
}
