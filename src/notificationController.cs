/*
 * Fades its object to transparent over one second, then deactivates it.
 */
using UnityEngine;

public class notificationController : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}
	
	void Start () {
	
	}

	void Update () {
		iTween.FadeTo(gameObject, iTween.Hash ("alpha",0f,"time",1f, "easeType", "linear", "oncomplete", "removeThis"));
	}
	    void removeThis()
	{
	    gameObject.SetActive (false);
    }
}
