using System.Collections;
using UnityEngine;

public class SplashScript : MonoBehaviour {

	float count;

	// Use this for initialization
	void Start () {
		Hashtable d = new Hashtable ();
		d.Add ("oncomplete", "change");
		d.Add ("time", 3);
		d.Add ("alpha", 0f);
		// change runs by name once the three-second fade ends, then the next scene in build order
		// loads.
		iTween.FadeTo (this.gameObject,d);
		GameObject.Find ("Version").GetComponent<UnityEngine.UI.Text> ().text = "ver" + fixVeriable.currentversion;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void change(){
		Application.LoadLevel(Application.loadedLevel+1);
	}

}
