/*
 * Gives the background parallax: each frame it moves every "Frontlayer"-tagged object against the
 * "Chasis" body's horizontal velocity, and every "Midlayer" object half as far.
 */
using UnityEngine;

public class bgparralex : MonoBehaviour {
	GameObject[] frontlayer;
	GameObject[] midlayer;
	Vector3 frontTranslate;
	Vector3 midTranslate;
	// Use this for initialization
	void Start () {
		// Layers are gathered only once, so objects tagged after Start are not scrolled.
		frontlayer=GameObject.FindGameObjectsWithTag("Frontlayer");
		midlayer=GameObject.FindGameObjectsWithTag("Midlayer");

		frontTranslate=new Vector3(-1*2.0f*GameObject.Find("Chasis").GetComponent<Rigidbody2D>().GetRelativePointVelocity(new Vector2(0,0)).x*Time.deltaTime/2,0,0);
		midTranslate=new Vector3(-1*1.0f*GameObject.Find("Chasis").GetComponent<Rigidbody2D>().GetRelativePointVelocity(new Vector2(0,0)).x*Time.deltaTime/2,0,0);

	}
	
	// Update is called once per frame
	void Update () {
		// The factor 2.0f/2 gives the front layer -velocity.x·dt and the mid layer half that: at
		// 10 units/s and dt 0.02 they move -0.2 and -0.1. Start's values are overwritten here
		// before first use.
		frontTranslate.x=-1*2.0f*GameObject.Find("Chasis").GetComponent<Rigidbody2D>().GetRelativePointVelocity(new Vector2(0,0)).x*Time.deltaTime/2;
		midTranslate.x=-1*1.0f*GameObject.Find("Chasis").GetComponent<Rigidbody2D>().GetRelativePointVelocity(new Vector2(0,0)).x*Time.deltaTime/2;
		for(int i=0;i<frontlayer.Length;i++){
			frontlayer[i].transform.Translate(frontTranslate);
		}
		for(int i=0;i<midlayer.Length;i++){
			midlayer[i].transform.Translate(midTranslate);
		}
	}
}
