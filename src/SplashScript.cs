/*
 * Shows the version text, fades the splash out over three seconds, then loads the next scene in
 * build order.
 */
using System.Collections;
using UnityEngine;

public class SplashScript : MonoBehaviour {

	float count;

	// Use this for initialization
	void Start () {
		Hashtable fade = new Hashtable ();
		fade.Add ("oncomplete", "change");
		fade.Add ("time", 3);
		fade.Add ("alpha", 0f);
		// The oncomplete entry makes iTween call change once the fade finishes.
		iTween.FadeTo (this.gameObject,fade);
		GameObject.Find ("Version").GetComponent<UnityEngine.UI.Text> ().text = "ver" + fixVeriable.currentversion;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void change(){
		Application.LoadLevel(Application.loadedLevel+1);
	}

}
