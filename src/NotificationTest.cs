/*
 * Calls LocalNotification.CancelNotification for ids 1, 2 and 3 once, when the object starts.
 */
using UnityEngine;

public class NotificationTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
		LocalNotification.CancelNotification (1);
		LocalNotification.CancelNotification (2);
		LocalNotification.CancelNotification (3);
	}
	
	void update () {
		
	}

	void OnDestroy(){
	}
}
